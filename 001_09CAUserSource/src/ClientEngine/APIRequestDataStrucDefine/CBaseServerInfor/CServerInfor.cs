using System.Collections.Generic;
using ClientEngine.DataStructure;
using ClientEngine.Controller;
using ClientEngine.APIRequest2;


namespace ClientEngine.APIRequestDataStrucDefine.CBaseServerInfor
{
    /// <summary>
    /// 
    /// 2011-01-13 初版作成
    /// </summary>
    /// <history>
    ///  取得元サーバーへのiPhone複数台での割込み不可時のミスドコール情報取得API追加対応
    ///  </history>
    public class SReqGetSystemDataInfoCallLockLog:IBaseReqInterface
    {
        /// <summary>
        /// Each class here holds its inputs as public fields and reads them only when MakeCSTACall
        /// runs. The fields must therefore be filled before the request is executed.
        /// </summary>
        public int ascId;
        public string devCallNumber;
        /// <summary>
        ///  SYSTEM DATA情報：割込み不可の時のCALL LOCK先コール情報を取得する
        /// </summary>
        /// <returns></returns>
        public bool MakeCSTACall()
        {
            // A new CClientEngServerInfor is created for every call, so no engine instance is
            // shared between requests.
            CClientEngServerInfor objEngServerInfor = new CClientEngServerInfor();
            bool ret = objEngServerInfor.GetSystemDataInfoCallLockLog(devCallNumber, ascId);
            objEngServerInfor = null;
            return ret;
        }
    }

    /// <summary>
    /// 
    /// 2011-01-13 初版作成
    /// </summary>
    /// <history>
    /// 遠隔ロック・遠隔不在対応
    ///   </history>
    public class SReqGetSystemDataInfoRemoteLock:IBaseReqInterface
    {
        public int ascId;
        public string devCallNumber;
        /// <summary>
        /// SYSTEM DATA情報：遠隔ロック情報を取得する
        /// </summary>
        /// <returns></returns>
        public bool MakeCSTACall()
        {
            CClientEngServerInfor objEngServerInfor = new CClientEngServerInfor();
            bool ret = objEngServerInfor.GetSystemDataInfoRemoteLock(devCallNumber, ascId);
            objEngServerInfor = null;
            return ret;
        }
    }

    /// <summary>
    /// 
    /// 2011-01-13 初版作成
    /// </summary>
    /// <history>
    /// PCｿﾌﾄ MyRoom 内線不在対応
    ///   </history>
    public class SReqSetSystemDataInfoWakeUp:IBaseReqInterface
    {
        public string devCallNumber;
        public CDataStrucServerInfor.GetSystemDataInfoWakeUp wakeUpInfo;
        /// <summary>
        /// SYSTEM DATA情報：ウェイクアップ情報を書込みする
        /// </summary>
        /// <returns></returns>
        public bool MakeCSTACall()
        {
            CClientEngServerInfor objEngServerInfor = new CClientEngServerInfor();
            // The engine returns a number here, which "> 0" turns into a bool. A value of 1 or
            // more gives true; 0 or any negative value gives false.
            bool ret = (objEngServerInfor.SetSystemDataInfoWakeUp(devCallNumber, wakeUpInfo) > 0);
            objEngServerInfor = null;
            return ret;
        }

    }

    /// <summary>
    /// 
    /// 2011-01-13 初版作成
    /// </summary>
    /// <history>
    /// PCｿﾌﾄ MyRoom 内線不在対応
    /// PCｿﾌﾄ MyRoom 内線不在対応7 WIS700007540
    /// PCｿﾌﾄ CAｻｰﾊﾞ連携、他ｻｰﾊﾞのVM通知OFF対応 WIS700007548
    ///   </history>
    public class SReqSetSystemDataInfoRemoteLock:IBaseReqInterface
    {
        public string devCallNumber;
        public bool bLock;
        /// <summary>
        /// SYSTEM DATA情報：遠隔ロック情報を書込みする
        /// </summary>
        /// <returns></returns>
        public bool MakeCSTACall()
        {
            CClientEngServerInfor objEngServerInfor = new CClientEngServerInfor();
            // Same rule as the wake-up write: only a positive result counts as success.
            bool ret = (objEngServerInfor.SetSystemDataInfoRemoteLock(devCallNumber, bLock) > 0);
            objEngServerInfor = null;
            return ret;
        }

    }

    /// <summary>
    /// 
    /// 2011-01-13 初版作成
    /// </summary>
    /// <history>
    /// PCｿﾌﾄ MyRoom 内線不在対応
    ///   </history>
    public class SReqSetSystemDataPasswordClear:IBaseReqInterface
    {
        public string devCallNumber;
        /// <summary>
        /// SYSTEM DATA情報：パスワードをクリアする
        /// </summary>
        /// <returns></returns>
        public bool MakeCSTACall()
        {
            CClientEngServerInfor objEngServerInfor = new CClientEngServerInfor();
            // Unlike the two Set requests above, this call already returns a bool, so no
            // conversion is applied.
            bool ret = objEngServerInfor.SetSystemDataPasswordClear(devCallNumber);
            objEngServerInfor = null;
            return ret;
        }
    }

    /// <summary>
    /// 
    /// 2012-01-13 初版作成
    /// </summary>
    /// <history>
    /// 他サーバ不在メッセージ対応
    /// </history>
    public class SReqGetCAServerMissedCall : IBaseReqInterface
    {
        public string devCallNumber;
        public int ascId;
        public bool MakeCSTACall()
        {
            CClientEngServerInfor objEngServerInfor = new CClientEngServerInfor();
            bool ret = objEngServerInfor.GetCAServerMissedCall(devCallNumber,ascId);
            objEngServerInfor = null;
            return ret;
        }
    }

    /// <summary>
    /// 
    /// 2011-06-03 初版作成
    /// </summary>
    /// <history>
    /// 起動時のボタン押下タイミングでのPC落ち対応
    ///  </history>
    public class SReqGetCAServerOtherCAServersInfo : IBaseReqInterface
    {
        public int ascId;
        /// <summary>
        /// CA SERVER情報：他サーバー情報を取得する
        /// </summary>
        /// <returns></returns>
        public bool MakeCSTACall()
        {
            CClientEngServerInfor objEngServerInfor = new CClientEngServerInfor();
            bool ret = objEngServerInfor.GetCAServerOtherCAServersInfo(ascId);
            objEngServerInfor = null;
            return ret;
        }
    }

    /// <summary>
    /// 
    /// 2011-01-13 初版作成
    /// </summary>
    /// <history>
    /// 起動時のボタン押下タイミングでのPC落ち対応
    ///  </history>
    public class SReqSetCAServerFunctionName : IBaseReqInterface
    {
        /// <summary>
        /// This request carries iLocationNo instead of an ascId. The matching get request below
        /// takes extensionNo and ascId.
        /// </summary>
        public string extensionNo;
        public string functionName;
        public int iLocationNo;
        /// <summary>
        /// CA SERVER情報：CAサーバー拠点ファンクション名を設定する
        /// </summary>
        /// <returns></returns>
        public bool MakeCSTACall()
        {
            CClientEngServerInfor objEngServerInfor = new CClientEngServerInfor();
            bool ret = objEngServerInfor.SetCAServerFunctionName(extensionNo, functionName, iLocationNo);
            objEngServerInfor = null;
            return ret;
        }
    }

    /// <summary>
    /// 
    /// 2011-01-13 初版作成
    /// </summary>
    /// <history>
    /// 起動時のボタン押下タイミングでのPC落ち対応
    ///  </history>
    public class SReqGetCAServerFunctionName : IBaseReqInterface
    {
        public string extensionNo;
        public int ascId;
        /// <summary>
        /// CA SERVER情報：CAサーバー拠点ファンクション名を取得する
        /// </summary>
        /// <returns></returns>
        public bool MakeCSTACall()
        {
            CClientEngServerInfor objEngServerInfor = new CClientEngServerInfor();
            bool ret = objEngServerInfor.GetCAServerFunctionName(extensionNo, ascId);
            objEngServerInfor = null;
            return ret;
        }
    }

    /// <summary>
    /// This class is used to update a ca server's schedule list info for PC Program.
    /// 
    /// 2011-01-13 初版作成
    /// </summary>
    /// <history>
    /// 起動時のボタン押下タイミングでのPC落ち対応
    ///  </history>
    public class SetCAServerScheduleList : IBaseReqInterface
    {
        public string extensionNo;
        public bool blendFunctionName;
        public string endFunctionName;
        /// <summary>
        /// The list is held by reference. Changes made to it after this request is built, but
        /// before MakeCSTACall runs, are seen by the call.
        /// </summary>
        public List<CDataStrucServerInfor.ServerScheduleList> lstUpdatedScheduleList;
        /// <summary>
        /// CA SERVER情報：内線指定スケジュールリストを変更する
        /// </summary>
        /// <returns></returns>
        public bool MakeCSTACall()
        {
            CClientEngServerInfor objEngServerInfor = new CClientEngServerInfor();
            // The arguments are not in field order: the schedule list goes second, ahead of
            // blendFunctionName and endFunctionName. This call order must stay as it is even if
            // the fields are rearranged.
            bool ret = objEngServerInfor.SetCAServerScheduleList(extensionNo, lstUpdatedScheduleList, blendFunctionName, endFunctionName);
            objEngServerInfor = null;
            return ret;
        }
    }

    /// <summary>
    /// 
    /// 2011-06-08 初版作成
    /// </summary>
    /// <history>
    /// CA Server連携対応
    /// </history>
    public class SReqGetCAServerLdapInfo : IBaseReqInterface
    {
        public string extensionNo;
        public int ascId;
        /// <summary>
        /// CA SERVER情報：LDAP情報を取得する
        /// </summary>
        /// <returns></returns>
        public bool MakeCSTACall()
        {
            CClientEngServerInfor objEngServerInfor = new CClientEngServerInfor();
            bool ret = objEngServerInfor.GetCAServerLdapInfo(extensionNo, ascId);
            objEngServerInfor = null;
            return ret;
        }
    }

    /// <summary>
    /// 
    /// 2011-06-08 初版作成
    /// </summary>
    /// <history>
    /// CA Server連携対応
    /// </history>
    public class SReqSetCAServerLdapInfoList : IBaseReqInterface
    {
        public string extensionNo;
        /// <summary>
        /// lstLDAPInfo is passed on as it is. A null or empty list reaches SetCAServerLdapInfoList
        /// unchanged.
        /// </summary>
        public List<CDataStrucServerInfor.LdapInfo> lstLDAPInfo;
        /// <summary>
        /// CA SERVER情報：内線指定LDAP情報を変更する
        /// </summary>
        /// <returns></returns>
        public bool MakeCSTACall()
        {
            CClientEngServerInfor objEngServerInfor = new CClientEngServerInfor();
            bool ret = objEngServerInfor.SetCAServerLdapInfoList(extensionNo, lstLDAPInfo);
            objEngServerInfor = null;
            return ret;
        }
    }
}
