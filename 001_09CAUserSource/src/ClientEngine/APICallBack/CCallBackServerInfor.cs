/*
 * Turns each asynchronous reply, result and event from the KXCstaAPI layer for server information
 * into a ClientEngine data-structure object, and passes that object to the matching delegate on
 * CClientEngineClientIF. Each request callback first looks up the server association ID for the
 * request through CRequestIdController and logs the request ID and outcome. It then copies any
 * reply payload field by field and drops the request ID from the controller. Set-style callbacks
 * drop the ID for every outcome, while most get-style callbacks drop it only on RequestFail or
 * LinkResult. The missed-call callback is the one stateful path: it gathers entries in a field
 * across replies and, when a reply holds 50 or more, sends a follow-up request instead of
 * delivering. Events carry their own association ID and are forwarded even when the event object
 * is null, as an empty structure.
 */
using System;
using System.Collections.Generic;
using ClientEngine.Controller;
using ClientEngine.DataStructure;
using KXCstaAPI;
using LoggerIF;

namespace ClientEngine.APICallBack
{
      /// <summary>
    /// C# clase de contenedor para orgnización de función de respuesta que pertenece a KX-HDV70J. 
      /// [En] C# container class for organize response function which belongs to KX-HDV70J.
      /// [Jp] KX-HDV70J用のコールバック関数をまとめたC#コンテナクラス。
      /// </summary>
    class CCallBackServerInfor
    {
        /// <summary>
        /// Accumulator for missed-call entries that is shared across successive replies to the
        /// missed-call request. GetCAServerMissedCall_CallBack creates it on demand and hands it to
        /// the client after each reply that does not trigger a follow-up request. It is reset to
        /// null only when that callback marks the run finished, so the next run starts from an
        /// empty list. There is one accumulator per CCallBackServerInfor instance.
        /// </summary>
        ClientEngine.DataStructure.CDataStrucServerInfor.GetCAServerMissedCall m_GetCAServerMissedCallResult = null;

        /// <summary>
        /// 【KX-HDV70】 [En] SetCAServerComContactList API response 
        /// </summary>
        /// <param name="reqID"></param>
        /// <param name="reqResult"></param>
        public void SetCAServerComContactList_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            // Set-style response. It builds a result that carries only the outcome and the
            // association ID, logs both, ends tracking of reqID and hands the result to the client
            // delegate. This call brings no reply payload, so nothing else is copied.
            CDataStrucServerInfor.SetCAServerComContactList Result = new CDataStrucServerInfor.SetCAServerComContactList();
            Result.reqResult = reqResult;
            // GetServerType is called while reqID is still registered. RemoveFunctionID further
            // down drops the ID, so this lookup has to stay ahead of that call.
            Result.ascId = CRequestIdController.GetServerType(reqID);
           
            CEngineLog.writeInfo("[APIResponse][SetCAServerComContactList] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][SetCAServerComContactList] reqResult: " + reqResult);
            
            // Unlike most get callbacks further down, tracking ends here for every outcome,
            // RequestComplete included, so nothing is left registered for this request after this
            // method.
            CRequestIdController.RemoveFunctionID(reqID);

            // The delegate is called last, after logging and ID cleanup. There is no try/catch
            // around it, so an exception thrown by the client handler propagates to the caller of
            // this callback with the ID already released.
            CClientEngineClientIF.m_SetCAServerComContactListReturn(Result);
        }

        /// <summary>
        /// 【KX-HDV70】 [En] SetCAServerFunctionList API response 
        /// </summary>
        /// <param name="reqID"></param>
        /// <param name="reqResult"></param>
        public void SetCAServerFunctionList_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            // Same flow as the contact-list set response: the result carries only the outcome and
            // the association ID. It is then released and forwarded through
            // m_SetCAServerFunctionListReturn.
            CDataStrucServerInfor.SetCAServerFunctionList Result = new CDataStrucServerInfor.SetCAServerFunctionList();
            Result.reqResult = reqResult;
            Result.ascId = CRequestIdController.GetServerType(reqID);

            CEngineLog.writeInfo("[APIResponse][SetCAServerFunctionList] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][SetCAServerFunctionList] reqResult: " + reqResult);
            
            // Released for every outcome, after the association ID lookup above has used it.
            CRequestIdController.RemoveFunctionID(reqID);

            CClientEngineClientIF.m_SetCAServerFunctionListReturn(Result);
        }


        /// <summary>
        /// 【KX-HDV70】 [En] ExchangeScheduleKeywordList API response 
        /// </summary>
        /// <param name="reqID"></param>
        /// <param name="reqResult"></param>
        public void SetExchangeScheduleKeywordList_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            // Response to setting the keyword list. The result type has a different name, but it
            // is filled the same way with the outcome and association ID, and it goes out through
            // m_SetExchangeScheduleKeywordList_Result.
            CDataStrucServerInfor.SetExchangeScheduleKeywordResult Result = new CDataStrucServerInfor.SetExchangeScheduleKeywordResult();
            Result.reqResult = reqResult;
            Result.ascId = CRequestIdController.GetServerType(reqID);

            CEngineLog.writeInfo("[APIResponse][SetExchangeScheduleKeywordList_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][SetExchangeScheduleKeywordList_CallBack] reqResult: " + reqResult);

            // The ID is dropped whatever reqResult says, matching the other set responses.
            CRequestIdController.RemoveFunctionID(reqID);

            CClientEngineClientIF.m_SetExchangeScheduleKeywordList_Result(Result);
        }

        /// <summary>
        /// 【KX-HDV70】 [En] SetCAServerWebLogonSecurity API response 
        /// </summary>
        /// <param name="reqID"></param>
        /// <param name="reqResult"></param>
        public void SetCAServerWebLogonSecurity_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            // Web logon security set response. No payload fields are involved, and tracking is
            // released for every outcome before the delegate runs.
            CDataStrucServerInfor.SetCAServerWebLogonSecurity Result = new CDataStrucServerInfor.SetCAServerWebLogonSecurity();
            Result.reqResult = reqResult;
            Result.ascId = CRequestIdController.GetServerType(reqID);
            CEngineLog.writeInfo("[APIResponse][SetCAServerWebLogonSecurity] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][SetCAServerWebLogonSecurity] reqResult: " + reqResult);
            // RemoveFunctionID comes after GetServerType and the log lines, so the lookup and the
            // logged reqID still refer to a registered request.
            CRequestIdController.RemoveFunctionID(reqID);

            CClientEngineClientIF.m_SetCAServerWebLogonSecurityReturn(Result);
        }

        /// <summary>
        /// 【KX-HDV70】 [En] GetCAServerDataRevision API response 
        /// </summary>
        /// <param name="reqID"></param>
        /// <param name="reqResult"></param>
        public void GetCAServerDataRevision_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            // Although this is a get request, the callback receives no reply object. The result
            // therefore holds only the outcome and association ID, and tracking ends
            // unconditionally as in the set responses.
            CDataStrucServerInfor.GetCAServerDataRevision Result = new CDataStrucServerInfor.GetCAServerDataRevision();
            Result.reqResult = reqResult;
            Result.ascId = CRequestIdController.GetServerType(reqID);
            CEngineLog.writeInfo("[APIResponse][GetCAServerDataRevision] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][GetCAServerDataRevision] reqResult: " + reqResult);
            // Released for every outcome. The conditional release rule used by the
            // payload-carrying get callbacks does not apply here.
            CRequestIdController.RemoveFunctionID(reqID);

            CClientEngineClientIF.m_GetCAServerDataRevisionReturn(Result);
        }

        /// <summary>
        /// 【KX-HDV70】 [En] GetCAServerSystemAlarm API response 
        /// </summary>
        /// <param name="reqID"></param>
        /// <param name="reqResult"></param>
        public void GetCAServerSystemAlarm_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            // Same reply-less get pattern as the data-revision callback: the outcome and
            // association ID are all the client receives, and the ID is released whatever the
            // result.
            CDataStrucServerInfor.GetCAServerSystemAlarm Result = new CDataStrucServerInfor.GetCAServerSystemAlarm();
            Result.reqResult = reqResult;
            Result.ascId = CRequestIdController.GetServerType(reqID);
            CEngineLog.writeInfo("[APIResponse][GetCAServerSystemAlarm] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][GetCAServerSystemAlarm] reqResult: " + reqResult);
            CRequestIdController.RemoveFunctionID(reqID);

            CClientEngineClientIF.m_GetCAServerSystemAlarmReturn(Result);
        }

        /// <summary>
        /// 【KX-HDV70】 [En] SetCAServerUserProfile API response 
        /// </summary>
        /// <param name="reqID"></param>
        /// <param name="reqResult"></param>
        public void SetCAServerUserProfile_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult)
        {
            // User profile set response. Only the outcome and association ID are forwarded, and no
            // profile fields are copied here.
            CDataStrucServerInfor.SetCAServerUserProfile Result = new CDataStrucServerInfor.SetCAServerUserProfile();
            Result.reqResult = reqResult;
            Result.ascId = CRequestIdController.GetServerType(reqID);
            CEngineLog.writeInfo("[APIResponse][SetCAServerUserProfile] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][SetCAServerUserProfile] reqResult: " + reqResult);

            // Tracking ends unconditionally before m_SetCAServerUserProfileReturn is invoked.
            CRequestIdController.RemoveFunctionID(reqID);

             CClientEngineClientIF.m_SetCAServerUserProfileReturn(Result);
        }

        /// <summary>
        /// 【KX-HDV70】[En] SetSystemDataInfoWakeUp API response 
        /// </summary>
        /// <param name="reqID"></param>
        /// <param name="reqResult"></param>
        public void SetSystemDataInfoWakeUp_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractResult errInfor)
        {
            // Wake-up set response with an error payload. Besides the outcome it records reqId and
            // a failure category, so the client gets both the request it is answering and the kind
            // of failure.
            CDataStrucServerInfor.SetSystemDataInfoWakeUp Result = new CDataStrucServerInfor.SetSystemDataInfoWakeUp();
            Result.reqResult = reqResult;
            Result.ascId = CRequestIdController.GetServerType(reqID);

            // reqId is stored in the result here. The plain set callbacks above do not fill it;
            // only the three callbacks that take errInfor do.
            Result.reqId = reqID;

            CEngineLog.writeInfo("[APIResponse][SetSystemDataInfoWakeUp] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][SetSystemDataInfoWakeUp] reqResult: " + reqResult);


            // エラー原因種別取得
            Result.FailureType = CCommonHelper.GetInstance.GetUniversalFailureType(reqResult, errInfor);

            // Released for every outcome, after FailureType has been computed from reqResult and
            // errInfor.
            CRequestIdController.RemoveFunctionID(reqID);

            // The result reaching the client holds outcome, association ID, reqId and FailureType
            // together.
            CClientEngineClientIF.m_SetSystemDataInfoWakeUpReturn(Result);
        }

        /// <summary>
        /// 【KX-HDV70】[En] SetSystemDataInfoRemoteLock API response 
        /// </summary>
        /// <param name="reqID"></param>
        /// <param name="reqResult"></param>
        public void SetSystemDataInfoRemoteLock_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractResult errInfor)
        {
            // Remote-lock set response. It has the same shape as the wake-up response: outcome,
            // association ID, reqId and a failure category taken from CCommonHelper.
            CDataStrucServerInfor.SetSystemDataInfoRemoteLock Result = new CDataStrucServerInfor.SetSystemDataInfoRemoteLock();
            Result.reqResult = reqResult;
            Result.ascId = CRequestIdController.GetServerType(reqID);

            // reqId is carried through to the client unchanged, as in the wake-up and
            // password-clear responses.
            Result.reqId = reqID;

            CEngineLog.writeInfo("[APIResponse][SetCAServerUserProfile] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][SetCAServerUserProfile] reqResult: " + reqResult);

            // エラー原因種別取得
            Result.FailureType = CCommonHelper.GetInstance.GetUniversalFailureType(reqResult, errInfor);

            // Released for every outcome once the failure category is known.
            CRequestIdController.RemoveFunctionID(reqID);

            CClientEngineClientIF.m_SetSystemDataInfoRemoteLockReturn(Result);
        }

        /// <summary>
        /// 【KX-HDV70】 [En] SetSystemDataPasswordClear API response 
        /// </summary>
        /// <param name="reqID"></param>
        /// <param name="reqResult"></param>
        public void SetSystemDataPasswordClear_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractResult errInfor)
        {
            // Password-clear set response. It follows the wake-up pattern, so FailureType is
            // derived from reqResult and errInfor before the ID is released.
            CDataStrucServerInfor.SetSystemDataPasswordClear Result = new CDataStrucServerInfor.SetSystemDataPasswordClear();
            Result.reqResult = reqResult;
            Result.ascId = CRequestIdController.GetServerType(reqID);

            Result.reqId = reqID;

            CEngineLog.writeInfo("[APIResponse][SetSystemDataPasswordClear] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][SetSystemDataPasswordClear] reqResult: " + reqResult);

            // エラー原因種別取得
            Result.FailureType = CCommonHelper.GetInstance.GetUniversalFailureType(reqResult, errInfor);

            // Tracking ends here for every outcome. The client then receives reqId so it can still
            // refer to the finished request.
            CRequestIdController.RemoveFunctionID(reqID);

             CClientEngineClientIF.m_SetSystemDataPasswordClearReturn(Result);
        }

        /// <summary>
        /// 【KX-HDV70】 [En] SetCAServerFunctionName API response 
        /// </summary>
        /// <param name="reqID"></param>
        /// <param name="reqResult"></param>
        public void SetCAServerFunctionName_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            // Function-name set response. The result holds the outcome and association ID only,
            // and the ID is released unconditionally before forwarding.
            CDataStrucServerInfor.SetCAServerFunctionName Result = new CDataStrucServerInfor.SetCAServerFunctionName();
            Result.reqResult = reqResult;
            Result.ascId = CRequestIdController.GetServerType(reqID);
            CEngineLog.writeInfo("[APIResponse][SetCAServerFunctionName] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][SetCAServerFunctionName] reqResult: " + reqResult);

            CRequestIdController.RemoveFunctionID(reqID);

            CClientEngineClientIF.m_SetCAServerFunctionNameReturn(Result);
        }

        /// <summary>
        /// 【KX-HDV70】 [En] SetCAServerScheduleList API response 
        /// </summary>
        /// <param name="reqID"></param>
        /// <param name="reqResult"></param>
        public void SetCAServerScheduleList_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            // Schedule-list set response with the same acknowledgement-only shape. No schedule
            // data travels back in this result.
            CDataStrucServerInfor.SetCAServerScheduleList Result = new CDataStrucServerInfor.SetCAServerScheduleList();
            Result.reqResult = reqResult;
            Result.ascId = CRequestIdController.GetServerType(reqID);
            CEngineLog.writeInfo("[APIResponse][SetCAServerScheduleList] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][SetCAServerScheduleList] reqResult: " + reqResult);

            CRequestIdController.RemoveFunctionID(reqID);

            CClientEngineClientIF.m_SetCAServerScheduleListReturn(Result);
        }

        /// <summary>
        /// 【KX-HDV70】 [En] SetCAServerLdapInfoList API response 
        /// </summary>
        /// <param name="reqID"></param>
        /// <param name="reqResult"></param>
        public void SetCAServerLdapInfoList_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            // LDAP list set response. Only the outcome and association ID are forwarded, and the
            // request ID is dropped for every outcome.
            CDataStrucServerInfor.SetCAServerLdapInfoList Result = new CDataStrucServerInfor.SetCAServerLdapInfoList();
            Result.reqResult = reqResult;
            Result.ascId = CRequestIdController.GetServerType(reqID);
            CEngineLog.writeInfo("[APIResponse][SetCAServerLdapInfoList] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][SetCAServerLdapInfoList] reqResult: " + reqResult);

            CRequestIdController.RemoveFunctionID(reqID);

            CClientEngineClientIF.m_SetCAServerLdapInfoListReturn(Result);
        }

        /// <summary>
        /// 【KX-HDV70】 [En] CAServerVerifyLogin API response
        /// </summary>
        /// <param name="reqID"></param>
        /// <param name="reqResult"></param>
        /// <param name="absResult"></param>
        public void CAServerVerifyLogin_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractResult absResult)
        {
            Console.WriteLine("[CAServerVerifyLogin]CAServerVerifyLogin_CallBack");
            // Verify-login response. The outcome and association ID are all that reach the client,
            // and tracking ends for every outcome.
            CDataStrucServerInfor.CAServerVerifyLogin Result = new CDataStrucServerInfor.CAServerVerifyLogin();
            Result.reqResult = reqResult;
            Result.ascId = CRequestIdController.GetServerType(reqID);

            CEngineLog.writeInfo("[APIResponse][CAServerVerifyLogin_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][CAServerVerifyLogin_CallBack] reqResult: " + reqResult);


            // Released unconditionally, as for the set-style responses.
            CRequestIdController.RemoveFunctionID(reqID);

            CClientEngineClientIF.m_CAServerVerifyLoginReturn(Result);
        }

        /// <summary>
        /// 【KX-HDV70】 [En] CAServerCOSManagerSetting API response
        /// </summary>
        /// <param name="reqID"></param>
        /// <param name="reqResult"></param>
        /// <param name="absResult"></param>
        /// <remarks>
        /// [En] CAServerCOSManagerSetting API response (KX-HDV70) 
        /// </remarks>
        public void CAServerCOSManagerSetting_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractResult absResult)
        {
            Console.WriteLine("[CAServerVerifyLogin]CAServerCOSManagerSetting_CallBack");
            // COS manager setting response. Unlike the other result callbacks, its payload can
            // override both the outcome and the association ID reported alongside it.
            CDataStrucServerInfor.CAServerCOSManagerSetting Result = new CDataStrucServerInfor.CAServerCOSManagerSetting();
            Result.reqResult = reqResult;
            Result.ascId = CRequestIdController.GetServerType(reqID);

            CEngineLog.writeInfo("[APIResponse][CAServerCOSManagerSetting_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][CAServerCOSManagerSetting_CallBack] reqResult: " + reqResult);

            // With no payload, the result keeps the incoming reqResult and the association ID
            // looked up from reqID.
            if (absResult != null)
            {
                // failureType 0 maps to RequestComplete and any other value maps to RequestFail. A
                // callback that arrives with some other reqResult but failureType 5, for example,
                // is reported to the client as RequestFail. The cast assumes absResult is a
                // GetCOSResult and throws InvalidCastException otherwise.
                if (((GetCOSResult)absResult).failureType == 0)
                {
                    Result.reqResult = CDataStrucMain.RequestCommonResult.RequestComplete;
                }
                else
                {
                    Result.reqResult = CDataStrucMain.RequestCommonResult.RequestFail;
                }
                // cosEnabled and cosSettingID are copied straight from the payload, with no check
                // against the derived outcome.
                Result.cosEnabled = ((GetCOSResult)absResult).cosEnabled;
                Result.cosSettingID = ((GetCOSResult)absResult).cosSettingID;
                // The association ID from the payload replaces the value looked up from reqID
                // earlier, so the client sees the server's own asscID.
                Result.ascId = ((GetCOSResult)absResult).asscID;
            }

            // Released for every outcome, after the payload has been read.
            CRequestIdController.RemoveFunctionID(reqID);

            CClientEngineClientIF.m_CAServerCOSManagerSettingReturn(Result);

        }

        /// <summary>
        /// 【KX-HDV70】 [En] GetCAServerComContactList API response (KX-HDV70) 
        /// </summary>
        /// <param name="reqID"></param>
        /// <param name="reqResult"></param>
        /// <param name="clsAbsReply"></param>
        public void GetCAServerComContactList(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {
            // First of the get callbacks that carry a reply. It copies any payload but releases
            // reqID only on RequestFail or LinkResult, so a RequestComplete callback leaves the ID
            // registered.
            CDataStrucServerInfor.GetCAServerComContactList Result = new CDataStrucServerInfor.GetCAServerComContactList();
            Result.reqResult = reqResult;
            Result.ascId = CRequestIdController.GetServerType(reqID);
            // reqId is passed through so the client can tie the contact list to its request.
            Result.reqId = reqID;

            CEngineLog.writeInfo("[APIResponse][GetCAServerComContactList_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][GetCAServerComContactList_CallBack] reqResult: " + reqResult);

            // A null reply skips all copying. The client still gets a result with the outcome and
            // both IDs.
            if (clsAbsReply != null)
            {
                // The data table is set up only when a reply is present, right before rows are
                // added. A result without a reply keeps whatever state its constructor leaves.
                Result.InitDataTable();
                // Each contact in the reply becomes one record, in reply order. The cast assumes
                // the reply is a GetCAServerCommContactListResult and throws InvalidCastException
                // otherwise.
                foreach (KXCstaAPI.ServerCommContact commContact in ((GetCAServerCommContactListResult)clsAbsReply).CommContact)
                {
                    Result.AddRecord(commContact);
                    CEngineLog.writeInfo("[APIResponse][GetCAServerComContactList_CallBack] phoneOffice: " + commContact.phoneOffice);
                }
            }
            // Tracking ends only for RequestFail or LinkResult. For RequestComplete or any other
            // value the ID stays registered, and the result is still forwarded below.
            if (reqResult == CDataStrucMain.RequestCommonResult.RequestFail || reqResult == CDataStrucMain.RequestCommonResult.LinkResult)
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }

            // Forwarded in every case, with or without records.
            CClientEngineClientIF.m_GetCAServerComContactListReturn(Result);
        }

        /// <summary>
        /// 【KX-HDV70】 [En] GetExchangeScheduleKeywordList_API_Result (KX-HDV70)
        /// </summary>
        /// <param name="reqID"></param>
        /// <param name="reqResult"></param>
        /// <param name="clsAbsReply"></param>
        public void GetExchangeScheduleKeywordResult(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {
            // Keyword list get response. It converts each KXCstaAPI keyword into the engine's own
            // type and appends it to result.getExchangeScheduleKeywordList.
            CDataStrucServerInfor.GetExchangeScheduleKeywordList result = new CDataStrucServerInfor.GetExchangeScheduleKeywordList();
            result.reqResult = reqResult;

            result.reqId = reqID;
            // The association lookup runs before any possible release below, while reqID is still
            // known to the controller.
            result.ascId = CRequestIdController.GetServerType(reqID);

            CEngineLog.writeInfo("[APIResponse][GetExchangeScheduleKeywordResult] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][GetExchangeScheduleKeywordResult] reqResult: " + reqResult);

            if (clsAbsReply != null)
            {
                // Cast to the KXCstaAPI result type. Any other reply type throws
                // InvalidCastException before the list is touched.
                KXCstaAPI.GetExchangeScheduleKeywordResult recvedData = (KXCstaAPI.GetExchangeScheduleKeywordResult)clsAbsReply;
                // Declared outside the loop but given a fresh object on every pass, so each list
                // entry is a distinct instance.
                CDataStrucServerInfor.GetExchangeScheduleKeyword getExchangeScheduleKeyword = null;

                // priority, keyword and location are copied together with their bl-prefixed flags
                // as received. Nothing is filtered or sorted, so the list order is the reply
                // order, and an empty reply list gives an empty result list.
                foreach (KXCstaAPI.ExchangeScheduleKeyword dataTemp in recvedData.ExchangeScheduleKeywordList)
                {
                    getExchangeScheduleKeyword = new CDataStrucServerInfor.GetExchangeScheduleKeyword();
                    getExchangeScheduleKeyword.priority= dataTemp.priority;
                    getExchangeScheduleKeyword.blscheduleKeyword= dataTemp.blscheduleKeyword;
                    getExchangeScheduleKeyword.scheduleKeyword = dataTemp.scheduleKeyword;
                    getExchangeScheduleKeyword.bllocationNo = dataTemp.bllocationNo;
                    getExchangeScheduleKeyword.locationNo = dataTemp.locationNo;

                    result.getExchangeScheduleKeywordList.Add(getExchangeScheduleKeyword);
                }
            }

            // Same release rule as the contact-list get callback: only RequestFail or LinkResult
            // end tracking here.
            if (reqResult == CDataStrucMain.RequestCommonResult.RequestFail || reqResult == CDataStrucMain.RequestCommonResult.LinkResult)
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }

            // The keyword list goes out through m_GetExchangeScheduleKeyword_Result, whether or
            // not a reply was present.
            CClientEngineClientIF.m_GetExchangeScheduleKeyword_Result(result);
        }

        /// <summary>
        /// 【KX-HDV70】 [En] GetCAServerUserProfile API response (KX-HDV70)
        /// </summary>
        /// <param name="reqID"></param>
        /// <param name="reqResult"></param>
        /// <param name="clsAbsReply"></param>
        public void GetCAServerUserProfile(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {
            // User profile get response. It copies every profile field and its bl-prefixed
            // companion from the reply into the engine structure, logging each one, and then
            // applies the conditional release rule.
            CDataStrucServerInfor.GetCAServerUserProfile Result = new CDataStrucServerInfor.GetCAServerUserProfile();
            Result.reqResult = reqResult;

            Result.reqId = reqID;
            // The association ID is resolved from reqID here, and the log line at the end of the
            // copy block prints this value.
            Result.ascId = CRequestIdController.GetServerType(reqID);

            CEngineLog.writeInfo("[APIResponse][GetCAServerUserProfile] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][GetCAServerUserProfile] reqResult: " + reqResult);

            if (clsAbsReply != null)
            {
                // Cast to GetCAServerUserProfileResult. Any other reply type throws here, before
                // any field is copied.
                GetCAServerUserProfileResult recvedData = (GetCAServerUserProfileResult)clsAbsReply;
                // Field-by-field copy. Each value field pairs with a bl-prefixed flag of the same
                // name, and both are passed on exactly as received, with no check of one against
                // the other.
                Result.address = recvedData.address;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] address: " + recvedData.address);
                Result.bladdress = recvedData.bladdress;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] bladdress: " + recvedData.bladdress);
                Result.blcaMode = recvedData.blcaMode;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] blcaMode: " + recvedData.blcaMode);
                Result.blcaStatus = recvedData.blcaStatus;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] blcaStatus: " + recvedData.blcaStatus);
                Result.blchangeProfile = recvedData.blchangeProfile;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] blchangeProfile: " + recvedData.blchangeProfile);
                Result.blchangeSpeedial = recvedData.blchangeSpeedial;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] blchangeSpeedial: " + recvedData.blchangeSpeedial);
                Result.blcompanyName = recvedData.blcompanyName;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] blcompanyName: " + recvedData.blcompanyName);
                Result.blcontactName = recvedData.blcontactName;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] blcontactName: " + recvedData.blcontactName);
                Result.bldepartment = recvedData.bldepartment;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] bldepartment: " + recvedData.bldepartment);
                Result.blemailAddress = recvedData.blemailAddress;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] blemailAddress: " + recvedData.blemailAddress);
                Result.blfax = recvedData.blfax;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] blfax: " + recvedData.blfax);
                Result.blfirstName = recvedData.blfirstName;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] blfirstName: " + recvedData.blfirstName);
                Result.bllastName = recvedData.bllastName;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] bllastName: " + recvedData.bllastName);
                Result.blmemo = recvedData.blmemo;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] blmemo: " + recvedData.blmemo);
                Result.blnwkDepartmentNo = recvedData.blnwkDepartmentNo;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] blnwkDepartmentNo: " + recvedData.blnwkDepartmentNo);
                Result.blphoneHome = recvedData.blphoneHome;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] blphoneHome: " + recvedData.blphoneHome);
                Result.blphoneMobile = recvedData.blphoneMobile;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] blphoneMobile: " + recvedData.blphoneMobile);
                Result.blphoneSecretary = recvedData.blphoneSecretary;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] blphoneSecretary: " + recvedData.blphoneSecretary);
                Result.blpostalCode = recvedData.blpostalCode;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] blpostalCode: " + recvedData.blpostalCode);
                Result.blsection = recvedData.blsection;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] blsection: " + recvedData.blsection);
                Result.blurl1st = recvedData.blurl1st;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] blurl1st: " + recvedData.blurl1st);
                Result.blurl2nd = recvedData.blurl2nd;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] blurl2nd: " + recvedData.blurl2nd);
                Result.blurl3rd = recvedData.blurl3rd;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] blurl3rd: " + recvedData.blurl3rd);
                Result.bluserAdministrator = recvedData.bluserAdministrator;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] bluserAdministrator: " + recvedData.bluserAdministrator);
                Result.blvmNo = recvedData.blvmNo;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] blvmNo: " + recvedData.blvmNo);
                // caMode and caStatus are copied as they are, with no mapping or range check.
                Result.caMode = recvedData.caMode;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] caMode: " + recvedData.caMode);
                Result.caStatus = recvedData.caStatus;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] caStatus: " + recvedData.caStatus);

                Result.companyName = recvedData.companyName;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] companyName: " + recvedData.companyName);

                Result.contactName = recvedData.contactName;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] contactName: " + recvedData.contactName);

                Result.department = recvedData.department;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] department: " + recvedData.department);

                Result.emailAddress = recvedData.emailAddress;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] emailAddress: " + recvedData.emailAddress);

                Result.fax = recvedData.fax;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] fax: " + recvedData.fax);

                Result.firstName = recvedData.firstName;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] firstName: " + recvedData.firstName);

                Result.lastName = recvedData.lastName;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] lastName: " + recvedData.lastName);

                Result.memo = recvedData.memo;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] memo: " + recvedData.memo);
                Result.nwkDepartmentNo = recvedData.nwkDepartmentNo;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] nwkDepartmentNo: " + recvedData.nwkDepartmentNo);
                // The password is copied into the result, but the log line writes only asterisks
                // in its place.
                Result.password = recvedData.password;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] password: ********");

                Result.phoneHome = recvedData.phoneHome;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] phoneHome: " + recvedData.phoneHome);

                Result.phoneMobile = recvedData.phoneMobile;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] phoneMobile: " + recvedData.phoneMobile);

                Result.phoneOffice = recvedData.phoneOffice;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] phoneOffice: " + recvedData.phoneOffice);

                Result.phoneSecretary = recvedData.phoneSecretary;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] phoneSecretary: " + recvedData.phoneSecretary);

                Result.postalCode = recvedData.postalCode;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] postalCode: " + recvedData.postalCode);

                Result.section = recvedData.section;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] section: " + recvedData.section);

                Result.url1st = recvedData.url1st;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] url1st: " + recvedData.url1st);

                Result.url2nd = recvedData.url2nd;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] url2nd: " + recvedData.url2nd);

                Result.url3rd = recvedData.url3rd;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] url3rd: " + recvedData.url3rd);
                Result.userAdministrator = recvedData.userAdministrator;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] section: " + recvedData.userAdministrator);

                Result.vmNo = recvedData.vmNo;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] vmNo: " + recvedData.vmNo);

                // The image and ring file settings follow the same flag-plus-value pattern as the
                // profile fields above.
                Result.blimageFileUseFlag = recvedData.blimageFileUseFlag;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] blimageFileUseFlag: " + recvedData.blimageFileUseFlag);

                Result.imageFileUseFlag = recvedData.imageFileUseFlag;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] imageFileUseFlag: " + recvedData.imageFileUseFlag);

                Result.blimageFileName = recvedData.blimageFileName;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] blimageFileName: " + recvedData.blimageFileName);

                Result.imageFileName = recvedData.imageFileName;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] imageFileName: " + recvedData.imageFileName);

                Result.blringFileUseFlag = recvedData.blringFileUseFlag;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] blringFileUseFlag: " + recvedData.blringFileUseFlag);

                Result.ringFileUseFlag = recvedData.ringFileUseFlag;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] ringFileUseFlag: " + recvedData.ringFileUseFlag);

                Result.blringFileName = recvedData.blringFileName;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] blringFileName: " + recvedData.blringFileName);

                Result.ringFileName = recvedData.ringFileName;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] ringFileName: " + recvedData.ringFileName);

                Result.blextensionArea = recvedData.blextensionArea;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] blextensionArea: " + recvedData.blextensionArea);

                // extensionArea is copied member by member into Result.extensionArea, not replaced
                // as a whole, and this includes its nested presenceWindow members.
                Result.extensionArea.length = recvedData.extensionArea.length;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] extensionArea.length: " + recvedData.extensionArea.length);
                Result.extensionArea.type = recvedData.extensionArea.type;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] extensionArea.type: " + recvedData.extensionArea.type);
                Result.extensionArea.version = recvedData.extensionArea.version;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] extensionArea.version: " + recvedData.extensionArea.version);
                Result.extensionArea.presenceWindow.blextension = recvedData.extensionArea.presenceWindow.blextension;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] extensionArea.presenceWindow.blextension: " + recvedData.extensionArea.presenceWindow.blextension);
                Result.extensionArea.presenceWindow.duration = recvedData.extensionArea.presenceWindow.duration;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] extensionArea.presenceWindow.duration: " + recvedData.extensionArea.presenceWindow.duration);
                Result.extensionArea.presenceWindow.extensionNo = recvedData.extensionArea.presenceWindow.extensionNo;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] extensionArea.presenceWindow.extensionNo: " + recvedData.extensionArea.presenceWindow.extensionNo);
                // contactType is converted by a cast between the two ContactType enums, so the
                // numeric value carries over unchanged. The log shows the KXCstaAPI enum value.
                Result.extensionArea.presenceWindow.contactType = (CDataStrucServerInfor.ContactType)recvedData.extensionArea.presenceWindow.contactType;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] extensionArea.presenceWindow.contactType: " + recvedData.extensionArea.presenceWindow.contactType);

                Result.blEmailToSMS = recvedData.blEmailToSMS;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] blEmailToSMS: " + recvedData.blEmailToSMS);

                // A null or empty EmailToSMS is set to String.Empty on the received object itself,
                // so Result.EmailToSMS is never null. For example, null becomes "" and "abc"
                // passes through unchanged.
                if (String.IsNullOrEmpty(recvedData.EmailToSMS))
                {
                    recvedData.EmailToSMS = String.Empty;
                }
                // This assignment runs after the normalisation above, so the result and the log
                // line both see the non-null value.
                Result.EmailToSMS = recvedData.EmailToSMS;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] EmailToSMS: " + recvedData.EmailToSMS);

                //取得したデータからスケジュール連動の状態を取得する
                Result.blServerEnableExchangeScheduleIntegration = recvedData.blServerEnableExchangeScheduleIntegration;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] blServerEnableExchangeScheduleIntegration: " + recvedData.blServerEnableExchangeScheduleIntegration);

                // The server-side and user-side flags for the schedule setting are copied
                // separately, and the client receives both.
                Result.blUserEnableExchangeScheduleIntegration = recvedData.blUserEnableExchangeScheduleIntegration;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] blUserEnableExchangeScheduleIntegration: " + recvedData.blUserEnableExchangeScheduleIntegration);

                //Exchange Integration Params
                Result.blExchangeUserAccount = recvedData.blExchangeUserAccount;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] blExchangeUserAccount: " + recvedData.blExchangeUserAccount);

                // The reply's ExchangeUserAccount is stored under the name strExchangeUserAccount
                // in the result.
                Result.strExchangeUserAccount = recvedData.ExchangeUserAccount;
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] strExchangeUserAccount: " + recvedData.ExchangeUserAccount);

                // This logs the association ID that was resolved from reqID before the copy, not a
                // value taken from the reply.
                CEngineLog.writeInfo("[APIResponse][getCAServerUserProfileResult] ascId: " + Result.ascId.ToString());
            }
            // Release happens only on RequestFail or LinkResult. The full profile result is
            // forwarded in every case.
            if (reqResult == CDataStrucMain.RequestCommonResult.RequestFail || reqResult == CDataStrucMain.RequestCommonResult.LinkResult)
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }

            CClientEngineClientIF.m_GetCAServerUserProfileReturn(Result);
        }

        /// <summary>
        /// 【KX-HDV70】 [En] GetCAServerNetworkDepartment API Response (KX-HDV70) 
        /// </summary>
        /// <param name="reqID"></param>
        /// <param name="reqResult"></param>
        /// <param name="clsAbsReply"></param>
        public void GetCAServerNetworkDepartment_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {
            // Network department get response. Each department's name and iLocation become one
            // ServerDepartment in result.serverDepartmentList, in reply order.
            CDataStrucServerInfor.GetCAServerNetworkDepartment result = new CDataStrucServerInfor.GetCAServerNetworkDepartment();
            result.reqResult = reqResult;
            result.ascId = CRequestIdController.GetServerType(reqID);
            result.reqId = reqID;

            CEngineLog.writeInfo("[APIResponse][GetCAServerNetworkDepartment_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][GetCAServerNetworkDepartment_CallBack] reqResult: " + reqResult);

            if (clsAbsReply != null)
            {
                CDataStrucServerInfor.ServerDepartment serverDepartment = null;

                // The cast assumes a GetCAServerNwtDepartmentResult. An empty Department list
                // leaves serverDepartmentList with whatever its constructor put there.
                foreach (KXCstaAPI.ServerDepartment dataTemp in ((GetCAServerNwtDepartmentResult)clsAbsReply).Department)
                {
                    // A new object is made per department, so list entries never share state.
                    serverDepartment = new CDataStrucServerInfor.ServerDepartment();

                    serverDepartment.departmentName = dataTemp.departmentName;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerNetworkDepartment_CallBack] departmentName: " + dataTemp.departmentName);

                    serverDepartment.iLocation = dataTemp.iLocation;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerNetworkDepartment_CallBack] iLocation: " + dataTemp.iLocation);

                    result.serverDepartmentList.Add(serverDepartment);
                }
            }
            // Conditional release, as in the other payload-carrying get callbacks.
            if (reqResult == CDataStrucMain.RequestCommonResult.RequestFail || reqResult == CDataStrucMain.RequestCommonResult.LinkResult)
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }

            CClientEngineClientIF.m_GetCAServerNetworkDepartmentReturn(result);
        }

        /// <summary>
        ///  【KX-HDV70】 [En] GetCAServerVMInfo API response (KX-HDV70)
        /// </summary>
        /// <param name="reqID"></param>
        /// <param name="reqResult"></param>
        /// <param name="clsAbsReply"></param>
        public void GetCAServerVMInfo_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {
            // VM info get response. Each reply entry yields one ServerVMInfo holding an IP
            // address, number and name.
            CDataStrucServerInfor.GetCAServerVMInfo result = new CDataStrucServerInfor.GetCAServerVMInfo();
            result.reqResult = reqResult;
            result.ascId = CRequestIdController.GetServerType(reqID);
            result.reqId = reqID;

            CEngineLog.writeInfo("[APIResponse][GetCAServerVMInfo_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][GetCAServerVMInfo_CallBack] reqResult: " + reqResult);

            if (clsAbsReply != null)
            {
                CDataStrucServerInfor.ServerVMInfo serverVMInfo = null;

                // Entries are appended in reply order to result.listServerVMInfo.
                foreach(KXCstaAPI.VMInfoList dataTemp in ((GetCAServerVMInfoResult)clsAbsReply).listVMInfoList)
                {
                    serverVMInfo = new CDataStrucServerInfor.ServerVMInfo();

                    serverVMInfo.ipAddress = dataTemp.ipAddress;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerVMInfo_CallBack] ipAddress: " + dataTemp.ipAddress);

                    serverVMInfo.vmNumber = dataTemp.vmNumber;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerVMInfo_CallBack] vmNumber: " + dataTemp.vmNumber);

                    // vmName has trailing whitespace removed with TrimEnd, so "Main   " becomes
                    // "Main". TrimEnd needs vmName to be non-null. The log line below prints the
                    // untrimmed value.
                    serverVMInfo.vmName = dataTemp.vmName.TrimEnd();
                    CEngineLog.writeInfo("[APIResponse][GetCAServerVMInfo_CallBack] vmName: " + dataTemp.vmName);

                    result.listServerVMInfo.Add(serverVMInfo);
                }
			}
            // Conditional release, and then the list is forwarded.
            if (reqResult == CDataStrucMain.RequestCommonResult.RequestFail || reqResult == CDataStrucMain.RequestCommonResult.LinkResult)
            {
                CRequestIdController.RemoveFunctionID(reqID);
			}

            CClientEngineClientIF.m_GetCAServerVMInfoReturn(result);
        }

        /// <summary>
        /// 【KX-HDV70】 [En] GetCAServerFunctionList API response (KX-HDV70)
        /// </summary>
        /// <param name="reqID"></param>
        /// <param name="reqResult"></param>
        /// <param name="clsAbsReply"></param>
        public void GetCAServerFunctionList_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {
            // Function list get response. Each KXCstaAPI CAFunction becomes an engine CAFunction
            // with every value and flag copied as received.
            CDataStrucServerInfor.GetCAServerFunctionList result = new CDataStrucServerInfor.GetCAServerFunctionList();
            result.reqResult = reqResult;
            result.ascId = CRequestIdController.GetServerType(reqID);

            CEngineLog.writeInfo("[APIResponse][GetCAServerFunctionList_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][GetCAServerFunctionList_CallBack] reqResult: " + reqResult);

            if (clsAbsReply != null)
            {
                CDataStrucServerInfor.CAFunction serverFunctionList = null;

                // The cast assumes GetCAServerFunctionListResult. Entries keep reply order.
                foreach (KXCstaAPI.CAFunction dataTemp in ((GetCAServerFunctionListResult)clsAbsReply).functionList)
                {
                    // A fresh CAFunction per entry, appended once its fields are filled.
                    serverFunctionList = new CDataStrucServerInfor.CAFunction();

                    serverFunctionList.absentMessage = dataTemp.absentMessage;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerFunctionList_CallBack] absentMessage: " + dataTemp.absentMessage);

                    serverFunctionList.absentMsgType = dataTemp.absentMsgType;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerFunctionList_CallBack] absentMsgType: " + dataTemp.absentMsgType);

                    serverFunctionList.blabsentMessage = dataTemp.blabsentMessage;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerFunctionList_CallBack] blabsentMessage: " + dataTemp.blabsentMessage);

                    serverFunctionList.blchangeForward = dataTemp.blchangeForward;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerFunctionList_CallBack] blchangeForward: " + dataTemp.blchangeForward);

                    serverFunctionList.blChatAvailable = dataTemp.blChatAvailable;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerFunctionList_CallBack] blChatAvailable: " + dataTemp.blChatAvailable);

                    serverFunctionList.blfeatureNumber = dataTemp.blfeatureNumber;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerFunctionList_CallBack] blfeatureNumber: " + dataTemp.blfeatureNumber);

                    serverFunctionList.blfeatureNumberSet = dataTemp.blfeatureNumberSet;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerFunctionList_CallBack] blfeatureNumberSet: " + dataTemp.blfeatureNumberSet);

                    serverFunctionList.blforBothCalls = dataTemp.blforBothCalls;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerFunctionList_CallBack] blforBothCalls: " + dataTemp.blforBothCalls);

                    serverFunctionList.blforwardDnExt = dataTemp.blforwardDnExt;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerFunctionList_CallBack] blforwardDnExt: " + dataTemp.blforwardDnExt);

                    serverFunctionList.blforwardDnInt = dataTemp.blforwardDnInt;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerFunctionList_CallBack] blforwardDnInt: " + dataTemp.blforwardDnInt);

                    serverFunctionList.blforwardingTypeExt = dataTemp.blforwardingTypeExt;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerFunctionList_CallBack] blforwardingTypeExt: " + dataTemp.blforwardingTypeExt);

                    serverFunctionList.blforwardingTypeInt = dataTemp.blforwardingTypeInt;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerFunctionList_CallBack] blforwardingTypeInt: " + dataTemp.blforwardingTypeInt);

                    serverFunctionList.blPHomeAvailable = dataTemp.blPHomeAvailable;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerFunctionList_CallBack] blPHomeAvailable: " + dataTemp.blPHomeAvailable);

                    serverFunctionList.blPMobileAvailable = dataTemp.blPMobileAvailable;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerFunctionList_CallBack] blPMobileAvailable: " + dataTemp.blPMobileAvailable);

                    serverFunctionList.blPOfficeAvailable = dataTemp.blPOfficeAvailable;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerFunctionList_CallBack] blPOfficeAvailable: " + dataTemp.blPOfficeAvailable);

                    serverFunctionList.blPSecretaryAvailable = dataTemp.blPSecretaryAvailable;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerFunctionList_CallBack] blPSecretaryAvailable: " + dataTemp.blPSecretaryAvailable);

                    // The forward settings for internal and external calls are copied as separate
                    // fields together with their flags. Nothing here checks them against each
                    // other.
                    serverFunctionList.changeForward = dataTemp.changeForward;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerFunctionList_CallBack] changeForward: " + dataTemp.changeForward);

                    serverFunctionList.featureNumber = dataTemp.featureNumber;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerFunctionList_CallBack] featureNumber: " + dataTemp.featureNumber);

                    serverFunctionList.featureNumberSet = dataTemp.featureNumberSet;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerFunctionList_CallBack] featureNumberSet: " + dataTemp.featureNumberSet);

                    serverFunctionList.forBothCalls = dataTemp.forBothCalls;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerFunctionList_CallBack] forBothCalls: " + dataTemp.forBothCalls);

                    serverFunctionList.forwardDnExt = dataTemp.forwardDnExt;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerFunctionList_CallBack] forwardDnExt: " + dataTemp.forwardDnExt);

                    serverFunctionList.forwardDnInt = dataTemp.forwardDnInt;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerFunctionList_CallBack] forwardDnInt: " + dataTemp.forwardDnInt);

                    serverFunctionList.forwardingTypeExt = dataTemp.forwardingTypeExt;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerFunctionList_CallBack] forwardingTypeExt: " + dataTemp.forwardingTypeExt);

                    serverFunctionList.forwardingTypeInt = dataTemp.forwardingTypeInt;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerFunctionList_CallBack] forwardingTypeInt: " + dataTemp.forwardingTypeInt);

                    serverFunctionList.functionName = dataTemp.functionName;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerFunctionList_CallBack] functionName: " + dataTemp.functionName);

                    serverFunctionList.locationNo = dataTemp.locationNo;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerFunctionList_CallBack] locationNo: " + dataTemp.locationNo);


                    // blUMMode and umPresenceNo are copied without log lines, unlike the fields
                    // above.
                    serverFunctionList.blUMMode = dataTemp.blUMMode;
                    serverFunctionList.umPresenceNo = dataTemp.umPresenceNo;

                    result.serverFunctionList.Add(serverFunctionList);
                }
            }
            // Conditional release rule, as in the other list callbacks.
            if (reqResult == CDataStrucMain.RequestCommonResult.RequestFail || reqResult == CDataStrucMain.RequestCommonResult.LinkResult)
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }

            CClientEngineClientIF.m_GetCAServerFunctionListReturn(result);
        }


        /// <summary>
        /// 【KX-HDV70】 [En] GetCAServerScheduleList API response (KX-HDV70) 
        /// </summary>
        /// <param name="reqID"></param>
        /// <param name="reqResult"></param>
        /// <param name="clsAbsReply"></param>
        public void GetCAServerScheduleList_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {
            // Schedule list get response. The end-function settings come once per reply, while
            // each schedule entry gets its start and end times copied member by member.
            CDataStrucServerInfor.GetCAServerScheduleList result = new CDataStrucServerInfor.GetCAServerScheduleList();
            result.reqResult = reqResult;
            result.ascId = CRequestIdController.GetServerType(reqID);

            CEngineLog.writeInfo("[APIResponse][GetCAServerScheduleList_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][GetCAServerScheduleList_CallBack] reqResult: " + reqResult);

            if (clsAbsReply != null)
            {
                // blendFunction and endFunctionName apply to the reply as a whole and are set
                // before the per-entry loop.
                result.blendFunction = ((GetCAServerScheduleListResult)clsAbsReply).blendFunction;
                result.endFunctionName = ((GetCAServerScheduleListResult)clsAbsReply).endFunctionName;

                CDataStrucServerInfor.ServerScheduleList sche = null;

                foreach (KXCstaAPI.ServerScheduleList dataTemp in ((GetCAServerScheduleListResult)clsAbsReply).ScheduleList)
                {
                    // A new entry per schedule item. Its endTime and startTime are filled in
                    // place, member by member.
                    sche = new CDataStrucServerInfor.ServerScheduleList();

                    sche.blendTime = dataTemp.blendTime;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerScheduleList_CallBack] blendTime: " + dataTemp.blendTime);

                    // Every time member is copied, including millisec, mindiff and utc, with no
                    // conversion or validation.
                    sche.endTime.day = dataTemp.endTime.day;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerScheduleList_CallBack] endTime.day: " + dataTemp.endTime.day);

                    sche.endTime.hour = dataTemp.endTime.hour;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerScheduleList_CallBack] endTime.hour: " + dataTemp.endTime.hour);

                    sche.endTime.millisec = dataTemp.endTime.millisec;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerScheduleList_CallBack] endTime.millisec: " + dataTemp.endTime.millisec);

                    sche.endTime.mindiff = dataTemp.endTime.mindiff;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerScheduleList_CallBack] endTime.mindiff: " + dataTemp.endTime.mindiff);

                    sche.endTime.minute = dataTemp.endTime.minute;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerScheduleList_CallBack] endTime.minute: " + dataTemp.endTime.minute);

                    sche.endTime.month = dataTemp.endTime.month;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerScheduleList_CallBack] endTime.month: " + dataTemp.endTime.month);

                    sche.endTime.second = dataTemp.endTime.second;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerScheduleList_CallBack] endTime.second: " + dataTemp.endTime.second);

                    sche.endTime.utc = dataTemp.endTime.utc;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerScheduleList_CallBack] endTime.utc: " + dataTemp.endTime.utc);

                    sche.endTime.year = dataTemp.endTime.year;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerScheduleList_CallBack] endTime.year: " + dataTemp.endTime.year);

                    sche.functionName = dataTemp.functionName;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerScheduleList_CallBack] functionName: " + dataTemp.functionName);

                    // scheduleNo is copied as received, and the list keeps reply order rather than
                    // being sorted by this number.
                    sche.scheduleNo = dataTemp.scheduleNo;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerScheduleList_CallBack] scheduleNo: " + dataTemp.scheduleNo);

                    sche.startTime.day = dataTemp.startTime.day;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerScheduleList_CallBack] startTime.day: " + dataTemp.startTime.day);

                    sche.startTime.hour = dataTemp.startTime.hour;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerScheduleList_CallBack] startTime.hour: " + dataTemp.startTime.hour);

                    sche.startTime.millisec = dataTemp.startTime.millisec;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerScheduleList_CallBack] startTime.millisec: " + dataTemp.startTime.millisec);

                    sche.startTime.mindiff = dataTemp.startTime.mindiff;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerScheduleList_CallBack] startTime.mindiff: " + dataTemp.startTime.mindiff);

                    sche.startTime.minute = dataTemp.startTime.minute;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerScheduleList_CallBack] startTime.minute: " + dataTemp.startTime.minute);

                    sche.startTime.month = dataTemp.startTime.month;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerScheduleList_CallBack] startTime.month: " + dataTemp.startTime.month);

                    sche.startTime.second = dataTemp.startTime.second;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerScheduleList_CallBack] startTime.second: " + dataTemp.startTime.second);

                    sche.startTime.utc = dataTemp.startTime.utc;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerScheduleList_CallBack] startTime.utc: " + dataTemp.startTime.utc);

                    sche.startTime.year = dataTemp.startTime.year;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerScheduleList_CallBack] startTime.year: " + dataTemp.startTime.year);

                    result.ScheduleList.Add(sche);
                }
            }
            // Conditional release, and then the schedule list is forwarded.
            if (reqResult == CDataStrucMain.RequestCommonResult.RequestFail || reqResult == CDataStrucMain.RequestCommonResult.LinkResult)
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }

            CClientEngineClientIF.m_GetCAServerScheduleListReturn(result);
        }

        /// <summary>
        /// 【KX-HDV70】 [En] GetSystemDataInfoWakeUp API response (KX-HDV70)
        /// </summary>
        /// <param name="reqID"></param>
        /// <param name="reqResult"></param>
        /// <param name="clsAbsReply"></param>
        public void GetSystemDataInfoWakeUp_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {
            // Wake-up get response. The time settings come from the reply, but the extension
            // number comes from the request controller.
            CDataStrucServerInfor.GetSystemDataInfoWakeUp Result = new CDataStrucServerInfor.GetSystemDataInfoWakeUp();
            Result.reqResult = reqResult;
            Result.ascId = CRequestIdController.GetServerType(reqID);

            CEngineLog.writeInfo("[APIResponse][GetSystemDataInfoWakeUp_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][GetSystemDataInfoWakeUp_CallBack] reqResult: " + reqResult);

            if (clsAbsReply != null)
            {
                // Cast to the KXCstaAPI wake-up result. Any other reply type throws before
                // anything is copied.
                KXCstaAPI.GetSystemDataInfoWakeUp recvData = (KXCstaAPI.GetSystemDataInfoWakeUp)clsAbsReply;
                // The extension number is looked up by reqID, not read from the reply. It is read
                // here, before any release below, while the ID is still registered.
                Result.extNumber = CRequestIdController.GetExtensionNumber(reqID);
                CEngineLog.writeInfo("[APIResponse][GetSystemDataInfoWakeUp_CallBack] extensionNumber: " + Result.extNumber);

                // bltime, hour, minute and schedule are copied without range checks on the hour or
                // minute values.
                Result.bltime = recvData.bltime;
                CEngineLog.writeInfo("[APIResponse][GetSystemDataInfoWakeUp_CallBack] bltime: " + recvData.bltime);

                Result.hour = recvData.hour;
                CEngineLog.writeInfo("[APIResponse][GetSystemDataInfoWakeUp_CallBack] hour: " + recvData.hour);

                Result.minute = recvData.minute;
                CEngineLog.writeInfo("[APIResponse][GetSystemDataInfoWakeUp_CallBack] minute: " + recvData.minute);

                Result.schedule = recvData.schedule;
                CEngineLog.writeInfo("[APIResponse][GetSystemDataInfoWakeUp_CallBack] schedule: " + recvData.schedule);
            }
            // Release happens only on RequestFail or LinkResult, after the extension lookup has
            // finished.
            if (reqResult == CDataStrucMain.RequestCommonResult.RequestFail || reqResult == CDataStrucMain.RequestCommonResult.LinkResult)
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }

            CClientEngineClientIF.m_GetSystemDataInfoWakeUpReturn(Result);
        }

        /// <summary>
        /// 【KX-HDV70】 [En] GetSystemDataInfoCallLockLog API response (KX-HDV70)
        /// </summary>
        /// <param name="reqID"></param>
        /// <param name="reqResult"></param>
        /// <param name="clsAbsReply"></param>
        public void GetSystemDataInfoCallLockLog_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {
            // Call lock get response. It turns the reply's integer lock state into a boolean and
            // attaches the extension number tied to the request.
            CDataStrucServerInfor.GetSystemDataInfoCallLockLog Result = new CDataStrucServerInfor.GetSystemDataInfoCallLockLog();
            Result.reqResult = reqResult;
            Result.ascId = CRequestIdController.GetServerType(reqID);

            CEngineLog.writeInfo("[APIResponse][GetSystemDataInfoCallLockLog] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][GetSystemDataInfoCallLockLog] reqResult: " + reqResult);

            if (clsAbsReply != null)
            {
                KXCstaAPI.GetSystemDataInfoCallLockLog recvData = (KXCstaAPI.GetSystemDataInfoCallLockLog)clsAbsReply;
                // iLock 0 maps to bLock true, and any other value, for example 1, gives false.
                if (recvData.iLock == 0)
                {
                    Result.bLock = true;
                }
                else
                {
                    Result.bLock = false;
                }
                CEngineLog.writeInfo("[APIResponse][GetSystemDataInfoCallLockLog] iLock: " + recvData.iLock);

                // The extension number comes from the controller by reqID and must be read before
                // the conditional release just below.
                Result.extNumber = CRequestIdController.GetExtensionNumber(reqID);
                CEngineLog.writeInfo("[APIResponse][GetSystemDataInfoCallLockLog] extNumber: " + Result.extNumber);
            }
            if (reqResult == CDataStrucMain.RequestCommonResult.RequestFail || reqResult == CDataStrucMain.RequestCommonResult.LinkResult)
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }

            CClientEngineClientIF.m_GetSystemDataInfoCallLockLogReturn(Result);
        }

        /// <summary>
        /// 【KX-HDV70】 [En] GetSystemDataInfoRemoteLock API response (KX-HDV70)
        /// </summary>
        /// <param name="reqID"></param>
        /// <param name="reqResult"></param>
        /// <param name="clsAbsReply"></param>
        public void GetSystemDataInfoRemoteLock_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {
            // Remote lock get response, with the same mapping as the call lock one: integer lock
            // state to boolean, plus the extension number from the controller.
            CDataStrucServerInfor.GetSystemDataInfoRemoteLock Result = new CDataStrucServerInfor.GetSystemDataInfoRemoteLock();
            Result.reqResult = reqResult;
            Result.ascId = CRequestIdController.GetServerType(reqID);

            CEngineLog.writeInfo("[APIResponse][GetSystemDataInfoRemoteLock_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][GetSystemDataInfoRemoteLock_CallBack] reqResult: " + reqResult);

            if (clsAbsReply != null)
            {
                KXCstaAPI.GetSystemDataInfoRemoteLock recvData = (KXCstaAPI.GetSystemDataInfoRemoteLock)clsAbsReply;
                // iLock 0 gives bLock true and every other value gives false.
                if (recvData.iLock == 0)
                {
                    Result.bLock = true;
                }
                else
                {
                    Result.bLock = false;
                }
                CEngineLog.writeInfo("[APIResponse][GetSystemDataInfoRemoteLock_CallBack] iLock: " + recvData.iLock);

                // Looked up from reqID while it is still registered.
                Result.extNumber = CRequestIdController.GetExtensionNumber(reqID);
                CEngineLog.writeInfo("[APIResponse][GetSystemDataInfoRemoteLock_CallBack] extensionNumber: " + Result.extNumber);
            }
            if (reqResult == CDataStrucMain.RequestCommonResult.RequestFail || reqResult == CDataStrucMain.RequestCommonResult.LinkResult)
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }

            CClientEngineClientIF.m_GetSystemDataInfoRemoteLockReturn(Result);
        }

        /// <summary>
        /// 【KX-HDV70】 [En] GetCAServerMissedCall API response (KX-HDV70)
        /// </summary>
        /// <param name="reqID"></param>
        /// <param name="reqResult"></param>
        /// <param name="clsAbsReply"></param>
        public void GetCAServerMissedCall_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {
            // The accumulator is created on the first callback of a run and reused by later ones
            // until the run is marked finished.
            if (m_GetCAServerMissedCallResult == null)
            {
                m_GetCAServerMissedCallResult = new CDataStrucServerInfor.GetCAServerMissedCall();
            }
            // bRequestClear marks the run as finished. Only when it is true is the accumulator
            // dropped after delivery.
            bool bRequestClear = false;

            // The outcome and association ID are overwritten on every callback, so the delivered
            // object shows the values of the latest one.
            m_GetCAServerMissedCallResult.reqResult = reqResult;
            m_GetCAServerMissedCallResult.ascId = CRequestIdController.GetServerType(reqID);

            CEngineLog.writeInfo("[APIResponse][GetCAServerMissedCall_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][GetCAServerMissedCall_CallBack] reqResult: " + reqResult);

            // Only these three outcomes are processed. Any other reqResult skips ID release and
            // leaves bRequestClear false, so the accumulated list is delivered but kept for the
            // next callback.
            if ((reqResult == CDataStrucMain.RequestCommonResult.RequestComplete) ||
                (reqResult == CDataStrucMain.RequestCommonResult.RequestFail) ||
                (reqResult == CDataStrucMain.RequestCommonResult.LinkResult))
            {

                // LinkResult is the branch that reads missed-call entries. RequestComplete and
                // RequestFail go to the else branch further down.
                if (reqResult == CDataStrucMain.RequestCommonResult.LinkResult)
                {
                    // A LinkResult without a reply ends the run: the ID is released and the
                    // accumulator is cleared after delivery.
                    if (clsAbsReply == null)
                    {
                        CRequestIdController.RemoveFunctionID(reqID);
                        bRequestClear = true;
                    }
                    else
                    {
                        CDataStrucServerInfor.ServerMissedCall recvMsCall = null;

                        // Every entry is appended to the shared accumulator rather than to a
                        // per-call list, so successive replies build one combined list.
                        foreach (KXCstaAPI.ServerMissedCall dataTemp in ((GetCAServerMissedCallResult)clsAbsReply).MissedCall)
                        {
                            recvMsCall = new CDataStrucServerInfor.ServerMissedCall();

                            recvMsCall.blcallerName = dataTemp.blcallerName;
                            CEngineLog.writeInfo("[APIResponse][GetCAServerMissedCall_CallBack] blcallerName: " + dataTemp.blcallerName);

                            recvMsCall.blcallerNumber = dataTemp.blcallerNumber;
                            CEngineLog.writeInfo("[APIResponse][GetCAServerMissedCall_CallBack] blcallerNumber: " + dataTemp.blcallerNumber);

                            recvMsCall.blcallFor = dataTemp.blcallFor;
                            CEngineLog.writeInfo("[APIResponse][GetCAServerMissedCall_CallBack] blcallFor: " + dataTemp.blcallFor);

                            recvMsCall.blconnectionDuration = dataTemp.blconnectionDuration;
                            CEngineLog.writeInfo("[APIResponse][GetCAServerMissedCall_CallBack] blconnectionDuration: " + dataTemp.blconnectionDuration);

                            recvMsCall.blmemo = dataTemp.blmemo;
                            CEngineLog.writeInfo("[APIResponse][GetCAServerMissedCall_CallBack] blmemo: " + dataTemp.blmemo);

                            recvMsCall.blringingTime = dataTemp.blringingTime;
                            CEngineLog.writeInfo("[APIResponse][GetCAServerMissedCall_CallBack] blringingTime: " + dataTemp.blringingTime);

                            recvMsCall.callCondition = dataTemp.callCondition;
                            CEngineLog.writeInfo("[APIResponse][GetCAServerMissedCall_CallBack] callCondition: " + dataTemp.callCondition);

                            recvMsCall.callerName = dataTemp.callerName;
                            CEngineLog.writeInfo("[APIResponse][GetCAServerMissedCall_CallBack] callerName: " + dataTemp.callerName);

                            // Adds a leading zero when a memo is present, a caller number is
                            // present, the call type is neither internal nor unknown, and the
                            // number does not already start with "0". For example, "312345"
                            // becomes "0312345", while "0312345" or an internal caller stays as
                            // received. Short-circuiting means memo fields are read only when
                            // blmemo is true.
                            if (dataTemp.blmemo
                             && dataTemp.blcallerNumber
                             && dataTemp.memo.additionalData.CallType != KXCstaAPI.CallType.CA_CALL_TYPE_INTERNAL
                             && dataTemp.memo.additionalData.CallType != KXCstaAPI.CallType.CA_CALL_TYPE_UNKOWN
                             && !dataTemp.callerNumber.StartsWith("0") //for internal number call
                               )
                            {
                                recvMsCall.callerNumber = String.Format("0{0}", dataTemp.callerNumber);
                            }
                            else
                            {
                                recvMsCall.callerNumber = dataTemp.callerNumber;
                            }
                            // The log prints the number as received, before any prefix was added.
                            CEngineLog.writeInfo("[APIResponse][GetCAServerMissedCall_CallBack] callerNumber: " + dataTemp.callerNumber);

                            recvMsCall.callFor = dataTemp.callFor;
                            CEngineLog.writeInfo("[APIResponse][GetCAServerMissedCall_CallBack] callFor: " + dataTemp.callFor);

                            recvMsCall.connectionDuration = dataTemp.connectionDuration;
                            CEngineLog.writeInfo("[APIResponse][GetCAServerMissedCall_CallBack] connectionDuration: " + dataTemp.connectionDuration);

                            // Both timestamps go through TimeInfoConvertor, which copies and logs
                            // each member.
                            recvMsCall.connectionEnd = this.TimeInfoConvertor(dataTemp.connectionEnd);
                            recvMsCall.connectionStart = this.TimeInfoConvertor(dataTemp.connectionStart);

                            recvMsCall.kind = dataTemp.kind;
                            CEngineLog.writeInfo("[APIResponse][GetCAServerMissedCall_CallBack] kind: " + dataTemp.kind);

                            // The memo's additional data is copied member by member. The reply's
                            // callerDeviceNo lands in callerDeviceNumber.
                            recvMsCall.memo.additionalData.blnetworkCallFlag = dataTemp.memo.additionalData.blnetworkCallFlag;
                            CEngineLog.writeInfo("[APIResponse][GetCAServerMissedCall_CallBack] memo.additionalData.blnetworkCallFlag: " + dataTemp.memo.additionalData.blnetworkCallFlag);

                            recvMsCall.memo.additionalData.bltrunkGroupMember = dataTemp.memo.additionalData.bltrunkGroupMember;
                            CEngineLog.writeInfo("[APIResponse][GetCAServerMissedCall_CallBack] memo.additionalData.bltrunkGroupMember: " + dataTemp.memo.additionalData.bltrunkGroupMember);

                            recvMsCall.memo.additionalData.CallType = dataTemp.memo.additionalData.CallType;
                            CEngineLog.writeInfo("[APIResponse][GetCAServerMissedCall_CallBack] memo.additionalData.contact_type: " + dataTemp.memo.additionalData.CallType);

                            recvMsCall.memo.additionalData.trunkGroupMember = dataTemp.memo.additionalData.trunkGroupMember;
                            CEngineLog.writeInfo("[APIResponse][GetCAServerMissedCall_CallBack] memo.additionalData.trunkGroupMember: " + dataTemp.memo.additionalData.trunkGroupMember);

                            recvMsCall.memo.additionalData.callerDeviceNumber = dataTemp.memo.additionalData.callerDeviceNo;
                            CEngineLog.writeInfo("[APIResponse][GetCAServerMissedCall_CallBack] memo.additionalData.callerDeviceNumber: " + dataTemp.memo.additionalData.callerDeviceNo);

                            recvMsCall.memo.version = dataTemp.memo.version;
                            CEngineLog.writeInfo("[APIResponse][GetCAServerMissedCall_CallBack] memo.version: " + dataTemp.memo.version);

                            recvMsCall.ringingTime = dataTemp.ringingTime;
                            CEngineLog.writeInfo("[APIResponse][GetCAServerMissedCall_CallBack] ringingTime: " + dataTemp.ringingTime);



                            // The entry joins the accumulator, which outlives this call if a
                            // follow-up request is sent.
                            m_GetCAServerMissedCallResult.listMissedCall.Add(recvMsCall);
                        }
                        //もっと着信に対応している場合はリクエスト送信
                        if (((GetCAServerMissedCallResult)clsAbsReply).MissedCall.Count >= 50)
                        {
                            // A reply of 50 or more entries triggers a follow-up request. The
                            // current ID is released, a new missed-call request goes out with a
                            // null first argument and the same association ID, and the method
                            // returns without delivering, so collected entries stay in the
                            // accumulator. A reply with fewer than 50 entries goes to the else
                            // branch.
                            CRequestIdController.RemoveFunctionID(reqID);
                            CClientEngineClientIF.GetCAServerMissedCall((string)null, m_GetCAServerMissedCallResult.ascId);
                            return;
                        }
                        else
                        {

                            // A reply under 50 entries ends the run: the ID is released and the
                            // accumulator is cleared after delivery.
                            CRequestIdController.RemoveFunctionID(reqID);
                            bRequestClear = true;
                        }
                    }
                }
                else
                {
                    // RequestComplete and RequestFail also end the run here. The ID is released,
                    // and the accumulator, with whatever it holds at that point, is delivered and
                    // then cleared.
                    CRequestIdController.RemoveFunctionID(reqID);
                    bRequestClear = true;
                }
            }

            CEngineLog.writeError("** CClientEngineClientIF.m_GetCAServerMissedCallReturn ** ");
            // The client receives a reference to the accumulator. Setting the field to null
            // afterwards does not touch that object; it only makes the next run start with a new
            // one.
            CClientEngineClientIF.m_GetCAServerMissedCallReturn(m_GetCAServerMissedCallResult);
            if (bRequestClear)
            {
                m_GetCAServerMissedCallResult = null;
            }
            CEngineLog.writeError("** CClientEngineClientIF.m_GetCAServerMissedCallReturn DONE ** ");
        }

        /// <summary>
        /// 【KX-HDV70】 [En] GetCAServerOtherCAServerInfo API response (KX-HDV70)
        /// </summary>
        /// <param name="reqID"></param>
        /// <param name="reqResult"></param>
        /// <param name="clsAbsReply"></param>
        public void GetCAServerOtherCAServersInfo_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {
            // Other-servers get response. It copies each listed server's connection data and
            // numbers the servers with association IDs in reply order.
            CDataStrucServerInfor.GetCAServerOtherCAServersInfo result = new CDataStrucServerInfor.GetCAServerOtherCAServersInfo();
            result.reqResult = reqResult;

            result.ascId = CRequestIdController.GetServerType(reqID);

            CEngineLog.writeInfo("[APIResponse][GetCAServerOtherCAServersInfo_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][GetCAServerOtherCAServersInfo_CallBack] reqResult: " + reqResult);

            if (clsAbsReply != null)
            {
                CDataStrucServerInfor.OtherCAServersInfo recvOther = null;
                // AscId counts up from 1 in list order, so three servers get 1, 2 and 3. The
                // reply's content plays no part in this numbering.
                int iAscID = 1; // ASC ID is starting from 1
                foreach (KXCstaAPI.OtherCAServersInfo other in ((GetCAServerOtherCAServersInfoResult)clsAbsReply).OtherCAServers)
                {
                    recvOther = new CDataStrucServerInfor.OtherCAServersInfo();

                    recvOther.bCAServerFeatureNo = other.bCAServerFeatureNo;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerOtherCAServersInfo_CallBack] bCAServerFeatureNo: " + other.bCAServerFeatureNo);

                    recvOther.CAServerFeatureNo = other.CAServerFeatureNo;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerOtherCAServersInfo_CallBack] CAServerFeatureNo: " + other.CAServerFeatureNo);

                    recvOther.CAServerIPAddress = other.CAServerIPAddress;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerOtherCAServersInfo_CallBack] CAServerIPAddress: " + other.CAServerIPAddress);

                    // The login password is copied into the result, but the log line masks it.
                    recvOther.CAServerLoginPassword = other.CAServerLoginPassword;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerOtherCAServersInfo_CallBack] CAServerLoginPassword: ********");

                    recvOther.CAServerName = other.CAServerName;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerOtherCAServersInfo_CallBack] CAServerName: " + other.CAServerName);

                    recvOther.CAServerPortNo = other.CAServerPortNo;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerOtherCAServersInfo_CallBack] CAServerPortNo: " + other.CAServerPortNo);

                    // The counter is assigned before the entry is added and advanced after, so
                    // numbers stay consecutive with no gaps.
                    recvOther.AscId = iAscID;
                    result.listOtherCAServers.Add(recvOther);
                    iAscID++;
                }
            }
            // Conditional release, and then the server list is forwarded.
            if (reqResult == CDataStrucMain.RequestCommonResult.RequestFail || reqResult == CDataStrucMain.RequestCommonResult.LinkResult)
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }

            CClientEngineClientIF.m_GetCAServerOtherCAServersInfoReturn(result);
        }

        /// <summary>
        /// 【KX-HDV70】 [En] GetCAServerFunctionName API response (KX-HDV70) 
        /// </summary>
        /// <param name="reqID"></param>
        /// <param name="reqResult"></param>
        /// <param name="clsAbsReply"></param>
        public void GetCAServerFunctionName_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {
            // Function-name get response. Each name and its Location become one
            // ServerFunctionName, appended in reply order.
            CDataStrucServerInfor.GetCAServerFunctionName Result = new CDataStrucServerInfor.GetCAServerFunctionName();
            Result.reqResult = reqResult;
            Result.ascId = CRequestIdController.GetServerType(reqID);

            CEngineLog.writeInfo("[APIResponse][GetCAServerFunctionName] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][GetCAServerFunctionName] reqResult: " + reqResult);

            if (clsAbsReply != null)
            {
                CDataStrucServerInfor.ServerFunctionName recvData = null;

                foreach (KXCstaAPI.ServerFunctionName data in ((GetCAServerFunctionNameResult)clsAbsReply).FunctionName)
                {
                    // A new object per reply entry.
                    recvData = new CDataStrucServerInfor.ServerFunctionName();

                    recvData.functionName = data.functionName;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerFunctionName] functionName: " + data.functionName);

                    recvData.Location = data.Location;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerFunctionName] Location: " + data.Location);

                    Result.functionNameList.Add(recvData);
                }

            }
            // Release happens only on RequestFail or LinkResult.
            if (reqResult == CDataStrucMain.RequestCommonResult.RequestFail || reqResult == CDataStrucMain.RequestCommonResult.LinkResult)
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }

            CClientEngineClientIF.m_GetCAServerFunctionNameReturn(Result);
        }

        /// <summary>
        /// 【KX-HDV70】 [En] GetCAServerDialModification API response (KX-HDV70)
        /// </summary>
        /// <param name="reqID"></param>
        /// <param name="reqResult"></param>
        /// <param name="clsAbsReply"></param>
        public void GetCAServerDialModification_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {
            // Dial modification get response. It copies the scalar settings and rebuilds the table
            // of per-location rows in the engine's own type.
            CDataStrucServerInfor.GetCAServerDialModification Result = new CDataStrucServerInfor.GetCAServerDialModification();
            Result.reqResult = reqResult;
            Result.ascId = CRequestIdController.GetServerType(reqID);

            CEngineLog.writeInfo("[APIResponse][GetCAServerDialModification] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][GetCAServerDialModification] reqResult: " + reqResult);

            if (clsAbsReply != null)
            {
                // Cast to GetCAServerDialModResult. Any other reply type throws before the table
                // is built.
                GetCAServerDialModResult result = (GetCAServerDialModResult)clsAbsReply;
                Result.dialMod.blotherAddedNumber = result.DialMod.blotherAddedNumber;
                CEngineLog.writeInfo("[APIResponse][GetCAServerDialModification] blotherAddedNumber: " + result.DialMod.blotherAddedNumber);

                // The dialModTable list is created on the first row. With no rows in the reply,
                // the list stays as construction left it.
                foreach (StDialModTable data in result.DialMod.dialModTable)
                {
                    if (Result.dialMod.dialModTable == null)
                    {
                        Result.dialMod.dialModTable = new List<CDataStrucServerInfor.DialModTable>();
                    }
                    CDataStrucServerInfor.DialModTable recv = new CDataStrucServerInfor.DialModTable();

                    // Each row's five fields are copied as received. The log line prints the whole
                    // reply table object rather than this row.
                    recv.addedNumber = data.addedNumber;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerDialModification] dialModTable: " + result.DialMod.dialModTable);
                    recv.bladdedNumber = data.bladdedNumber;

                    recv.blnumberToRemove = data.blnumberToRemove;
                    recv.locationNo = data.locationNo;
                    recv.numberToRemove = data.numberToRemove;

                    Result.dialMod.dialModTable.Add(recv);
                }

                // minimumDigits, otherAddedNumber and remove0 are copied after the table, with no
                // range checks.
                Result.dialMod.minimumDigits = result.DialMod.minimumDigits;
                CEngineLog.writeInfo("[APIResponse][GetCAServerDialModification] minimumDigits: " + result.DialMod.minimumDigits);

                Result.dialMod.otherAddedNumber = result.DialMod.otherAddedNumber;
                CEngineLog.writeInfo("[APIResponse][GetCAServerDialModification] otherAddedNumber: " + result.DialMod.otherAddedNumber);

                Result.dialMod.remove0 = result.DialMod.remove0;
                CEngineLog.writeInfo("[APIResponse][GetCAServerDialModification] remove0: " + result.DialMod.remove0);

            }
            // Conditional release, as for the other get callbacks.
            if (reqResult == CDataStrucMain.RequestCommonResult.RequestFail || reqResult == CDataStrucMain.RequestCommonResult.LinkResult)
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }

            CClientEngineClientIF.m_GetCAServerDialModificationReturn(Result);
        }

        /// <summary>
        /// 【KX-HDV70】 [En] GetCAServerLdapInfo API response (KX-HDV70) 
        /// </summary>
        /// <param name="reqID"></param>
        /// <param name="reqResult"></param>
        /// <param name="clsAbsReply"></param>
        public void GetCAServerLdapInfo_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {
            // LDAP info get response. Each reply entry becomes an engine LdapInfo appended to
            // Result.ldapInfoList in reply order.
            CDataStrucServerInfor.LdapInfoListResult Result = new CDataStrucServerInfor.LdapInfoListResult();
            Result.reqResult = reqResult;
            Result.ascId = CRequestIdController.GetServerType(reqID);

            CEngineLog.writeInfo("[APIResponse][GetCAServerLdapInfo] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][GetCAServerLdapInfo] reqResult: " + reqResult);

            if (clsAbsReply != null)
            {
                CDataStrucServerInfor.LdapInfo recvData = null;

                // The cast assumes the KXCstaAPI LdapInfoListResult type.
                foreach (KXCstaAPI.LdapInfo data in ((KXCstaAPI.LdapInfoListResult)clsAbsReply).ldapInfoList)
                {
                    recvData = new ClientEngine.DataStructure.CDataStrucServerInfor.LdapInfo();

                    recvData.addField1 = data.addField1;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerLdapInfo] addField1: " + data.addField1);

                    recvData.addField2 = data.addField2;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerLdapInfo] addField2: " + data.addField2);

                    recvData.addField3 = data.addField3;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerLdapInfo] addField3: " + data.addField3);

                    recvData.bladdField1 = data.bladdField1;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerLdapInfo] bladdField1: " + data.bladdField1);

                    recvData.bladdField2 = data.bladdField2;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerLdapInfo] bladdField2: " + data.bladdField2);

                    recvData.bladdField3 = data.bladdField3;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerLdapInfo] bladdField3: " + data.bladdField3);

                    recvData.ldapAddress = data.ldapAddress;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerLdapInfo] ldapAddress: " + data.ldapAddress);

                    recvData.locationNo = data.locationNo;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerLdapInfo] locationNo: " + data.locationNo);

                    // The password is copied but logged only as asterisks, and userName is logged
                    // in full.
                    recvData.password = data.password;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerLdapInfo] password: ********");

                    recvData.userName = data.userName;
                    CEngineLog.writeInfo("[APIResponse][GetCAServerLdapInfo] userName: " + data.userName);


                    Result.ldapInfoList.Add(recvData);
                }
            }

            // Release happens only on RequestFail or LinkResult.
            if (reqResult == CDataStrucMain.RequestCommonResult.RequestFail || reqResult == CDataStrucMain.RequestCommonResult.LinkResult)
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }

            CClientEngineClientIF.m_GetCAServerLdapInfoReturn(Result);
        }

        /// <summary>
        /// 【KX-HDV70】 [En] SystemDataChangedEvent event 
        /// </summary>
        /// <param name="clsAbsEvent"></param>
        public void CAServerDataChangedEvent(CClsAbstractEvent clsAbsEvent)
        {
            // Data-changed event. No request ID is involved, so nothing is released, and the
            // association ID comes from the event itself.
            CDataStrucServerInfor.CAServerDataChangedEvent Event = new CDataStrucServerInfor.CAServerDataChangedEvent();

            // When the event is null, an empty CAServerDataChangedEvent is still passed to the
            // client.
            if (clsAbsEvent != null)
            {
                // Cast to the KXCstaAPI event type. Any other event type throws before anything is
                // copied.
                KXCstaAPI.CAServerDataChangedEvent recvEvent = (KXCstaAPI.CAServerDataChangedEvent)clsAbsEvent;

                Event.dataType = recvEvent.dataType;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] changedType: " + recvEvent.dataType);

                Event.diallingNumber = recvEvent.diallingNumber;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] deviceData: " + recvEvent.diallingNumber);

                // functionName is read from the nested functionName member of the event's
                // functionName object, while the log line prints the object itself.
                Event.functionName = recvEvent.functionName.functionName;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] deviceNumber: " + recvEvent.functionName);

                Event.userDataType = recvEvent.userDataType;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] dialingNumber: " + recvEvent.userDataType);

                // The user profile is copied member by member into Event.userProfile. It covers
                // the fields from address through vmNo, in the same order as the profile get
                // callback.
                Event.userProfile.address = recvEvent.userProfile.address;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] address: " + recvEvent.userProfile.address);
                Event.userProfile.bladdress = recvEvent.userProfile.bladdress;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] bladdress: " + recvEvent.userProfile.bladdress);
                Event.userProfile.blcaMode = recvEvent.userProfile.blcaMode;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] blcaMode: " + recvEvent.userProfile.blcaMode);
                Event.userProfile.blcaStatus = recvEvent.userProfile.blcaStatus;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] blcaStatus: " + recvEvent.userProfile.blcaStatus);
                Event.userProfile.blchangeProfile = recvEvent.userProfile.blchangeProfile;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] blchangeProfile: " + recvEvent.userProfile.blchangeProfile);
                Event.userProfile.blchangeSpeedial = recvEvent.userProfile.blchangeSpeedial;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] blchangeSpeedial: " + recvEvent.userProfile.blchangeSpeedial);
                Event.userProfile.blcompanyName = recvEvent.userProfile.blcompanyName;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] blcompanyName: " + recvEvent.userProfile.blcompanyName);
                Event.userProfile.blcontactName = recvEvent.userProfile.blcontactName;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] blcontactName: " + recvEvent.userProfile.blcontactName);
                Event.userProfile.bldepartment = recvEvent.userProfile.bldepartment;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] bldepartment: " + recvEvent.userProfile.bldepartment);
                Event.userProfile.blemailAddress = recvEvent.userProfile.blemailAddress;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] blemailAddress: " + recvEvent.userProfile.blemailAddress);
                Event.userProfile.blfax = recvEvent.userProfile.blfax;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] blfax: " + recvEvent.userProfile.blfax);
                Event.userProfile.blfirstName = recvEvent.userProfile.blfirstName;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] blfirstName: " + recvEvent.userProfile.blfirstName);
                Event.userProfile.bllastName = recvEvent.userProfile.bllastName;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] bllastName: " + recvEvent.userProfile.bllastName);
                Event.userProfile.blmemo = recvEvent.userProfile.blmemo;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] blmemo: " + recvEvent.userProfile.blmemo);
                Event.userProfile.blnwkDepartmentNo = recvEvent.userProfile.blnwkDepartmentNo;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] blnwkDepartmentNo: " + recvEvent.userProfile.blnwkDepartmentNo);
                Event.userProfile.blphoneHome = recvEvent.userProfile.blphoneHome;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] blphoneHome: " + recvEvent.userProfile.blphoneHome);
                Event.userProfile.blphoneMobile = recvEvent.userProfile.blphoneMobile;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] blphoneMobile: " + recvEvent.userProfile.blphoneMobile);
                Event.userProfile.blphoneSecretary = recvEvent.userProfile.blphoneSecretary;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] blphoneSecretary: " + recvEvent.userProfile.blphoneSecretary);
                Event.userProfile.blpostalCode = recvEvent.userProfile.blpostalCode;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] blpostalCode: " + recvEvent.userProfile.blpostalCode);
                Event.userProfile.blsection = recvEvent.userProfile.blsection;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] blsection: " + recvEvent.userProfile.blsection);
                Event.userProfile.blurl1st = recvEvent.userProfile.blurl1st;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] blurl1st: " + recvEvent.userProfile.blurl1st);
                Event.userProfile.blurl2nd = recvEvent.userProfile.blurl2nd;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] blurl2nd: " + recvEvent.userProfile.blurl2nd);
                Event.userProfile.blurl3rd = recvEvent.userProfile.blurl3rd;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] blurl3rd: " + recvEvent.userProfile.blurl3rd);
                Event.userProfile.bluserAdministrator = recvEvent.userProfile.bluserAdministrator;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] bluserAdministrator: " + recvEvent.userProfile.bluserAdministrator);
                Event.userProfile.blvmNo = recvEvent.userProfile.blvmNo;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] blvmNo: " + recvEvent.userProfile.blvmNo);
                Event.userProfile.caMode = recvEvent.userProfile.caMode;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] caMode: " + recvEvent.userProfile.caMode);
                Event.userProfile.caStatus = recvEvent.userProfile.caStatus;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] caStatus: " + recvEvent.userProfile.caStatus);

                Event.userProfile.companyName = recvEvent.userProfile.companyName;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] companyName: " + recvEvent.userProfile.companyName);

                Event.userProfile.contactName = recvEvent.userProfile.contactName;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] contactName: " + recvEvent.userProfile.contactName);

                Event.userProfile.department = recvEvent.userProfile.department;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] department: " + recvEvent.userProfile.department);

                Event.userProfile.emailAddress = recvEvent.userProfile.emailAddress;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] emailAddress: " + recvEvent.userProfile.emailAddress);

                Event.userProfile.fax = recvEvent.userProfile.fax;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] fax: " + recvEvent.userProfile.fax);

                Event.userProfile.firstName = recvEvent.userProfile.firstName;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] firstName: " + recvEvent.userProfile.firstName);

                Event.userProfile.lastName = recvEvent.userProfile.lastName;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] lastName: " + recvEvent.userProfile.lastName);

                Event.userProfile.memo = recvEvent.userProfile.memo;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] memo: " + recvEvent.userProfile.memo);
                Event.userProfile.nwkDepartmentNo = recvEvent.userProfile.nwkDepartmentNo;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] nwkDepartmentNo: " + recvEvent.userProfile.nwkDepartmentNo);
                // The password is copied but masked in the log.
                Event.userProfile.password = recvEvent.userProfile.password;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] password: ********");

                Event.userProfile.phoneHome = recvEvent.userProfile.phoneHome;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] phoneHome: " + recvEvent.userProfile.phoneHome);

                Event.userProfile.phoneMobile = recvEvent.userProfile.phoneMobile;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] phoneMobile: " + recvEvent.userProfile.phoneMobile);

                Event.userProfile.phoneOffice = recvEvent.userProfile.phoneOffice;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] phoneOffice: " + recvEvent.userProfile.phoneOffice);

                Event.userProfile.phoneSecretary = recvEvent.userProfile.phoneSecretary;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] phoneSecretary: " + recvEvent.userProfile.phoneSecretary);

                Event.userProfile.postalCode = recvEvent.userProfile.postalCode;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] postalCode: " + recvEvent.userProfile.postalCode);

                Event.userProfile.section = recvEvent.userProfile.section;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] section: " + recvEvent.userProfile.section);

                Event.userProfile.url1st = recvEvent.userProfile.url1st;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] url1st: " + recvEvent.userProfile.url1st);

                Event.userProfile.url2nd = recvEvent.userProfile.url2nd;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] url2nd: " + recvEvent.userProfile.url2nd);

                Event.userProfile.url3rd = recvEvent.userProfile.url3rd;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] url3rd: " + recvEvent.userProfile.url3rd);
                Event.userProfile.userAdministrator = recvEvent.userProfile.userAdministrator;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] section: " + recvEvent.userProfile.userAdministrator);

                Event.userProfile.vmNo = recvEvent.userProfile.vmNo;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] vmNo: " + recvEvent.userProfile.vmNo);
                // The association ID comes from the event's asscID, since there is no reqID to
                // look it up by.
                Event.ascId = recvEvent.asscID;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] associationID: " + recvEvent.asscID);
            }

            // Forwarded in every case, with or without a source event.
            CClientEngineClientIF.m_CAServerDataChangedEvent(Event);
        }

        /// <summary>
        /// 【KX-HDV70】 [En] SystemContactAvailabilityEvent event 
        /// </summary>
        /// <param name="clsAbsEvent"></param>
        public void CAServerContactAvailabilityEvent(CClsAbstractEvent clsAbsEvent)
        {
            // Contact availability event. It copies the availability flags, the dialling number
            // and the event's own association ID.
            CDataStrucServerInfor.CAServerContactAvailabilityEvent Event = new CDataStrucServerInfor.CAServerContactAvailabilityEvent();

            // A null event still produces a call to the client with a default-filled structure.
            if (clsAbsEvent != null)
            {
                KXCstaAPI.CAServerContactAvailabilityEvent recvEvent = (KXCstaAPI.CAServerContactAvailabilityEvent)clsAbsEvent;

                Event.blChatAvailable = recvEvent.blChatAvailable;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] blChatAvailable: " + recvEvent.blChatAvailable);

                Event.blPHomeAvailable = recvEvent.blPHomeAvailable;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] blPHomeAvailable: " + recvEvent.blPHomeAvailable);

                Event.blPMobileAvailable = recvEvent.blPMobileAvailable;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] blPMobileAvailable: " + recvEvent.blPMobileAvailable);

                Event.blPOfficeAvailable = recvEvent.blPOfficeAvailable;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] blPOfficeAvailable: " + recvEvent.blPOfficeAvailable);

                Event.blPSecretaryAvailable = recvEvent.blPSecretaryAvailable;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] blPSecretaryAvailable: " + recvEvent.blPSecretaryAvailable);

                Event.diallingNumber = recvEvent.diallingNumber;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] diallingNumber: " + recvEvent.diallingNumber);

                // ascId is taken from the event, as in the data-changed event.
                Event.ascId = recvEvent.asscID;
                CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] asscID: " + recvEvent.asscID);
            }

            CClientEngineClientIF.m_CAServerContactAvailabilityEvent(Event);
        }

        /// <summary>
        /// 【KX-HDV70】 [En] CallBackNotificationEvent event 
        /// </summary>
        /// <param name="clsAbsEvent"></param>
        public void CallBackNotificationEvent(CClsAbstractEvent clsAbsEvent)
        {
            // Callback notification event. It copies five fields as received, and no association
            // ID is set on this structure.
            CDataStrucServerInfor.CallBackNotificationEvent Event = new CDataStrucServerInfor.CallBackNotificationEvent();

            // With a null event, the client receives an unfilled CallBackNotificationEvent.
            if (clsAbsEvent != null)
            {
                KXCstaAPI.CallBackNotificationEvent recvEvent = (KXCstaAPI.CallBackNotificationEvent)clsAbsEvent;

                Event.deviceIDType = recvEvent.deviceIDType;
                CEngineLog.writeInfo("[APIResponse][CallBackNotificationEvent] deviceIDType: " + recvEvent.deviceIDType);

                Event.deviceNumber = recvEvent.deviceNumber;
                CEngineLog.writeInfo("[APIResponse][CallBackNotificationEvent] deviceNumber: " + recvEvent.deviceNumber);

                Event.dialingNumber = recvEvent.dialingNumber;
                CEngineLog.writeInfo("[APIResponse][CallBackNotificationEvent] dialingNumber: " + recvEvent.dialingNumber);

                Event.ID = recvEvent.ID;
                CEngineLog.writeInfo("[APIResponse][CallBackNotificationEvent] ID: " + recvEvent.ID);

                Event.prompted = recvEvent.prompted;
                CEngineLog.writeInfo("[APIResponse][CallBackNotificationEvent] prompted: " + recvEvent.prompted);

            }

            CClientEngineClientIF.m_CallBackNotificationEvent(Event);
        }

        /// <summary>
        /// 【KX-HDV70】 [En] GetScheduleListEvent API response (KX-HDV70) 
        /// </summary>
        /// <param name="clsAbsEvent"></param>
        public void GetScheduleListEvent(CClsAbstractEvent clsAbsEvent)
        {
            // The event object is not read. The client is only signalled through a delegate that
            // takes no arguments.
            CClientEngineClientIF.m_GetScheduleListEvent();
        }

        /// <summary>
        /// Private helper used by the missed-call callback. It builds a new CATimeInfo from a
        /// KXCstaAPI TimeInfo one member at a time, logging each, with no conversion between time
        /// zones or formats.
        /// </summary>
        private CDataStrucMain.CATimeInfo TimeInfoConvertor(KXCstaAPI.TimeInfo apiTimeInfo)
        {
            CDataStrucMain.CATimeInfo timeinfo = new CDataStrucMain.CATimeInfo();

            // day, hour, minute and the other members are copied as raw values. mindiff and utc
            // pass through unchanged, so any offset handling is left to whoever reads the result.
            timeinfo.day = apiTimeInfo.day;
            CEngineLog.writeInfo("[APIResponse][TimeInfoConvertor] day: " + apiTimeInfo.day);

            timeinfo.hour = apiTimeInfo.hour;
            CEngineLog.writeInfo("[APIResponse][TimeInfoConvertor] hour: " + apiTimeInfo.hour);

            timeinfo.millisec = apiTimeInfo.millisec;
            CEngineLog.writeInfo("[APIResponse][TimeInfoConvertor] millisec: " + apiTimeInfo.millisec);

            timeinfo.mindiff = apiTimeInfo.mindiff;
            CEngineLog.writeInfo("[APIResponse][TimeInfoConvertor] mindiff: " + apiTimeInfo.mindiff);

            timeinfo.minute = apiTimeInfo.minute;
            CEngineLog.writeInfo("[APIResponse][TimeInfoConvertor] minute: " + apiTimeInfo.minute);

            timeinfo.month = apiTimeInfo.month;
            CEngineLog.writeInfo("[APIResponse][TimeInfoConvertor] month: " + apiTimeInfo.month);

            timeinfo.second = apiTimeInfo.second;
            CEngineLog.writeInfo("[APIResponse][TimeInfoConvertor] second: " + apiTimeInfo.second);

            timeinfo.utc = apiTimeInfo.utc;
            CEngineLog.writeInfo("[APIResponse][TimeInfoConvertor] utc: " + apiTimeInfo.utc);

            timeinfo.year = apiTimeInfo.year;
            CEngineLog.writeInfo("[APIResponse][TimeInfoConvertor] year: " + apiTimeInfo.year);

            // A fresh object is returned on every call, so the start and end times of one missed
            // call never share an instance.
            return timeinfo;
        }

        /// <summary>
        /// 【KX-HDV70】 [En] GetCAServerLicenseInfo API response (KX-HDV70) 
        /// </summary>
        /// <param name="reqID"></param>
        /// <param name="reqResult"></param>
        /// <param name="clsAbsReply"></param>
        public void GetCAServerLicenseInfo_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {
            // License info get response. enhancedFeatureAvailable is set only when a reply is
            // present, and otherwise keeps the default of the result type.
            CDataStrucServerInfor.GetCAServerLicenseInfo result = new CDataStrucServerInfor.GetCAServerLicenseInfo();
            result.reqResult = reqResult;
            result.ascId = CRequestIdController.GetServerType(reqID);

            // reqId is carried to the client with the license flag.
            result.reqId = reqID;

            CEngineLog.writeInfo("[APIResponse][GetCAServerLicenseInfo_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][GetCAServerLicenseInfo_CallBack] reqResult: " + reqResult);

            if (clsAbsReply != null)
            {
                // Cast to GetCAServerLicenseInfoListResult. Any other reply type throws here.
                bool isAvailability = ((GetCAServerLicenseInfoListResult)clsAbsReply).enhancedFeatureAvailable;
                CEngineLog.writeInfo("[APIResponse][GetCAServerLicenseInfo_CallBack] enhancedFeatureAvailable: " + isAvailability);

                result.enhancedFeatureAvailable = isAvailability;
            }
            // Release happens only on RequestFail or LinkResult.
            if (reqResult == CDataStrucMain.RequestCommonResult.RequestFail || reqResult == CDataStrucMain.RequestCommonResult.LinkResult)
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }

            CClientEngineClientIF.m_GetCAServerLicenseInfoReturn(result);
        }

        public void GetNetworkServerID_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractResult clsAbsReply)
        {
            // Server ID response. The reply parameter is typed as a result rather than a reply,
            // and it is cast to the KXCstaAPI GetCAServerIDResult to read uniqueCAServerID.
            CDataStrucServerInfor.GetCAServerIDResult result = new ClientEngine.DataStructure.CDataStrucServerInfor.GetCAServerIDResult();
            result.reqResult = reqResult;
            result.ascId = CRequestIdController.GetServerType(reqID);

            result.reqId = reqID;

            CEngineLog.writeInfo("[APIResponse][GetNetworkServerID] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][GetNetworkServerID] reqResult: " + reqResult);

            if (clsAbsReply != null)
            {
                // Any reply type other than GetCAServerIDResult throws InvalidCastException at
                // this cast.
                KXCstaAPI.GetCAServerIDResult recvResult = (KXCstaAPI.GetCAServerIDResult)clsAbsReply;
                result.uniqueCAServerID = recvResult.uniqueCAServerID;
                CEngineLog.writeInfo("[APIResponse][GetNetworkServerID] reqResult: " + result.uniqueCAServerID);
            }
            // Conditional release, and then the result goes out through
            // m_GetGenericNetworkServerID.
            if (reqResult == CDataStrucMain.RequestCommonResult.RequestFail || reqResult == CDataStrucMain.RequestCommonResult.LinkResult)
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }
            CClientEngineClientIF.m_GetGenericNetworkServerID(result);
        }

        public void GetCAServerVersion_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractResult clsAbsReply)
        {
            // Server version response. It copies the version when a reply is present, always
            // releases the ID, and shields the delegate call with a try/catch.
            CDataStrucServerInfor.GetCAServerVersion result = new CDataStrucServerInfor.GetCAServerVersion();
            result.reqResult = reqResult;
            result.ascId = CRequestIdController.GetServerType(reqID);

            result.reqId = reqID;

            CEngineLog.writeInfo("[APIResponse][GetCAServerVersion] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][GetCAServerVersion] reqResult: " + reqResult);

            if (clsAbsReply != null)
            {
                // Cast to GetCAServerVersionResult, which supplies CAServerVersion.
                GetCAServerVersionResult recvResult = (GetCAServerVersionResult)clsAbsReply;
                result.CAServerVersion = recvResult.CAServerVersion;
                CEngineLog.writeInfo("[APIResponse][GetCAServerVersion] reqResult: " + result.CAServerVersion);
            }
            // Released for every outcome, unlike the conditional rule used by the other get
            // callbacks that carry a reply.
            CRequestIdController.RemoveFunctionID(reqID);


            // This is the only callback in the class that guards its delegate call. Any exception
            // from the client handler is written to CErrorLog and does not propagate to the caller
            // of this callback.
            try
            {
                CClientEngineClientIF.m_GetGenericServerVersion(result);
            }
            catch (Exception e)
            {
                CErrorLog.writeError("[CCallBackServerInfor][GetCAServerVersion_CallBack]" + e.ToString());
            }
        }
    }
}
