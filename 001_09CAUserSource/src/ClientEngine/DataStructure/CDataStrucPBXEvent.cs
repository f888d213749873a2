/*
 * Holds the data classes for PBX events that the client engine receives, along with the code that
 * decodes packed status bytes into per-extension records. SetPBXType fills the static segment base
 * device numbers in SegmentInformation, and the range lookups in DeviceLineStatusEvent and
 * AllAgentLoginStatusEvent read those bases, so it needs to run before decoding; until it runs,
 * those bases are zero. DeviceLineStatusEvent splits each byte into four 2-bit line codes. It
 * compares them with the bytes it last kept for the same ASCID and segment in a static map, and
 * appends a LineStatusEventMember for each changed code whose device number maps to an extension.
 * AllAgentLoginStatusEvent decodes the same 2-bit layout into a table of agent states keyed by
 * extension number. Both translate device numbers to extensions through
 * PBXExtensionNumberCollector.
 */
#region 使用する名前空間
using System;
using System.Collections.Generic;
using System.Collections;

using LoggerIF;
#endregion

namespace ClientEngine.DataStructure
{
    /// <summary>
    /// Outer container for the event payload types. Its only logic is the static segment setup, the
    /// line-status diffing and the agent-state decoding below.
    /// </summary>
    public class CDataStrucPBXEvent
    {
        /// <summary>
        /// PBXタイプ設定
        /// </summary>
        public static void SetPBXType(CDataStrucMain.PBXType pbxtype)
        {
            // Only the first call fills the base device numbers, because SegmentInformation guards
            // that step with setType. Later calls update only the stored PBX type.
            SegmentInformation.SetPBXType(pbxtype);
        }

        /// <summary>
        /// デバイス番号範囲
        /// </summary>
        private struct DeviceNumberRange
        {
            /// <summary>
            /// Inclusive bounds of the device numbers one segment covers. For example, min
            /// 0x01110000 gives max 0x011102FF when the segment spans 768 numbers.
            /// </summary>
            public int min;
            public int max;
        }

        /// <summary>
        /// システムデータ変更イベント
        /// </summary>
        public class SystemDataChangedEvent
        {
            //SFT-5557 2023/11/08 modify

            public CDataStrucMain.SystemDataChangedType changedType;	//データ変更タイプ
            /// <summary>
            /// deviceNumber and dialingNumber identify the device the change is about, and ascId
            /// identifies the server connection that reported it.
            /// </summary>
            public CDataStrucMain.DeviceDatatype deviceData;			//デバイスデータ
            public int deviceNumber;									//デバイス番号
            public string dialingNumber;								//ダイヤル番号
            public CDataStrucMain.SystemDataType systemData;			//システムデータタイプ
            public int ascId;                                           //ASCID
        }

        /// <summary>
        /// ライン状態イベント内部メンバ
        /// </summary>
        public class LineStatusEventMember
        {
            /// <summary>
            /// extNumber is the string form of the collector entry for deviceID. deviceID is the
            /// device number worked out from the segment base and the code's bit position.
            /// </summary>
            public string extNumber;    //内線番号
            public int deviceID;        //デバイスID
            public CDataStrucMain.LineStatus lineStatusInfo;    //ライン状態
        }

        #region DeviceLineStatusEvent 用
        /// <summary>
        /// SegmentInformationクラス
        /// </summary>
        public class SegmentInformation
        {
            /// <summary>
            /// One-time guard for SetPBXType. While it is true, the deviceID_wired fields keep the
            /// values chosen on the first call, whatever PBX type is passed later.
            /// </summary>
            public static bool setType = false;

            //デバイス番号初期値
            public const int INITDEVICENUMBER_Wired = 0x01110000;     // デバイス番号(有線初期値) 0x0111,0000
            /// <summary>
            /// Bases within each family are 0x300 (768) apart, which equals SEGMENT_Total_Size, so
            /// each segment's range ends just below the next base. For example, Wired2 covers
            /// 0x01110300 through 0x011105FF.
            /// </summary>
            public const int INITDEVICENUMBER_Wired2 = 0x01110300;    // デバイス番号(有線初期値2) 0x0111,0300
            public const int INITDEVICENUMBER_Wired3 = 0x01110600;    // デバイス番号(有線初期値3) 0x0111,0600
            public const int INITDEVICENUMBER_Wired4 = 0x01110900;    // デバイス番号(有線初期値4) 0x0111,0900
            public const int INITDEVICENUMBER_Wired5 = 0x01110C00;    // デバイス番号(有線初期値5) 0x0111,0C00
            public const int INITDEVICENUMBER_Wired6 = 0x01110F00;    // デバイス番号(有線初期値6) 0x0111,0F00
            public const int INITDEVICENUMBER_Wired7 = 0x01111200;    // デバイス番号(有線初期値7) 0x0111,1200
            public const int INITDEVICENUMBER_Wired8 = 0x01111500;    // デバイス番号(有線初期値8) 0x0111,1500
            public const int INITDEVICENUMBER_Wired9 = 0x01111800;    // デバイス番号(有線初期値9) 0x0111,1800
            /// <summary>
            /// Wireless has one base. The External bases start at offset 0x0001 instead of 0x0000,
            /// and External2 lies 0x300 above External.
            /// </summary>
            public const int INITDEVICENUMBER_Wireless = 0x01210000;  // デバイス番号(無線) 0x0121,0000
            public const int INITDEVICENUMBER_External = 0x01310001;  // デバイス番号(本局) 0x0131,0001
            public const int INITDEVICENUMBER_External2 = 0x01310301; // デバイス番号(本局2) 0x0131,0301
            public const int INITDEVICENUMBER_User1 = 0x01160000;     // デバイス番号(ユーザ1) 0x0116,0000
            public const int INITDEVICENUMBER_User2 = 0x01160300;     // デバイス番号(ユーザ2) 0x0116,0300
            public const int INITDEVICENUMBER_User3 = 0x01160600;     // デバイス番号(ユーザ3) 0x0116,0600
            public const int INITDEVICENUMBER_User4 = 0x01160900;     // デバイス番号(ユーザ4) 0x0116,0900
            public const int INITDEVICENUMBER_User5 = 0x01160C00;     // デバイス番号(ユーザ5) 0x0116,0C00
            public const int INITDEVICENUMBER_User6 = 0x01160F00;     // デバイス番号(ユーザ6) 0x0116,0F00
            public const int INITDEVICENUMBER_User7 = 0x01161200;     // デバイス番号(ユーザ7) 0x0116,1200
            public const int INITDEVICENUMBER_User8 = 0x01161500;     // デバイス番号(ユーザ8) 0x0116,1500
            public const int INITDEVICENUMBER_VM1 = 0x01120000;       // デバイス番号(VM1) 0x0112,0000
            public const int INITDEVICENUMBER_VM2 = 0x01120300;       // デバイス番号(VM2) 0x0112,0300
            public const int INITDEVICENUMBER_VM3 = 0x01120600;       // デバイス番号(VM3) 0x0112,0600
            public const int INITDEVICENUMBER_VM4 = 0x01120900;       // デバイス番号(VM4) 0x0112,0900
            public const int INITDEVICENUMBER_VM5 = 0x01120C00;       // デバイス番号(VM5) 0x0112,0C00
            public const int INITDEVICENUMBER_VM6 = 0x01120F00;       // デバイス番号(VM6) 0x0112,0F00
            public const int INITDEVICENUMBER_VM7 = 0x01121200;       // デバイス番号(VM7) 0x0112,1200
            public const int INITDEVICENUMBER_VM8 = 0x01121500;       // デバイス番号(VM8) 0x0112,1500
            public const int INITDEVICENUMBER_VM9 = 0x01121800;       // デバイス番号(VM9) 0x0112,1800
            /// <summary>
            /// Number of device numbers in one segment. At four 2-bit codes per byte, a full
            /// segment needs 768 / 4 = 192 bytes.
            /// </summary>
            public const int SEGMENT_Total_Size = 768;
            /// <summary>
            /// Base device numbers for the Wired1 to Wired9 segments, taken from either the VM or
            /// the Wired constant family depending on the PBX type. They stay 0 until SetPBXType
            /// has run once.
            /// </summary>
            public static int deviceID_wired1;
            public static int deviceID_wired2;
            public static int deviceID_wired3;
            public static int deviceID_wired4;
            public static int deviceID_wired5;
            public static int deviceID_wired6;
            public static int deviceID_wired7;
            public static int deviceID_wired8;
            public static int deviceID_wired9;

            /// <summary>
            /// Overwritten on every SetPBXType call, even after the base numbers have been fixed.
            /// </summary>
            public static CDataStrucMain.PBXType PBX_Type;

            /// <summary>
            /// Stores the PBX type and, on the first call only, picks which constant family feeds
            /// the nine wired segment bases.
            /// </summary>
            public static void SetPBXType(CDataStrucMain.PBXType pbxtype)
            {
                PBX_Type = pbxtype;

                if (setType == false)
                {
                    // For the NSX6000, NSX1000, NSX2000 and NSV6000 types, the Wired1 to Wired9
                    // segments start at the VM bases (0x0112xxxx) instead of the wired bases
                    // (0x0111xxxx).
                    switch (PBX_Type)
                    {
                        case CDataStrucMain.PBXType.NSX6000:
                        case CDataStrucMain.PBXType.NSX1000:
                        case CDataStrucMain.PBXType.NSX2000:
                        case CDataStrucMain.PBXType.NSV6000:
                            deviceID_wired1 = INITDEVICENUMBER_VM1;
                            deviceID_wired2 = INITDEVICENUMBER_VM2;
                            deviceID_wired3 = INITDEVICENUMBER_VM3;
                            deviceID_wired4 = INITDEVICENUMBER_VM4;
                            deviceID_wired5 = INITDEVICENUMBER_VM5;
                            deviceID_wired6 = INITDEVICENUMBER_VM6;
                            deviceID_wired7 = INITDEVICENUMBER_VM7;
                            deviceID_wired8 = INITDEVICENUMBER_VM8;
                            deviceID_wired9 = INITDEVICENUMBER_VM9;
                            break;

                        // NSV150 and every type not listed above fall through to the wired family
                        // starting at 0x01110000.
                        case CDataStrucMain.PBXType.NSV150:
                        default:
                            deviceID_wired1 = INITDEVICENUMBER_Wired;
                            deviceID_wired2 = INITDEVICENUMBER_Wired2;
                            deviceID_wired3 = INITDEVICENUMBER_Wired3;
                            deviceID_wired4 = INITDEVICENUMBER_Wired4;
                            deviceID_wired5 = INITDEVICENUMBER_Wired5;
                            deviceID_wired6 = INITDEVICENUMBER_Wired6;
                            deviceID_wired7 = INITDEVICENUMBER_Wired7;
                            deviceID_wired8 = INITDEVICENUMBER_Wired8;
                            deviceID_wired9 = INITDEVICENUMBER_Wired9;
                            break;
                    }
                    // Set only after the bases are assigned, so calls that follow skip the switch.
                    setType = true;
                }

            }


        }

        #endregion

        /// <summary>
        /// デバイスライン状態イベント
        /// </summary>
        public class DeviceLineStatusEvent
        {
            /// <summary>
            /// Device code j (0 to 3) of a byte sits in bits 2j and 2j+1. These masks select
            /// positions 0 to 3, and the shifts move the selected bits down to the low end.
            /// </summary>
            private const int SEGMENTONEMASK = 0x03;       // 0000 0011
            private const int SEGMENTTWOMASK = 0x0C;       // 0000 1100
            private const int SEGMENTTHREEMASK = 0x30;     // 0011 0000
            private const int SEGMENTFOURMASK = 0xC0;      // 1100 0000
            private const int SEGMENTTWOSHIFT = 2;
            private const int SEGMENTTHREESHIFT = 4;
            private const int SEGMENTFOURSHIFT = 6;

            /// <summary>
            /// Number of 2-bit codes, and therefore device numbers, in one byte of line data.
            /// </summary>
            private const int SEGMENTSIZE = 4;


            /// <summary>
            /// SetLineStatusResult appends to this list and never clears it, so an instance used
            /// for several calls collects records from all of them.
            /// </summary>
            public List<CDataStrucPBXEvent.LineStatusEventMember> listLineStatusEvent = new List<LineStatusEventMember>();
            /// <summary>
            /// Both of these are overwritten at the start of every SetLineStatusResult call with
            /// the segment and ASCID being decoded.
            /// </summary>
            public CDataStrucMain.SegmentType lineStatusSegment;
            public int lineStatusAscId;                 //ASCID

            /// <summary>
            /// ライン状態配列設定
            /// </summary>
            /// <param name="segType"></param>
            /// <param name="lineInfor"></param>
            /// <param name="ascId"></param>
            public void SetLineStatusResult(CDataStrucMain.SegmentType segType, byte[] lineInfor, int ascId)//list<ベース内線番号、ライン状態(CLineStatusInformation)> リスト.
            {
                // Decodes one segment of line data. Device numbers run from the segment minimum
                // upward, four per byte, low bits first. Only codes that differ from the stored
                // copy for this ASCID and segment are reported. Any exception ends the method
                // through the catch below, and the records appended before it stay in the list.
                try
                {
                    // Device number of the code being examined. It advances by one per code and by
                    // four when a whole byte is skipped.
                    int iDeviceNumber = 0;
                    int iLineCode = 0;
                    // True when no earlier data existed for this ASCID and segment. It forces
                    // every mapped device in the segment to be reported.
                    bool bSaveChanged = false;
                    // Goes false once the device number passes devRange.max. This stops the outer
                    // loop even if lineInfor holds more bytes than the segment covers.
                    bool bInDeviceRange = true;
                    lineStatusSegment = segType;
                    lineStatusAscId = ascId;                    //ASCID格納

                    // For a full segment the range spans 768 device numbers, so at most 192 bytes
                    // are decoded. The default case spans 640 numbers, or 160 bytes.
                    DeviceNumberRange devRange = GetMaxDeviceNumber(segType);
                    int wInitDeviceNumber = GetInitDeviceNumber(segType);

                    LineStatusEventMember LineEventMemberData;

                    // The previous-state map is static and keyed first by ASCID and then by
                    // segment. It is shared by every DeviceLineStatusEvent instance. The first
                    // time a pair is seen, the incoming array itself becomes the stored copy, so
                    // the old and new codes compare equal, and only bSaveChanged causes reporting.
                    if (!_prevDeviceLineStatusMap.ContainsKey(ascId))
                    {//ASCIDのKeyがない時、値を含む新しいKeyを追加する
                        bSaveChanged = true;
                        Dictionary<CDataStrucMain.SegmentType, byte[]> newAscIdDictionary = new Dictionary<CDataStrucMain.SegmentType, byte[]>();
                        newAscIdDictionary.Add(segType, lineInfor);
                        _prevDeviceLineStatusMap.Add(ascId, newAscIdDictionary);
                    }
                    else if (!_prevDeviceLineStatusMap[ascId].ContainsKey(segType))
                    {
                        //ASCIDのKeyがある時,セグメントがない時,LineInforをインストールする
                        bSaveChanged = true;
                        // Same first-seen handling as above, for an ASCID that is already known
                        // but is receiving this segment for the first time.
                        _prevDeviceLineStatusMap[ascId].Add(segType, lineInfor);
                    }

                    // Decoding starts at the segment minimum. For example, byte 5, code 2 of a
                    // segment starting at 0x01120300 is device 0x01120300 + 5*4 + 2 = 0x01120316.
                    iDeviceNumber = devRange.min;

                    // Each pass handles one byte. The device-range flag is checked first, so once
                    // the range is exceeded, no further bytes are read.
                    for (int i = 0; bInDeviceRange && i < lineInfor.Length; i++)
                    {
                        byte LineData = lineInfor[i];
                        // Both bytes are promoted to int before the XOR, so a result above 0 means
                        // at least one bit changed. If the stored array is null, the byte counts
                        // as unchanged and its four devices are skipped. Index i must also exist
                        // in the stored array; otherwise the access throws and the catch logs it.
                        if (bSaveChanged || (_prevDeviceLineStatusMap[ascId][segType] != null && ((LineData ^ _prevDeviceLineStatusMap[ascId][segType][i]) > 0)))
                        {//bSaveChangedがfalseになる、つまり、前の値があるとき、_prevDeviceLineStatusMap[ascId][segType]がnullでないとき、Lineの値が前の値を異なる時
                            // Walks the four codes of a changed byte. The mask moves through 0x03,
                            // 0x0C, 0x30 and 0xC0, and the loop ends after 0xC0 is shifted to
                            // 0x300.
                            for (int j = 0, tempMask = SEGMENTONEMASK; j < SEGMENTSIZE && tempMask <= SEGMENTFOURMASK; j++)
                            {
                                // Worked example: the stored byte is 0x1B (codes 3, 2, 1, 0 for j
                                // = 0 to 3) and the new byte is 0x5B. The XOR is 0x40, so only j =
                                // 3 changes, from 0 to 1, and only device min + 4i + 3 is
                                // reported.
                                iLineCode = (LineData & tempMask) >> (2 * j);/// iMaskによってLienDataの二進数文字列の下から二位を取り出す、
                                // Uses the same mask and shift on the stored byte, so the two
                                // codes can be compared position by position.
                                int iPrevLineCode = (_prevDeviceLineStatusMap[ascId][segType][i] & tempMask) >> (2 * j);

                                // A device produces a record only when the extension collector for
                                // this ASCID returns a non-null entry for its number. Unmapped
                                // numbers are skipped, but they still advance the device counter.
                                if (ClientEngine.Controller.PBXExtensionNumberCollector.GetInstance.GetExtensionCollector(ascId)[iDeviceNumber] != null)
                                {
                                    // Inside a changed byte, only the codes that actually differ
                                    // are reported. On a first-seen segment, every mapped code is
                                    // reported.
                                    if (bSaveChanged || iLineCode != iPrevLineCode)
                                    {//数値が異なる時どきだけ
                                        LineEventMemberData = new LineStatusEventMember();
                                        LineEventMemberData.extNumber = ClientEngine.Controller.PBXExtensionNumberCollector.GetInstance.GetExtensionCollector(ascId)[iDeviceNumber].ToString();
                                        LineEventMemberData.deviceID = iDeviceNumber;
                                        // GetLineStatus gives the same value as iLineCode for this
                                        // position. The value is cast straight to the LineStatus
                                        // enum.
                                        LineEventMemberData.lineStatusInfo = (CDataStrucMain.LineStatus)GetLineStatus(LineData, j);
                                        listLineStatusEvent.Add(LineEventMemberData);
                                    }
                                }

                                // Shifting left by 2 moves the mask to the next pair of bits,
                                // which belongs to the next device number.
                                tempMask <<= 2;//iMask値を4倍拡大し、次のデバイス番号のLine情報を抜き出す
                                iDeviceNumber++;//次のデバイス番号

                                // Ends both loops as soon as the range maximum is passed. The
                                // current byte is still written to the stored copy below.
                                if (iDeviceNumber > devRange.max)// maxデバイス番号を越えたら処理終了へ
                                {
                                    bInDeviceRange = false;
                                    break;
                                }

                            }
                            //最後データをセット
                            _prevDeviceLineStatusMap[ascId][segType][i] = LineData;
                        }
                        else
                        {
                            // 次のデバイス番号へ移動
                            // 1Byte分 4つ
                            iDeviceNumber += SEGMENTSIZE;

                            // An unchanged byte skips its four device numbers at once. For a
                            // 768-number segment, this check turns false after byte 191.
                            if (iDeviceNumber > devRange.max)// maxデバイス番号を越えたら処理終了へ
                            {
                                bInDeviceRange = false;
                            }
                        }
                    }
                }
                catch (System.Exception exception)
                {
                    // Errors are only logged, with the exception message. The caller gets no other
                    // sign of failure and keeps any partial results in listLineStatusEvent.
                    CErrorLog.writeError(string.Format("[CDataStrucPBXEvent - SetLineStatusResult] {0}", exception.Message));
                }
            }

            /// <summary>
            /// Clearing the shared map makes the next SetLineStatusResult call for every ASCID and
            /// segment report all mapped devices again. This affects all instances, because the map
            /// is static.
            /// </summary>
            public void RemoveAllDataOfPrevDeviceLineStatusMap()
            {
                if (_prevDeviceLineStatusMap != null)
                {
                    _prevDeviceLineStatusMap.Clear();
                }
            }

            /// <summary>
            /// Removes the stored state of one ASCID only, so its next update is reported in full.
            /// An unknown ASCID is ignored.
            /// </summary>
            public void RemoveDataOfPrevDeviceLineStatusMap(int ascId)
            {
                if (_prevDeviceLineStatusMap != null && _prevDeviceLineStatusMap.ContainsKey(ascId))
                {
                    _prevDeviceLineStatusMap.Remove(ascId);
                }
            }

            //Line状態情報
            static Dictionary<int, Dictionary<CDataStrucMain.SegmentType, byte[]>> _prevDeviceLineStatusMap = new Dictionary<int, Dictionary<CDataStrucMain.SegmentType, byte[]>>();
            #region Wireless、User


            /// <summary>
            /// デバイス番号範囲取得
            /// </summary>
            /// <param name="segType"></param>
            /// <returns></returns>
            private DeviceNumberRange GetMaxDeviceNumber(CDataStrucMain.SegmentType segType)
            {
                // Picks the segment minimum from either the PBX-dependent wired bases or the fixed
                // constants. The maximum is then set 767 above it.
                DeviceNumberRange segRange = new DeviceNumberRange();

                switch (segType)
                {
                    case CDataStrucMain.SegmentType.Wired1:
                        segRange.min = SegmentInformation.deviceID_wired1;
                        break;
                    case CDataStrucMain.SegmentType.Wired2:
                        segRange.min = SegmentInformation.deviceID_wired2;
                        break;
                    case CDataStrucMain.SegmentType.Wireless:
                        segRange.min = SegmentInformation.INITDEVICENUMBER_Wireless;
                        break;
                    case CDataStrucMain.SegmentType.Wired3:
                        segRange.min = SegmentInformation.deviceID_wired3;
                        break;
                    case CDataStrucMain.SegmentType.Wired4:
                        segRange.min = SegmentInformation.deviceID_wired4;
                        break;
                    case CDataStrucMain.SegmentType.Wired5:
                        segRange.min = SegmentInformation.deviceID_wired5;
                        break;
                    case CDataStrucMain.SegmentType.Wired6:
                        segRange.min = SegmentInformation.deviceID_wired6;
                        break;
                    case CDataStrucMain.SegmentType.Wired7:
                        segRange.min = SegmentInformation.deviceID_wired7;
                        break;
                    case CDataStrucMain.SegmentType.Wired8:
                        segRange.min = SegmentInformation.deviceID_wired8;
                        break;
                    case CDataStrucMain.SegmentType.Wired9:
                        segRange.min = SegmentInformation.deviceID_wired9;
                        break;
                    case CDataStrucMain.SegmentType.External:
                        segRange.min = SegmentInformation.INITDEVICENUMBER_External;
                        break;
                    case CDataStrucMain.SegmentType.External2:
                        segRange.min = SegmentInformation.INITDEVICENUMBER_External2;
                        break;
                    case CDataStrucMain.SegmentType.User1:
                        segRange.min = SegmentInformation.INITDEVICENUMBER_User1;
                        break;
                    case CDataStrucMain.SegmentType.User2:
                        segRange.min = SegmentInformation.INITDEVICENUMBER_User2;
                        break;
                    case CDataStrucMain.SegmentType.User3:
                        segRange.min = SegmentInformation.INITDEVICENUMBER_User3;
                        break;
                    case CDataStrucMain.SegmentType.User4:
                        segRange.min = SegmentInformation.INITDEVICENUMBER_User4;
                        break;
                    case CDataStrucMain.SegmentType.User5:
                        segRange.min = SegmentInformation.INITDEVICENUMBER_User5;
                        break;
                    case CDataStrucMain.SegmentType.User6:
                        segRange.min = SegmentInformation.INITDEVICENUMBER_User6;
                        break;
                    case CDataStrucMain.SegmentType.User7:
                        segRange.min = SegmentInformation.INITDEVICENUMBER_User7;
                        break;
                    case CDataStrucMain.SegmentType.User8:
                        segRange.min = SegmentInformation.INITDEVICENUMBER_User8;
                        break;
                    default:
                        // Segment types not listed above get a fixed range of External to External
                        // + 639, i.e. 640 device numbers, and return early, so the 768-number rule
                        // below does not apply to them.
                        segRange.max = SegmentInformation.INITDEVICENUMBER_External + 640 - 1;
                        segRange.min = SegmentInformation.INITDEVICENUMBER_External;
                        return segRange;

                }

                // Inclusive maximum. For example, User1 at 0x01160000 gives 0x011602FF, one below
                // the User2 base.
                segRange.max = segRange.min + SegmentInformation.SEGMENT_Total_Size - 1;

                return segRange;

            }

            /// <summary>
            /// デバイス番号初期値取得
            /// </summary>
            /// <param name="segType"></param>
            /// <returns></returns>
            private int GetInitDeviceNumber(CDataStrucMain.SegmentType segType)
            {
                // Returns the same start number that GetMaxDeviceNumber uses as its minimum for
                // each segment type, including External for the default case.
                int initDeviceNumber = 0;
                switch (segType)
                {
                    case CDataStrucMain.SegmentType.Wired1:
                        initDeviceNumber = SegmentInformation.deviceID_wired1;
                        break;
                    case CDataStrucMain.SegmentType.Wired2:
                        initDeviceNumber = SegmentInformation.deviceID_wired2;
                        break;
                    case CDataStrucMain.SegmentType.Wireless:
                        initDeviceNumber = SegmentInformation.INITDEVICENUMBER_Wireless;
                        break;
                    case CDataStrucMain.SegmentType.Wired3:
                        initDeviceNumber = SegmentInformation.deviceID_wired3;
                        break;
                    case CDataStrucMain.SegmentType.Wired4:
                        initDeviceNumber = SegmentInformation.deviceID_wired4;
                        break;
                    case CDataStrucMain.SegmentType.Wired5:
                        initDeviceNumber = SegmentInformation.deviceID_wired5;
                        break;
                    case CDataStrucMain.SegmentType.Wired6:
                        initDeviceNumber = SegmentInformation.deviceID_wired6;
                        break;
                    case CDataStrucMain.SegmentType.Wired7:
                        initDeviceNumber = SegmentInformation.deviceID_wired7;
                        break;
                    case CDataStrucMain.SegmentType.Wired8:
                        initDeviceNumber = SegmentInformation.deviceID_wired8;
                        break;
                    case CDataStrucMain.SegmentType.Wired9:
                        initDeviceNumber = SegmentInformation.deviceID_wired9;
                        break;
                    case CDataStrucMain.SegmentType.External:
                        initDeviceNumber = SegmentInformation.INITDEVICENUMBER_External;
                        break;
                    case CDataStrucMain.SegmentType.External2:
                        initDeviceNumber = SegmentInformation.INITDEVICENUMBER_External2;
                        break;
                    case CDataStrucMain.SegmentType.User1:
                        initDeviceNumber = SegmentInformation.INITDEVICENUMBER_User1;
                        break;
                    case CDataStrucMain.SegmentType.User2:
                        initDeviceNumber = SegmentInformation.INITDEVICENUMBER_User2;
                        break;
                    case CDataStrucMain.SegmentType.User3:
                        initDeviceNumber = SegmentInformation.INITDEVICENUMBER_User3;
                        break;
                    case CDataStrucMain.SegmentType.User4:
                        initDeviceNumber = SegmentInformation.INITDEVICENUMBER_User4;
                        break;
                    case CDataStrucMain.SegmentType.User5:
                        initDeviceNumber = SegmentInformation.INITDEVICENUMBER_User5;
                        break;
                    case CDataStrucMain.SegmentType.User6:
                        initDeviceNumber = SegmentInformation.INITDEVICENUMBER_User6;
                        break;
                    case CDataStrucMain.SegmentType.User7:
                        initDeviceNumber = SegmentInformation.INITDEVICENUMBER_User7;
                        break;
                    case CDataStrucMain.SegmentType.User8:
                        initDeviceNumber = SegmentInformation.INITDEVICENUMBER_User8;
                        break;
                    default:
                        initDeviceNumber = SegmentInformation.INITDEVICENUMBER_External;
                        break;
                }

                return initDeviceNumber;

            }

            /// <summary>
            /// 1バイト情報からのライン状態抽出
            /// </summary>
            /// <param name="byteLineInfor">1バイト情報</param>
            /// <param name="iPosition">抽出位置（0…もっとも右,3…もっとも左）</param>
            /// <returns></returns>
            private int GetLineStatus(byte byteLineInfor, int iPosition)
            {
                // Extracts the 2-bit code at position iPosition (0 is the lowest pair of bits). A
                // position outside 0 to 3 matches no case and returns 0.
                int iResult = 0;

                switch (iPosition)
                {
                    case 0: //最下位ビットから2ビット
                        iResult = byteLineInfor & SEGMENTONEMASK;
                        break;

                    case 1:
                        iResult = byteLineInfor & SEGMENTTWOMASK;
                        iResult = iResult >> SEGMENTTWOSHIFT;
                        break;
                    case 2:
                        iResult = byteLineInfor & SEGMENTTHREEMASK;
                        iResult = iResult >> SEGMENTTHREESHIFT;
                        break;
                    case 3:
                        iResult = byteLineInfor & SEGMENTFOURMASK;
                        iResult = iResult >> SEGMENTFOURSHIFT;
                        break;
                }

                return iResult;
            }



            #endregion
        }

        /// <summary>
        /// メッセージ待機イベント
        /// </summary>
        public class MessageWaitingEvent
        {
            /// <summary>
            /// Plain payload. The flag tells whether message waiting is on, and the two strings
            /// identify the waiting extension and the number that caused it.
            /// </summary>
            public bool messageWaitingOnFlg;            //メッセージ待機フラグ　true/false
            public string deviceForMessageCallNo;       //待機している内線番号
            public string targetCallNo;                 //待機の原因となった着信番号
        }
        /// <summary>
        /// 折返し電話予約イベント
        /// </summary>
        public class CallBackMessageEvent
        {
            public bool callBackSetFlg;                 //折返し電話予約有無通知フラグ　0:セット 1:解除
            public string targetCallNo;                 //予約対象内線番号
            public string originatingCallNo;            //予約用内線番号
            /// <summary>
            /// The ASCID lets the receiver tell which server connection sent the callback
            /// reservation.
            /// </summary>
            public int ascId;                           //PBXから送信された ASCID
        }

        /// <summary>
        /// 不在メッセージイベント
        /// </summary>
        public class AbsentMessageEvent
        {
            public int ascId;                           //PBXから送信された ASCID
            public string ExtensionNumber;              //内線番号
            public string AbsentMessage;                //不在メッセージ
            /// <summary>
            /// UMPresenceNo is the registration number of the absent message. The text itself is in
            /// AbsentMessage.
            /// </summary>
            public int UMPresenceNo;                    //不在メッセージ登録番号
        }

        /// <summary>
        /// コール情報イベント（Queued,RouteRequest内）
        /// </summary>
        public class CallInformationEvent
        {
            public string connectionCallID;             //対象コールID
            public string connectionDiallingNumber;     //対象ダイヤル番号
            /// <summary>
            /// The connection fields describe the call's target, the device fields the monitored
            /// device, and the calling and originator fields the caller. The numeric device numbers
            /// sit next to their dial-number strings.
            /// </summary>
            public int connectionDeviceNumber;          //対象デバイス番号
            public string deviceDiallingNumber;         //デバイスダイヤル番号
            public int deviceDeviceNumber;              //デバイス番号
            public string callingDiallingNumber;        //発信者ダイアル番号
            public int callingDeviceNumber;             //発信装置番号
            public string originatorCallingDevice;      //発信者デバイス番号 
            public string originatorCallingNumber;      //発信者番号
            public string originatorCallingName;        //発信者名
            public int featureNumber;                   //サービス機能番号
            public int ascId;                           //ASCID
        }

        /// <summary>
        /// ローカルアラームイベント
        /// </summary>
        public class LocalAlarmEvent
        {
            public string message; // メッセージ
        }

        /// <summary>
        /// 呼出モードイベント
        /// </summary>
        public class RingStatusEvent
        {
            public string callID;    // コールID
            public string devCallNo; // 対象内線番号
            /// <summary>
            /// Filled through setRingMode, which guards the range of incoming values.
            /// </summary>
            public CDataStrucMain.RingMode ringMode;

            /// <summary>
            /// Write-only setter. The values 0 and 1 are cast directly to RingMode, and any other
            /// value is stored as RingMode.Error.
            /// </summary>
            public int setRingMode
            {
                set
                {
                    if (value == 0 || value == 1)
                    {
                        ringMode = (CDataStrucMain.RingMode)value;
                    }
                    else
                    {
                        ringMode = CDataStrucMain.RingMode.Error;
                    }
                }
            }
        }

        /// <summary>
        /// 呼制御エージェントログインイベント
        /// </summary>
        public class AgentLoginStatusEvent
        {
            public string extensionNo; // 内線番号
            public string icdGroupDialNumber; // ICS・ICD グループ番号(ダイアル番号)
            public CDataStrucMain.AgentLoginStatus status; // ログイン状態

            /// <summary>
            /// Same pattern as setRingMode. The values 0 and 1 are cast to AgentLoginStatus, and
            /// anything else becomes AgentLoginStatus.Error.
            /// </summary>
            public int setStatus
            {
                set
                {
                    if (value == 0 || value == 1)
                    {
                        status = (CDataStrucMain.AgentLoginStatus)value;
                    }
                    else
                    {
                        status = CDataStrucMain.AgentLoginStatus.Error;
                    }
                }
            }
        }

        /// <summary>
        /// ICS・ICD グループ監視状況通知イベント
        /// </summary>
        public class ICDGroupMonitorEvent
        {
            public string icdGroupDialNumber;   // ICS・ICD グループ番号（ダイアル番号）
            public int longestWaitTime;         // 最大待ち時間
            /// <summary>
            /// waitingCalls is the number of calls waiting in the group, and longestWaitTime is the
            /// longest wait among them.
            /// </summary>
            public int waitingCalls;            // 総着信数
        }

        /// <summary>
        /// ICS・ICD グループレポート通知イベント
        /// </summary>
        public class ICDGroupReportEvent
        {
            public int averageAnswerTime;                           // 平均応答時間
            public string icdGroupDialNumber;                       // ICS・ICD グループ番号（ダイアル番号）
            /// <summary>
            /// Created up front, so measureStartTime is never null on a new instance.
            /// </summary>
            public CDataStrucMain.CATimeInfo measureStartTime = new CDataStrucMain.CATimeInfo();    // 計時開始時間
            public int totalCall;                                   // 総着信数
            public int totalLostCalls;                              // 総不通話数
            public int totalOverflow;                               // 総呼量
        }

        /// <summary>
        /// 全エージェントログイン状態通知イベント
        /// </summary>
        public class AllAgentLoginStatusEvent
        {
            /// <summary>
            /// Private copies of the wired and wireless bases. Only the wireless one is used, in
            /// GetAgentStateDeviceNumberRange. The wired segments read the PBX-dependent bases in
            /// SegmentInformation instead.
            /// </summary>
            private const int INITDEVICENUMBER_Wired = 0x01110000;      // デバイス番号(有線初期値) 0x0111,0000
            private const int INITDEVICENUMBER_Wireless = 0x01210000;   // デバイス番号(無線) 0x0121,0000
            /// <summary>
            /// Extension counts per segment. Each count divided by four gives its byte size: 768 /
            /// 4 = 192 and 584 / 4 = 146.
            /// </summary>
            private const int WIRED_Total_Ext = 768;                           // Wired回線数
            private const int WIRED1_Total_Ext = 768;                          // Wired回線数
            private const int WIRED2_Total_Ext = 584;                          // Wired回線数
            private const int WIRELESS_Total_Ext = 768;                         // Wireless回線数
            /// <summary>
            /// Bytes needed for one full segment of 2-bit agent states: 768 devices / 4 per byte =
            /// 192.
            /// </summary>
            private const int WIRED_SEGMENT_SIZE = 192 ;                        // セグメントサイズ(Wired)  →3で割る(ビット数:2bit)。3個デバイス番号を使うセグメントを、4個のdeviceが入るセグメントに代用する 。SEGMENT_Total_Size：768 	→ 768 / 4 = 	192
            private const int WIRED1_SEGMENT_SIZE = 192;                           // セグメントサイズ(Wired)  →3で割る(ビット数:2bit) 3個デバイス番号を使うセグメントを、4個のdeviceが入るセグメントに代用する 
            private const int WIRED2_SEGMENT_SIZE = 146 ;                          // セグメントサイズ(Wired)  →3で割る(ビット数:2bit) 3個デバイス番号を使うセグメントを、4個のdeviceが入るセグメントに代用する 
            private const int WIRELESS_SEGMENT_SIZE = 192;               // セグメントサイズ(Wireless)→3で割る(ビット数:2bit) SEGMENT_Total_Size：768 	→ 768 / 4 = 	192
            private const int USER_SEGMENT_SIZE = 192;                   // セグメントサイズ(User)   →3で割る(ビット数:2bit)  SEGMENT_Total_Size：768 	→ 768 / 4 = 	192

            /// <summary>
            /// Keeps the low two bits after the state byte has been shifted down to the wanted
            /// position.
            /// </summary>
            private const int SEGMENTMASK_AGENTSTATE = 0x03;    // マスク値(エージェント状態)
            /// <summary>
            /// Four agent states per byte. Dividing a device offset by this gives the byte index,
            /// and the remainder gives the position within the byte.
            /// </summary>
            private const int SEGMENTSIZE = 4;          // ワードサイズ(ワードへのアクセス後のポインタ移動量算出に使用)

            /// <summary>
            /// Maps extension number strings to boxed AgentState values. It is replaced with a new
            /// table on every SetAgentState call.
            /// </summary>
            public Hashtable htAgentState;

            /// <summary>
            /// 各エージェント状態格納処理
            /// </summary>
            public void SetAgentState(CDataStrucMain.SegmentType segment, byte[] byteState)
            {
                // Starting with a new table means the result holds only the segment passed to this
                // call.
                htAgentState = new Hashtable();
                // Segment types with no range case get 0 to 0, so only device number 0 could
                // match.
                DeviceNumberRange segRange = GetAgentStateDeviceNumberRange(segment);
                int iWordPosition = 0;
                int iAxPosition = 0;
                string extNo = "0";
                // Walks the device numbers known for the own server. Devices are taken in the
                // collector's key order, not in the order of the bytes in byteState.
                foreach (int devNo in ClientEngine.Controller.PBXExtensionNumberCollector.GetInstance.GetExtensionCollector(CDataStrucServerInfor.serverType.ownServer).Keys)
                {
                    // Skips devices outside the segment's inclusive range. byteState must hold at
                    // least (offset / 4) + 1 bytes for each device that passes this check, or the
                    // indexing below throws, and nothing in this method catches it.
                    if (devNo >= segRange.min && devNo <= segRange.max)
                    {
                        // Example: a device 10 above the segment minimum reads byte 10 / 4 = 2 at
                        // position 10 % 4 = 2, which is bits 4 and 5 of that byte.
                        iWordPosition = (devNo - segRange.min) / SEGMENTSIZE;
                        iAxPosition = (devNo - segRange.min) % SEGMENTSIZE;
                        extNo = ClientEngine.Controller.PBXExtensionNumberCollector.GetInstance.GetExtensionCollector(CDataStrucServerInfor.serverType.ownServer)[devNo].ToString();
                        // When two device numbers map to the same extension string, only the first
                        // one visited is stored. Later ones are ignored instead of overwriting it.
                        if (!htAgentState.ContainsKey(extNo))
                        {
                            // The 2-bit value is cast to AgentState and stored boxed in the
                            // Hashtable.
                            htAgentState.Add(extNo, (CDataStrucMain.AgentState)GetAgentState(iAxPosition, byteState[iWordPosition]));
                        }
                    }
                }
                return;
            }

            /// <summary>
            /// エージェント状態一覧範囲取得
            /// </summary>
            /// <param name="segment"></param>
            /// <returns></returns>
            private DeviceNumberRange GetAgentStateDeviceNumberRange(CDataStrucMain.SegmentType segment)
            {
                // Uses the same per-segment minimum as DeviceLineStatusEvent, with the maximum 767
                // above it. External segments are absent from this switch, so they fall to the
                // default case.
                DeviceNumberRange segRange = new DeviceNumberRange();
                switch (segment)
                {
                    case CDataStrucMain.SegmentType.Wired1:
                        segRange.min = SegmentInformation.deviceID_wired1;
                        break;
                    case CDataStrucMain.SegmentType.Wired2:
                        segRange.min = SegmentInformation.deviceID_wired2;
                        break;
                    case CDataStrucMain.SegmentType.Wireless:
                        segRange.min = INITDEVICENUMBER_Wireless;
                        break;
                    case CDataStrucMain.SegmentType.Wired3:
                        segRange.min = SegmentInformation.deviceID_wired3;
                        break;
                    case CDataStrucMain.SegmentType.Wired4:
                        segRange.min = SegmentInformation.deviceID_wired4;
                        break;
                    case CDataStrucMain.SegmentType.Wired5:
                        segRange.min = SegmentInformation.deviceID_wired5;
                        break;
                    case CDataStrucMain.SegmentType.Wired6:
                        segRange.min = SegmentInformation.deviceID_wired6;
                        break;
                    case CDataStrucMain.SegmentType.Wired7:
                        segRange.min = SegmentInformation.deviceID_wired7;
                        break;
                    case CDataStrucMain.SegmentType.Wired8:
                        segRange.min = SegmentInformation.deviceID_wired8;
                        break;
                    case CDataStrucMain.SegmentType.Wired9:
                        segRange.min = SegmentInformation.deviceID_wired9;
                        break;
                    case CDataStrucMain.SegmentType.User1:
                        segRange.min = SegmentInformation.INITDEVICENUMBER_User1;
                        break;
                    case CDataStrucMain.SegmentType.User2:
                        segRange.min = SegmentInformation.INITDEVICENUMBER_User2;
                        break;
                    case CDataStrucMain.SegmentType.User3:
                        segRange.min = SegmentInformation.INITDEVICENUMBER_User3;
                        break;
                    case CDataStrucMain.SegmentType.User4:
                        segRange.min = SegmentInformation.INITDEVICENUMBER_User4;
                        break;
                    case CDataStrucMain.SegmentType.User5:
                        segRange.min = SegmentInformation.INITDEVICENUMBER_User5;
                        break;
                    case CDataStrucMain.SegmentType.User6:
                        segRange.min = SegmentInformation.INITDEVICENUMBER_User6;
                        break;
                    case CDataStrucMain.SegmentType.User7:
                        segRange.min = SegmentInformation.INITDEVICENUMBER_User7;
                        break;
                    case CDataStrucMain.SegmentType.User8:
                        segRange.min = SegmentInformation.INITDEVICENUMBER_User8;
                        break;
                    // An empty 0 to 0 range marks a segment that has no agent-state layout.
                    default:
                        segRange.min = 0;
                        segRange.max = 0;
                        return segRange;
                }
               // Inclusive maximum. For example, Wireless at 0x01210000 gives 0x012102FF.
               segRange.max = segRange.min + SegmentInformation.SEGMENT_Total_Size -1;
               return segRange;
            }

            /// <summary>
            /// セグメントサイズ（Wordバイト数）取得
            /// </summary>
            /// <param name="segment"></param>
            /// <returns></returns>
            private int GetSegmentByteSize(CDataStrucMain.SegmentType segment)
            {
                // Returns the byte length of one segment of agent-state data. Wired1 to Wired8 and
                // Wireless and User1 to User8 all give 192.
                int segmentSize = 0;
                switch (segment)
                {
                    //SFT2748
                    case CDataStrucMain.SegmentType.Wired1:
                    case CDataStrucMain.SegmentType.Wired2:
                    case CDataStrucMain.SegmentType.Wired3:
                    case CDataStrucMain.SegmentType.Wired4:
                    case CDataStrucMain.SegmentType.Wired5:
                    case CDataStrucMain.SegmentType.Wired6:
                    case CDataStrucMain.SegmentType.Wired7:
                    case CDataStrucMain.SegmentType.Wired8:
                        segmentSize = WIRED_SEGMENT_SIZE;
                        break;
                    case CDataStrucMain.SegmentType.Wireless:
                        segmentSize = WIRELESS_SEGMENT_SIZE;
                        break;
                    case CDataStrucMain.SegmentType.User1:
                    case CDataStrucMain.SegmentType.User2:
                    case CDataStrucMain.SegmentType.User3:
                    case CDataStrucMain.SegmentType.User4:
                    case CDataStrucMain.SegmentType.User5:
                    case CDataStrucMain.SegmentType.User6:
                    case CDataStrucMain.SegmentType.User7:
                    case CDataStrucMain.SegmentType.User8:
                        segmentSize = USER_SEGMENT_SIZE;
                        break;
                    // Wired9, the External segments and any other type get 0.
                    default:
                        segmentSize = 0;
                        break;
                }
                return segmentSize;
            }

            /// <summary>
            /// 1バイト情報からのエージェント状態抽出
            /// </summary>
            /// <param name="iPosition">抽出位置（0…もっとも右,3…もっとも左）</param>
            /// <param name="byteAgentStateInfor">1バイト情報[受付サービスデータ扱い]</param>
            /// <returns></returns>
            private int GetAgentState(int iPosition, byte byteAgentStateInfor)
            {
                // Shifts the wanted pair to the bottom and masks it. For example, byte 0xE4
                // (binary 11 10 01 00) gives 0, 1, 2 and 3 for positions 0 to 3.
                int iResult = 0;
                iResult = byteAgentStateInfor >> (iPosition * 2);
                iResult &= SEGMENTMASK_AGENTSTATE;
                return iResult;
            }
        }

        /// <summary>
        /// 回線断イベント
        /// </summary>
        public class LANDisconnectedEvent
        {
            public CDataStrucMain.AbortType abortType; // 切断要因
            public int ascId;                           //ASCID

            /// <summary>
            /// Write-only setter. The values 0 and 1 are cast directly to AbortType, and any other
            /// value is stored as AbortType.Error.
            /// </summary>
            public int setAbortType
            {
                set
                {
                    if (value == 0 || value == 1)
                    {
                        abortType = (CDataStrucMain.AbortType)value;
                    }
                    else
                    {
                        abortType = CDataStrucMain.AbortType.Error;
                    }
                }
            }
        }

        /// <summary>
        /// 呼制御ログイン通知イベント
        /// </summary>
        public class CALoginStateEvent
        {
            /// <summary>
            /// caType holds the call-control state of extensionNo, reported for the server
            /// identified by ascId.
            /// </summary>
            public CDataStrucMain.ExtensionStatus caType; // 呼制御状態
            public string extensionNo; // 内線番号
            public int ascId;                           //ASCID
        }
        /// <summary>
        /// デバイスコールステータスイベント
        /// </summary>
        public class DeviceCallStatusEvent
        {
            public CDataStrucMain.DeviceCallStatusAction action;
            public CDataStrucMain.DeviceIDType deviceIDType;
            public int deviceNumber;
            public string dialingNumber;
            public CDataStrucMain.DeviceLineStatus lineStatus;
            public int parkArea;
            public string parkCallID;
            /// <summary>
            /// One device call status change. The action and the status type describe what
            /// happened, and the park fields identify the park area and the parked call when they
            /// apply.
            /// </summary>
            public CDataStrucMain.DeviceCallStatusType statusType;
        }

        /// <summary>
        /// コンプリート失敗イベント
        /// </summary>
        public class ServiceCompletionFailureEvent
        {
            public string connectionCallID;             //対象コールID
            public string connectionDialingNumber;      //対象ダイアル番号
            public string deviceDialingNumber;          //デバイスダイアル番号
        }

        public class DeviceCallStatusEventResult
        {
            /// <summary>
            /// Created empty with the instance, so a result with no events has an empty list rather
            /// than null.
            /// </summary>
            public List<DeviceCallStatusEvent> ListDeviceCallStatusEvent = new List<DeviceCallStatusEvent>();
        }


        public class ButtonPressEvent
        {
            /// <summary>
            /// button is the numeric button identifier and buttonLabel its text, both reported for
            /// extensionNo.
            /// </summary>
            public int button;
            public string buttonLabel;
            public string extensionNo;
        }


        /// <summary>
        /// 内線使用可能イベント
        /// </summary>
        public class BackInServiceEvent
        {
            /// <summary>
            /// deviceIDType is kept as a raw int here rather than as the DeviceIDType enum used by
            /// DeviceCallStatusEvent.
            /// </summary>
            public int deviceIDType;								//DeviceIDType		デバイスタイプ
            public int deviceNumber;								//デバイス番号
            public string dialingNumber;							//ダイヤル番号
        }

        /// <summary>
        /// 内線使用不可能イベント
        /// </summary>
        public class OutOfServiceEvent
        {
            public int deviceIDType;								//DeviceIDType		デバイスタイプ
            public int deviceNumber;								//デバイス番号
            public string dialingNumber;							//ダイヤル番号

        }

        public class DeviceServiceStatusEvent
        {
            /// <summary>
            /// Raw integer fields as received, including the cabinet, the source type and the
            /// status code, with no conversion to enums.
            /// </summary>
            public int cabinet;										//収容架
            public int deviceIDType;								//DeviceIDType		デバイスタイプ
            public int deviceNumber;								//デバイス番号
            public string dialingNumber;							//ダイヤル番号
            public int sourceType;									//ソースタイプ
            public int status;										//状態通知
        }

        public class CAServerRestartEvent
        {
            /// <summary>
            /// Identifies which server connection restarted.
            /// </summary>
            public int ascId;										//ASCID
        }

        public class CAServerPBXConnectEvent
        {
            /// <summary>
            /// Identifies which server connection has connected to the PBX.
            /// </summary>
            public int ascId;										//ASCID
        }

        /// <summary>
        /// 会議グループ状態通知イベント
        /// </summary>
        public class ConfGroupStatusEvent
        {
            /// <summary>
            /// Status is the state of the whole conference group identified by GroupNo.
            /// </summary>
            public int GroupNo;                         //グループ番号
            public CDataStrucMain.ConfGroupStatus Status;   //会議グループ状態
        }

        /// <summary>
        /// 会議グループ内フロー状態通知イベント
        /// </summary>
        public class ConfGroupFlowStatusEvent
        {
            /// <summary>
            /// One participant's flow state in a conference group, identified by extension number
            /// and call ID.
            /// </summary>
            public int groupNo;                            //組織番号
            public string deviceNumber;                 //参加者内線番号
            public string callID;                       //コールＩＤ
            public CDataStrucMain.ConfFlowStatus flowStatus;//会議グループ状態
        }

        /// <summary>
        /// API処理結果イベント
        /// </summary>
        public class APIError
        {
            /// <summary>
            /// reqID is the request type whose processing produced this error.
            /// </summary>
            public int reqID;                           //RequestIDTYPE	処理種別
        }

        public class LocationStatusEvent
        {
            /// <summary>
            /// status tells whether location information can be used for locationID.
            /// </summary>
            public int locationID;                      // LocationID
            public int status;                          // 位置情報利用可否
        }
    }
}
