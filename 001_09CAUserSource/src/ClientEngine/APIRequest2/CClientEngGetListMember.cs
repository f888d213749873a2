/*
 * Wraps the KXCstaAPILibrary list and query calls and reports only whether each request was
 * accepted. None of these methods returns the requested data. Most methods follow one pattern:
 * register a request ID with CRequestIdController, pass that ID (and usually ascId) to the
 * library, log the call through APIRequestLog, and return true when the result is
 * ErrorCode.noError. On any other code they remove the ID and return false. Methods taking a
 * funcID skip registration and use an ID the caller already holds, but still remove it on failure.
 * The parameterless and tenant-list speed dial methods instead queue fixed-size chunk requests in
 * a buffer and start that buffer's request run.
 */
using System;
using KXCstaAPI;
using ClientEngine.APIRequestDataStrucDefine;

namespace ClientEngine.APIRequest2
{
    /// <summary>
    /// Has no fields, so an instance carries no state between calls; the only state touched lives
    /// in the static controllers and the GetInstance buffers.
    /// </summary>
    class CClientEngGetListMember
    {
        /// <summary>
        /// The caller must have registered funcID already, because this method never registers one;
        /// it passes funcID as the request ID ahead of ascId. On failure it removes funcID, so a
        /// caller must not remove it again after a false result.
        /// </summary>
        public bool GetFeatureList(int ascId, int funcID)
        {
            ErrorCode res = KXCstaAPILibrary.GetFeatureList(funcID, ascId);
            // Logging comes before the result check, so accepted and refused requests both leave a
            // log line with the error code as text.
            ClientEngine.Controller.CClientEngineLogFileController.APIRequestLog("GetFeatureList", funcID.ToString(), res.ToString());
            if (res == ErrorCode.noError) return true;
            // Without this removal, the controller would keep an ID for a request the library
            // never took.
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(funcID);
            return false;
        }

        /// <summary>
        /// This is the template most methods here follow. Register, call, log, then release the ID
        /// only on failure. On success the ID stays registered for whatever later consumes it.
        /// </summary>
        public bool GetTrunkGroupList(int ascId)
        {
            // RegisterFunctionID returns the integer that becomes the request ID for the library
            // call; it is stored under the GetTrunkGroupList entry of APIFunctonList together with
            // ascId.
            int iReqId = ClientEngine.Controller.CRequestIdController.RegisterFunctionID(ClientEngine.DataStructure.CDataStrucMain.APIFunctonList.GetTrunkGroupList, ascId);
            ErrorCode res = KXCstaAPILibrary.GetTrunkGroupList(iReqId, ascId);
            ClientEngine.Controller.CClientEngineLogFileController.APIRequestLog("GetTrunkGroupList", iReqId.ToString(), res.ToString());
            if (res == ErrorCode.noError) return true;
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(iReqId);
            return false;
        }
        /// <summary>
        /// The group number is passed to the library first and appended to the log line as an extra
        /// field, so failures can be traced to a specific group.
        /// </summary>
        public bool GetTrunkGroupMember(int trunkGroupNo, int ascId)
        {
            int iReqId = ClientEngine.Controller.CRequestIdController.RegisterFunctionID(ClientEngine.DataStructure.CDataStrucMain.APIFunctonList.GetTrunkGroupMember, ascId);
            ErrorCode res = KXCstaAPILibrary.GetTrunkGroupMember(trunkGroupNo, iReqId, ascId);
            ClientEngine.Controller.CClientEngineLogFileController.APIRequestLog("GetTrunkGroupMember", iReqId.ToString(), res.ToString(), trunkGroupNo.ToString());
            if (res == ErrorCode.noError) return true;
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(iReqId);
            return false;
        }

        /// <summary>
        /// The log label is the method's own spelling, not the library's GetExtensionGroupList; log
        /// searches must use "GetExtensionGropList".
        /// </summary>
        public bool GetExtensionGropList(int ascId)
        {
            int iReqId = ClientEngine.Controller.CRequestIdController.RegisterFunctionID(ClientEngine.DataStructure.CDataStrucMain.APIFunctonList.GetExtensionGroupList, ascId);
            ErrorCode res = KXCstaAPILibrary.GetExtensionGroupList(iReqId, ascId);
            ClientEngine.Controller.CClientEngineLogFileController.APIRequestLog("GetExtensionGropList", iReqId.ToString(), res.ToString());
            if (res == ErrorCode.noError) return true;
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(iReqId);
            return false;
        }

        /// <summary>
        /// Like GetFeatureList, this uses a caller-registered funcID rather than registering one
        /// here. A false return has already released it.
        /// </summary>
        public bool GetExtensionGroupMember(int extGroupNo, int ascId, int funcID)
        {
            ErrorCode res = KXCstaAPILibrary.GetExtensionGroupMember(extGroupNo, funcID, ascId);
            ClientEngine.Controller.CClientEngineLogFileController.APIRequestLog("GetExtensionGroupMember", funcID.ToString(), res.ToString(), extGroupNo.ToString());
            if (res == ErrorCode.noError) return true;
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(funcID);
            return false;
        }

        /// <summary>
        /// Registers under GetIncomingGroupList with ascId, then follows the same accept-or-release
        /// rule as the other list requests.
        /// </summary>
        public bool GetIncomingGroupList(int ascId)
        {
            int iReqId = ClientEngine.Controller.CRequestIdController.RegisterFunctionID(ClientEngine.DataStructure.CDataStrucMain.APIFunctonList.GetIncomingGroupList, ascId);
            ErrorCode res = KXCstaAPILibrary.GetIncomingGroupList(iReqId, ascId);
            ClientEngine.Controller.CClientEngineLogFileController.APIRequestLog("GetIncomingGroupList", iReqId.ToString(), res.ToString());
            if (res == ErrorCode.noError) return true;
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(iReqId);
            return false;
        }
        /// <summary>
        /// The incoming group device number goes to the library ahead of the request ID and is also
        /// logged as an extra field.
        /// </summary>
        public bool GetIncomingGroupMember(int incomingGroupDevNo, int ascId)
        {
            int iReqId = ClientEngine.Controller.CRequestIdController.RegisterFunctionID(ClientEngine.DataStructure.CDataStrucMain.APIFunctonList.GetIncomingGroupMember, ascId);
            ErrorCode res = KXCstaAPILibrary.GetIncomingGroupMember(incomingGroupDevNo, iReqId, ascId);
            ClientEngine.Controller.CClientEngineLogFileController.APIRequestLog("GetIncomingGroupMember", iReqId.ToString(), res.ToString(), incomingGroupDevNo.ToString());
            if (res == ErrorCode.noError) return true;
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(iReqId);
            return false;
        }

        /// <summary>
        /// Registers under GetVMGroupList with ascId; only the request ID and ascId reach the
        /// library.
        /// </summary>
        public bool GetVMGroupList(int ascId)
        {
            int iReqId = ClientEngine.Controller.CRequestIdController.RegisterFunctionID(ClientEngine.DataStructure.CDataStrucMain.APIFunctonList.GetVMGroupList, ascId);
            ErrorCode res = KXCstaAPILibrary.GetVMGroupList(iReqId, ascId);
            ClientEngine.Controller.CClientEngineLogFileController.APIRequestLog("GetVMGroupList", iReqId.ToString(), res.ToString());
            if (res == ErrorCode.noError) return true;
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(iReqId);
            return false;
        }
        /// <summary>
        /// The group is identified by a dial number string rather than an integer. That string is
        /// logged as the extra field.
        /// </summary>
        public bool GetVMGroupMember(string vmGroupDialNo, int ascId)
        {
            int iReqId = ClientEngine.Controller.CRequestIdController.RegisterFunctionID(ClientEngine.DataStructure.CDataStrucMain.APIFunctonList.GetVMGroupMember, ascId);
            ErrorCode res = KXCstaAPILibrary.GetVMGroupMember(vmGroupDialNo, iReqId, ascId);
            ClientEngine.Controller.CClientEngineLogFileController.APIRequestLog("GetVMGroupMember", iReqId.ToString(), res.ToString(), vmGroupDialNo.ToString());

            if (res == ErrorCode.noError) return true;
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(iReqId);
            return false;
        }

        /// <summary>
        /// Uses the caller's funcID as the request ID, with no registration here; the ID is
        /// released on failure.
        /// </summary>
        public bool GetDoorphoneList(int ascId, int funcID)
        {
            ErrorCode res = KXCstaAPILibrary.GetDoorphoneList(funcID, ascId);
            ClientEngine.Controller.CClientEngineLogFileController.APIRequestLog("GetDoorphoneList", funcID.ToString(), res.ToString());
            if (res == ErrorCode.noError) return true;
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(funcID);
            return false;
        }

        /// <summary>
        /// Same caller-owned funcID contract as GetDoorphoneList.
        /// </summary>
        public bool GetExternalSensorList(int ascId, int funcID)
        {
            ErrorCode res = KXCstaAPILibrary.GetExternalSensorList(funcID, ascId);
            ClientEngine.Controller.CClientEngineLogFileController.APIRequestLog("GetExternalSensorList", funcID.ToString(), res.ToString());
            if (res == ErrorCode.noError) return true;
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(funcID);
            return false;
        }

        /// <summary>
        /// Same caller-owned funcID contract as GetDoorphoneList.
        /// </summary>
        public bool GetSVMList(int ascId, int funcID)
        {
            ErrorCode res = KXCstaAPILibrary.GetSVMList(funcID, ascId);
            ClientEngine.Controller.CClientEngineLogFileController.APIRequestLog("GetSVMList", funcID.ToString(), res.ToString());
            if (res == ErrorCode.noError) return true;
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(funcID);
            return false;
        }

        /// <summary>
        /// This RegisterFunctionID overload also takes the device call number. The registration
        /// therefore records which device the request is for, not just the function and ascId.
        /// </summary>
        public bool GetAbsentMessage(string devCallNumber, int ascId)
        {
            int iReqId = ClientEngine.Controller.CRequestIdController.RegisterFunctionID(ClientEngine.DataStructure.CDataStrucMain.APIFunctonList.GetAbsentMessage, devCallNumber, ascId);
            ErrorCode res = KXCstaAPILibrary.GetAbsentMessage(devCallNumber, iReqId, ascId);
            ClientEngine.Controller.CClientEngineLogFileController.APIRequestLog("GetAbsentMessage", iReqId.ToString(), res.ToString(), devCallNumber);
            if (res == ErrorCode.noError) return true;
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(iReqId);
            return false;
        }

        /// <summary>
        /// Registers with the device call number, like GetAbsentMessage, so the registration
        /// carries the device along with the function and ascId.
        /// </summary>
        public bool GetFwdDnd(string devCallNumber, int ascId)
        {
            int iReqId = ClientEngine.Controller.CRequestIdController.RegisterFunctionID(ClientEngine.DataStructure.CDataStrucMain.APIFunctonList.GetFwdDnd, devCallNumber, ascId);
            ErrorCode res = KXCstaAPILibrary.GetFwdDnd(devCallNumber, iReqId, ascId);
            ClientEngine.Controller.CClientEngineLogFileController.APIRequestLog("GetFwdDnd", iReqId.ToString(), res.ToString(), devCallNumber);
            if (res == ErrorCode.noError) return true;
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(iReqId);
            return false;
        }

        /// <summary>
        /// Takes no ascId, and the library call takes none either. The registration stores the
        /// string "0" in the same slot where the tenant overload stores tenantNo as text, so this
        /// request is recorded under tenant "0".
        /// </summary>
        public bool GetSystemSpeedDial(int startSerialNo, int getNumber)
        {
            // The "0" here marks the request as the tenant-less variant; the tenant overload fills
            // this slot with its tenant number instead.
            int iReqId = ClientEngine.Controller.CRequestIdController.RegisterFunctionID(ClientEngine.DataStructure.CDataStrucMain.APIFunctonList.GetSystemSpeedDial, "0");
            ErrorCode res = KXCstaAPILibrary.GetSystemSpeedDial(startSerialNo, getNumber, iReqId);
            ClientEngine.Controller.CClientEngineLogFileController.APIRequestLog("GetSystemSpeedDial", iReqId.ToString(), res.ToString(), startSerialNo.ToString(), getNumber.ToString());
            if (res == ErrorCode.noError) return true;
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(iReqId);
            return false;
        }

        /// <summary>
        /// Registers under GetBroadcastGroupList with ascId and follows the common
        /// accept-or-release rule.
        /// </summary>
        public bool GetBroadcastGroupList(int ascId)
        {
            int iReqId = ClientEngine.Controller.CRequestIdController.RegisterFunctionID(ClientEngine.DataStructure.CDataStrucMain.APIFunctonList.GetBroadcastGroupList, ascId);
            ErrorCode res = KXCstaAPILibrary.GetBroadcastGroupList(iReqId, ascId);
            ClientEngine.Controller.CClientEngineLogFileController.APIRequestLog("GetBroadcastGroupList", iReqId.ToString(), res.ToString());
            if (res == ErrorCode.noError) return true;
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(iReqId);
            return false;
        }

        /// <summary>
        /// The broadcast group number is passed first to the library and logged as the extra field.
        /// </summary>
        public bool GetBroadcastGroupMember(int broadcastGroupNo, int ascId)
        {
            int iReqId = ClientEngine.Controller.CRequestIdController.RegisterFunctionID(ClientEngine.DataStructure.CDataStrucMain.APIFunctonList.GetBroadcastGroupMember, ascId);
            ErrorCode res = KXCstaAPILibrary.GetBroadcastGroupMember(broadcastGroupNo, iReqId, ascId);
            ClientEngine.Controller.CClientEngineLogFileController.APIRequestLog("GetBroadcastGroupMember", iReqId.ToString(), res.ToString(), broadcastGroupNo.ToString());
            if (res == ErrorCode.noError) return true;
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(iReqId);
            return false;
        }

        /// <summary>
        /// Registers with the originating call number so the registration records the device being
        /// queried.
        /// </summary>
        public bool GetMessageWaiting(string orgCallNumber, int ascId)
        {
            int iReqId = ClientEngine.Controller.CRequestIdController.RegisterFunctionID(ClientEngine.DataStructure.CDataStrucMain.APIFunctonList.GetMessageWaiting, orgCallNumber, ascId);
            ErrorCode res = KXCstaAPILibrary.GetMessageWaiting(orgCallNumber, iReqId, ascId);
            ClientEngine.Controller.CClientEngineLogFileController.APIRequestLog("GetMessageWaiting", iReqId.ToString(), res.ToString(), orgCallNumber);
            if (res == ErrorCode.noError) return true;
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(iReqId);
            return false;
        }

        /// <summary>
        /// Takes no ascId. The registration carries only the function entry, and the library
        /// receives just the dial number and request ID.
        /// </summary>
        public bool GetICDGroupLoginLogoutState(string icdGroupDialNumber)
        {
            int iReqId = ClientEngine.Controller.CRequestIdController.RegisterFunctionID(ClientEngine.DataStructure.CDataStrucMain.APIFunctonList.GetICDGroupLoginLogoutState);
            ErrorCode res = KXCstaAPILibrary.GetICDGroupLoginLogoutState(icdGroupDialNumber, iReqId);
            ClientEngine.Controller.CClientEngineLogFileController.APIRequestLog("GetICDGroupLoginLogoutState", iReqId.ToString(), res.ToString(), icdGroupDialNumber);
            if (res == ErrorCode.noError) return true;
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(iReqId);
            return false;
        }

        /// <summary>
        /// Registers with the originating call number, as GetMessageWaiting does.
        /// </summary>
        public bool GetExtDevData(string orgCallNumber, int ascId)
        {
            int iReqId = ClientEngine.Controller.CRequestIdController.RegisterFunctionID(ClientEngine.DataStructure.CDataStrucMain.APIFunctonList.GetExtDevData, orgCallNumber, ascId);
            ErrorCode res = KXCstaAPILibrary.GetExtDevData(orgCallNumber, iReqId, ascId);
            ClientEngine.Controller.CClientEngineLogFileController.APIRequestLog("GetExtDevData", iReqId.ToString(), res.ToString(), orgCallNumber);
            if (res == ErrorCode.noError) return true;
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(iReqId);
            return false;
        }

        /// <summary>
        /// Registers under GetParkDevice with ascId and follows the common accept-or-release rule.
        /// </summary>
        public bool GetParkDevice(int ascId)
        {
            int iReqId = ClientEngine.Controller.CRequestIdController.RegisterFunctionID(ClientEngine.DataStructure.CDataStrucMain.APIFunctonList.GetParkDevice, ascId);
            ErrorCode res = KXCstaAPILibrary.GetParkDevice(iReqId, ascId);
            ClientEngine.Controller.CClientEngineLogFileController.APIRequestLog("GetParkDevice", iReqId.ToString(), res.ToString());
            if (res == ErrorCode.noError) return true;
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(iReqId);
            return false;
        }

        /// <summary>
        /// Registers under GetPagingGroup with ascId and follows the common accept-or-release rule.
        /// </summary>
        public bool GetPagingGroup(int ascId)
        {
            int iReqId = ClientEngine.Controller.CRequestIdController.RegisterFunctionID(ClientEngine.DataStructure.CDataStrucMain.APIFunctonList.GetPagingGroup, ascId);
            ErrorCode res = KXCstaAPILibrary.GetPagingGroup(iReqId, ascId);
            ClientEngine.Controller.CClientEngineLogFileController.APIRequestLog("GetPagingGroup", iReqId.ToString(), res.ToString());
            if (res == ErrorCode.noError) return true;
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(iReqId);
            return false;
        }

        /// <summary>
        /// Registers under GetExternalPager with ascId and follows the common accept-or-release
        /// rule.
        /// </summary>
        public bool GetExternalPager(int ascId)
        {
            int iReqId = ClientEngine.Controller.CRequestIdController.RegisterFunctionID(ClientEngine.DataStructure.CDataStrucMain.APIFunctonList.GetExternalPager, ascId);
            ErrorCode res = KXCstaAPILibrary.GetExternalPager(iReqId, ascId);
            ClientEngine.Controller.CClientEngineLogFileController.APIRequestLog("GetExternalPager", iReqId.ToString(), res.ToString());
            if (res == ErrorCode.noError) return true;
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(iReqId);
            return false;
        }

        /// <summary>
        /// This tenant overload still registers under GetSystemSpeedDial, with the tenant number as
        /// text. It calls the library's WithTenantNo variant and logs under the label
        /// "GetSystemSpeedDial(tenant)", which sets it apart from the tenant-less call in the log.
        /// </summary>
        public bool GetSystemSpeedDial(int startSerialNo, int getNumber, int tenantNo)
        {
            int iReqId = ClientEngine.Controller.CRequestIdController.RegisterFunctionID(ClientEngine.DataStructure.CDataStrucMain.APIFunctonList.GetSystemSpeedDial, tenantNo.ToString());
            ErrorCode res = KXCstaAPILibrary.GetSystemSpeedDialWithTenantNo(startSerialNo, getNumber, tenantNo, iReqId);

            ClientEngine.Controller.CClientEngineLogFileController.APIRequestLog("GetSystemSpeedDial(tenant)", iReqId.ToString(), res.ToString(), startSerialNo.ToString(), getNumber.ToString(), tenantNo.ToString());
            if (res == ErrorCode.noError) return true;
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(iReqId);
            return false;
        }

        /// <summary>
        /// Sends one queued chunk during an all-tenant speed dial run. It registers under
        /// GetAllTenantSystemSpeedDial rather than GetSystemSpeedDial, even though it calls the
        /// same library function as the tenant overload above.
        /// </summary>
        public bool GetAllTenantSystemSpeedDial(int startSerialNo, int getNumber, int iTenantNo)
        {
            // Once the shared buffer has set IsSpeedDialFail, the remaining chunks are not sent to
            // the library. Each call instead counts one chunk off and moves the controller on, so
            // the run still advances to the next API call.
            if (ClientEngine.Controller.CClientEngineDataBuffer.GetInstance.IsSpeedDialFail)
            {
                // Decrementing before NextAPICall keeps the buffer's count of outstanding chunks
                // in step with the chunks skipped here.
                ClientEngine.Controller.CClientEngineDataBuffer.GetInstance.DecreaseSpeedDialCounter();
                ClientEngine.Controller.CAPIReqController.GetInstance.NextAPICall();
                // Returns true even though nothing was sent, so the caller treats a skipped chunk
                // as accepted and does not take the failure path.
                return true;
            }

            // Only reached while no failure is flagged; the tenant number is stored as text in the
            // registration, as in the tenant overload.
            int iReqId = ClientEngine.Controller.CRequestIdController.RegisterFunctionID(ClientEngine.DataStructure.CDataStrucMain.APIFunctonList.GetAllTenantSystemSpeedDial, iTenantNo.ToString());
            ErrorCode res = KXCstaAPILibrary.GetSystemSpeedDialWithTenantNo(startSerialNo, getNumber, iTenantNo, iReqId);

            ClientEngine.Controller.CClientEngineLogFileController.APIRequestLog("GetAllTenantSystemSpeedDial", iReqId.ToString(), res.ToString(), startSerialNo.ToString(), getNumber.ToString(), iTenantNo.ToString());
            if (res == ErrorCode.noError) return true;
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(iReqId);
            return false;
        }

        /// <summary>
        /// Splits the fixed serial range 0 to 999 into chunk requests, queues them in
        /// CGetSystemSpeedDialBuffer and starts that buffer. For example, in PBX mode it queues 20
        /// requests with starts 0, 50, …, 950, each for 50 entries; otherwise it queues one request
        /// starting at 0 for 1000 entries.
        /// </summary>
        public bool GetSystemSpeedDial()
        {
            // Clearing first keeps chunks left from an earlier run out of the new queue, because
            // the loop below only appends.
            ClientEngine.Controller.CGetSystemSpeedDialBuffer.GetInstance.ResetSystemSpeedDialBuffer();
            int iNumberCount = 1000;
            // PBX mode cuts the chunk size from 1000 to 50.
            if (ClientEngine.Controller.CClientEngineDataBuffer.GetInstance.IsPBXMode)
            {
                iNumberCount = 50;
            }
            // Both chunk sizes divide 1000 exactly, so the last chunk ends at serial 999 and none
            // overlaps.
            for (int iStartNumber = 0; iStartNumber < 1000; iStartNumber += iNumberCount)
            {
                ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetSystemSpeedDial pReq =
                    new ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetSystemSpeedDial();
                pReq.startSerialNo = iStartNumber;
                pReq.getNumber = iNumberCount;
                ClientEngine.Controller.CGetSystemSpeedDialBuffer.GetInstance.SystemSpeedDialRequestList.Add(pReq);
            }
            // The queue is complete before this call, so the buffer starts with the full list. The
            // method returns true whatever happens to the chunks later.
            ClientEngine.Controller.CGetSystemSpeedDialBuffer.GetInstance.SpeedDialRequest();
            return true;
        }
        /// <summary>
        /// Queues the same 0 to 999 chunking for every tenant from 1 to MAX_TENANT_NO, in tenant
        /// order and then start order, and starts the run. The queue goes into
        /// CClientEngineDataBuffer, not the tenant-less buffer. In PBX mode that makes 20 chunks
        /// per tenant; otherwise one per tenant.
        /// </summary>
        public bool GetAllTenantSystemSpeedDial()
        {
            // The reset is on CClientEngineDataBuffer, the buffer that owns
            // TenantSpeedDialRequestList and the failure flag checked by the per-chunk method
            // above.
            ClientEngine.Controller.CClientEngineDataBuffer.GetInstance.ResetSystemSpeedDialBuffer();
            int iNumberCount = 1000;
            if (ClientEngine.Controller.CClientEngineDataBuffer.GetInstance.IsPBXMode)
            {
                iNumberCount = 50;
            }
            for (int iTenant = 1; iTenant <= ClientEngine.DataStructure.CDataStrucMain.MAX_TENANT_NO; iTenant++)
            {
                // Same chunk arithmetic as the tenant-less version: starts advance by the chunk
                // size until they reach 1000.
                for (int iStartNumber = 0; iStartNumber < 1000; iStartNumber += iNumberCount)
                {
                    ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetSystemSpeedDialWithAllTenant pReq =
                        new ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetSystemSpeedDialWithAllTenant();
                    pReq.startSerialNo = iStartNumber;
                    pReq.getNumber = iNumberCount;
                    pReq.tenantNo = iTenant;
                    ClientEngine.Controller.CClientEngineDataBuffer.GetInstance.TenantSpeedDialRequestList.Add(pReq);
                }
            }
            // Starts working through TenantSpeedDialRequestList. The chunks reach the library
            // later, not during this call.
            ClientEngine.Controller.CClientEngineDataBuffer.GetInstance.AllTenantSpeedDialRequest();
            return true;
        }

        /// <summary>
        /// Takes a comma-separated list of tenants below 9 to queue first, in the order given. All
        /// tenants from 9 to MAX_TENANT_NO are then queued regardless of the list. For example,
        /// "1,3" outside PBX mode queues tenant 1, then tenant 3, then tenants 9 upward, each as
        /// one 1000-entry chunk.
        /// </summary>
        public bool GetAllTenantSystemSpeedDial(string strReqTenant)
        {
            ClientEngine.Controller.CClientEngineDataBuffer.GetInstance.ResetSystemSpeedDialBuffer();
            int iNumberCount = 1000;
            if (ClientEngine.Controller.CClientEngineDataBuffer.GetInstance.IsPBXMode)
            {
                iNumberCount = 50;
            }
            // Each part of the split is parsed on its own, so an empty part, such as one from
            // "1,,3" or a trailing comma, fails to parse and is skipped.
            string[] strTenants = strReqTenant.Split(',');
            foreach (string strTenant in strTenants)
            {
                int iTenant = 0;
                // int.TryParse with default number styles accepts surrounding spaces, so "1, 3"
                // parses both entries; text such as "a" gives false and is skipped.
                bool bIsNum = int.TryParse(strTenant, out iTenant);

                // Any parsed value below 9 passes this test, and the list is not de-duplicated.
                // "2,2" therefore queues tenant 2's chunks twice, and values of 9 or above are
                // dropped here because the loop below queues them anyway.
                if (bIsNum && iTenant < 9)
                {
                    for (int iStartNumber = 0; iStartNumber < 1000; iStartNumber += iNumberCount)
                    {
                        ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetSystemSpeedDialWithAllTenant pReq =
                            new ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetSystemSpeedDialWithAllTenant();
                        pReq.startSerialNo = iStartNumber;
                        pReq.getNumber = iNumberCount;
                        pReq.tenantNo = iTenant;
                        ClientEngine.Controller.CClientEngineDataBuffer.GetInstance.TenantSpeedDialRequestList.Add(pReq);
                    }
                }
            }
            // Tenants from 9 up are always queued after the listed ones, so the listed tenants are
            // sent first.
            for (int iTenant = 9; iTenant <= ClientEngine.DataStructure.CDataStrucMain.MAX_TENANT_NO; iTenant++)
            {
                for (int iStartNumber = 0; iStartNumber < 1000; iStartNumber += iNumberCount)
                {
                    ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetSystemSpeedDialWithAllTenant pReq =
                        new ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetSystemSpeedDialWithAllTenant();
                    pReq.startSerialNo = iStartNumber;
                    pReq.getNumber = iNumberCount;
                    pReq.tenantNo = iTenant;
                    ClientEngine.Controller.CClientEngineDataBuffer.GetInstance.TenantSpeedDialRequestList.Add(pReq);
                }
            }
            // Starts the run over the combined queue, exactly as the all-tenant overload does.
            ClientEngine.Controller.CClientEngineDataBuffer.GetInstance.AllTenantSpeedDialRequest();
            return true;
        }

        /// <summary>
        /// Uses a caller-registered funcID. The ID is released only when the library refuses the
        /// request.
        /// </summary>
        public bool GetAllAbsentMessage(int ascId, int funcID)
        {
            ErrorCode res = KXCstaAPILibrary.GetAllAbsentMessage(funcID, ascId);
            ClientEngine.Controller.CClientEngineLogFileController.APIRequestLog("GetAllAbsentMessage", funcID.ToString(), res.ToString());
            if (res == ErrorCode.noError) return true;
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(funcID);
            return false;
        }

        /// <summary>
        /// Same caller-owned funcID contract; the log label differs in case from the library's
        /// GetAllFwdDND.
        /// </summary>
        public bool GetAllFwdDnd(int ascId, int funcID)
        {
            ErrorCode res = KXCstaAPILibrary.GetAllFwdDND(funcID, ascId);
            ClientEngine.Controller.CClientEngineLogFileController.APIRequestLog("GetAllFwdDnd", funcID.ToString(), res.ToString());
            if (res == ErrorCode.noError) return true;
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(funcID);
            return false;
        }

        /// <summary>
        /// Registers under GetAllWakeup with ascId and follows the common accept-or-release rule.
        /// </summary>
        public bool GetAllWakeup(int ascId)
        {
            int iReqId = ClientEngine.Controller.CRequestIdController.RegisterFunctionID(ClientEngine.DataStructure.CDataStrucMain.APIFunctonList.GetAllWakeup, ascId);
            ErrorCode res = KXCstaAPILibrary.GetAllWakeup(iReqId, ascId);
            ClientEngine.Controller.CClientEngineLogFileController.APIRequestLog("GetAllWakeup", iReqId.ToString(), res.ToString());
            if (res == ErrorCode.noError) return true;
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(iReqId);
            return false;
        }

        /// <summary>
        /// Registers under GetAllCallLockLog with ascId and follows the common accept-or-release
        /// rule.
        /// </summary>
        public bool GetAllCallLockLog(int ascId)
        {
            int iReqId = ClientEngine.Controller.CRequestIdController.RegisterFunctionID(ClientEngine.DataStructure.CDataStrucMain.APIFunctonList.GetAllCallLockLog, ascId);
            ErrorCode res = KXCstaAPILibrary.GetAllCallLockLog(iReqId, ascId);
            ClientEngine.Controller.CClientEngineLogFileController.APIRequestLog("GetAllCallLockLog", iReqId.ToString(), res.ToString());
            if (res == ErrorCode.noError) return true;
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(iReqId);
            return false;
        }

        /// <summary>
        /// Registers under GetAllRemoteLock with ascId and follows the common accept-or-release
        /// rule.
        /// </summary>
        public bool GetAllRemoteLock(int ascId)
        {
            int iReqId = ClientEngine.Controller.CRequestIdController.RegisterFunctionID(ClientEngine.DataStructure.CDataStrucMain.APIFunctonList.GetAllRemoteLock, ascId);
            ErrorCode res = KXCstaAPILibrary.GetAllRemoteLock(iReqId, ascId);
            ClientEngine.Controller.CClientEngineLogFileController.APIRequestLog("GetAllRemoteLock", iReqId.ToString(), res.ToString());
            if (res == ErrorCode.noError) return true;
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(iReqId);
            return false;
        }

        /// <summary>
        /// Registers under GetUMGroupList with ascId and follows the common accept-or-release rule.
        /// </summary>
        public bool GetUMGroupList(int ascId)
        {
            int iReqId = ClientEngine.Controller.CRequestIdController.RegisterFunctionID(ClientEngine.DataStructure.CDataStrucMain.APIFunctonList.GetUMGroupList, ascId);
            ErrorCode res = KXCstaAPILibrary.GetUMGroupList(iReqId, ascId);
            ClientEngine.Controller.CClientEngineLogFileController.APIRequestLog("GetUMGroupList", iReqId.ToString(), res.ToString());
            if (res == ErrorCode.noError) return true;
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(iReqId);
            return false;
        }
        /// <summary>
        /// The group is identified by a dial number string, as in GetVMGroupMember, and that string
        /// is logged as the extra field.
        /// </summary>
        public bool GetUMGroupMember(string umGroupDialNo, int ascId)
        {
            int iReqId = ClientEngine.Controller.CRequestIdController.RegisterFunctionID(ClientEngine.DataStructure.CDataStrucMain.APIFunctonList.GetUMGroupMember, ascId);
            ErrorCode res = KXCstaAPILibrary.GetUMGroupMember(umGroupDialNo, iReqId, ascId);
            ClientEngine.Controller.CClientEngineLogFileController.APIRequestLog("GetUMGroupMember", iReqId.ToString(), res.ToString(), umGroupDialNo.ToString());

            if (res == ErrorCode.noError) return true;
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(iReqId);
            return false;
        }
        /// <summary>
        /// Registers under GetNetworkInterfaceDeviceList with ascId and follows the common
        /// accept-or-release rule.
        /// </summary>
        public bool GetNetworkInterfaceDeviceList(int ascId)
        {
            int iReqId = ClientEngine.Controller.CRequestIdController.RegisterFunctionID(ClientEngine.DataStructure.CDataStrucMain.APIFunctonList.GetNetworkInterfaceDeviceList, ascId);
            ErrorCode res = KXCstaAPILibrary.GetNetworkInterfaceDeviceList(iReqId, ascId);
            ClientEngine.Controller.CClientEngineLogFileController.APIRequestLog("GetNetworkInterfaceDeviceList", iReqId.ToString(), res.ToString());
            if (res == ErrorCode.noError) return true;
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(iReqId);
            return false;
        }
    }
}
