/*
 * Builds GetListMember request objects and hands each one to the CAPIReqController singleton
 * through RegisterAPIQueue. Every method follows the same pattern: create the request, copy the
 * arguments into its fields, register it, and return true. None of them returns the requested
 * data, and none checks its arguments. Most requests carry an ascId, which the caller supplies and
 * this class passes through unchanged. GetAllTenantSystemSpeedDial has the most logic: it resets
 * the shared speed dial buffer, then queues paged requests for every tenant and bumps a counter
 * for each request.
 */
namespace ClientEngine.APIRequest
{
    class CClientEngGetListMember
    {
        /// <summary>
        /// Queues a feature list request for the given ascId. The value is copied into the request
        /// as is, with no range or zero check.
        /// </summary>
        public bool GetFeatureList(int ascId)
        {
            ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetFeatueList getListMemberParam = new ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetFeatueList();
            getListMemberParam.ascId = ascId;
            // No reference to the request is kept after registration, so this class holds no state
            // between calls.
            ClientEngine.Controller.CAPIReqController.GetInstance.RegisterAPIQueue(getListMemberParam);
            // The result is true unconditionally, so it says nothing about whether the list was
            // obtained.
            return true;
        }

        public bool GetTrunkGroupList(int ascId)
        {
            ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetTrunkGroupList reqGetTrunkGroupList = new ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetTrunkGroupList();
            reqGetTrunkGroupList.ascId = ascId;
            ClientEngine.Controller.CAPIReqController.GetInstance.RegisterAPIQueue(reqGetTrunkGroupList);
            return true;
        }
        /// <summary>
        /// Unlike the list methods, member queries also need the group key; trunkGroupNo is copied
        /// unvalidated next to ascId.
        /// </summary>
        public bool GetTrunkGroupMember(int trunkGroupNo,  int ascId)
        {
            ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetTrunkGroupMember reqGetTrunkGroupMember = new ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetTrunkGroupMember();
            reqGetTrunkGroupMember.trunkGroupNo = trunkGroupNo;
            reqGetTrunkGroupMember.ascId = ascId;
            ClientEngine.Controller.CAPIReqController.GetInstance.RegisterAPIQueue(reqGetTrunkGroupMember);
            return true;
        }
        public bool GetExtensionGropList(int ascId)
        {
            ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetExtensionGropList reqGetExtensionGropList = new ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetExtensionGropList();
            reqGetExtensionGropList.ascId = ascId;
            ClientEngine.Controller.CAPIReqController.GetInstance.RegisterAPIQueue(reqGetExtensionGropList);
            return true;
        }
        public bool GetExtensionGroupMember(int extGroupNo, int ascId)
        {
            ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetExtensionGroupMember reqGetExtensionGroupMember = new ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetExtensionGroupMember();
            reqGetExtensionGroupMember.extGroupNo = extGroupNo;
            reqGetExtensionGroupMember.ascId = ascId;
            ClientEngine.Controller.CAPIReqController.GetInstance.RegisterAPIQueue(reqGetExtensionGroupMember);
            return true;
        }

        public bool GetIncomingGroupList(int ascId)
        {
            ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetIncomingGroupList reqGetIncomingGroupList = new ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetIncomingGroupList();
            reqGetIncomingGroupList.ascId = ascId;
            ClientEngine.Controller.CAPIReqController.GetInstance.RegisterAPIQueue(reqGetIncomingGroupList);
            return true;
        }
        /// <summary>
        /// The incoming group is identified by incomingGroupDevNo, an int, while the voice mail
        /// group variant below takes a string dial number.
        /// </summary>
        public bool GetIncomingGroupMember(int incomingGroupDevNo, int ascId)
        {
            ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetIncomingGroupMember reqGetIncomingGroupMember = new ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetIncomingGroupMember();
            reqGetIncomingGroupMember.incomingGroupDevNo = incomingGroupDevNo;
            reqGetIncomingGroupMember.ascId = ascId;
            ClientEngine.Controller.CAPIReqController.GetInstance.RegisterAPIQueue(reqGetIncomingGroupMember);
            return true;
        }
        public bool GetVMGroupList(int ascId)
        {
            ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetVMGroupList reqGetVMGroupList = new ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetVMGroupList();
            reqGetVMGroupList.ascId = ascId;
            ClientEngine.Controller.CAPIReqController.GetInstance.RegisterAPIQueue(reqGetVMGroupList);
            return true;
        }
        /// <summary>
        /// vmGroupDialNo is stored as given, so null or empty strings reach the request object
        /// unchanged.
        /// </summary>
        public bool GetVMGroupMember(string vmGroupDialNo, int ascId)
        {
            ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetVMGroupMember reqGetVMGroupMember = new ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetVMGroupMember();
            reqGetVMGroupMember.vmGroupDialNo = vmGroupDialNo;
            reqGetVMGroupMember.ascId = ascId;
            ClientEngine.Controller.CAPIReqController.GetInstance.RegisterAPIQueue(reqGetVMGroupMember);
            return true;
        }

        public bool GetDoorphoneList(int ascId)
        {
            ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetDoorphoneList reqGetDoorphoneList = new ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetDoorphoneList();
            reqGetDoorphoneList.ascId = ascId;
            ClientEngine.Controller.CAPIReqController.GetInstance.RegisterAPIQueue(reqGetDoorphoneList);
            return true;
        }

        public bool GetExternalSensorList(int ascId)
        {
            ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetExternalSensorList reqGetExtSensorList = new ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetExternalSensorList();
            reqGetExtSensorList.ascId = ascId;
            ClientEngine.Controller.CAPIReqController.GetInstance.RegisterAPIQueue(reqGetExtSensorList);
            return true;
        }

        public bool GetSVMList(int ascId)
        {
            ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetSVMList reqGetSVMList = new ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetSVMList();
            reqGetSVMList.ascId = ascId;
            ClientEngine.Controller.CAPIReqController.GetInstance.RegisterAPIQueue(reqGetSVMList);
            return true;
        }

        /// <summary>
        /// Per-extension queries such as this one and GetFwdDnd key on devCallNumber plus ascId
        /// rather than on a group number.
        /// </summary>
        public bool GetAbsentMessage(string devCallNumber, int ascId)
        {
            ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetAbsentMessage reqGetAbsentMessage = new ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetAbsentMessage();
            reqGetAbsentMessage.ascId = ascId;
            reqGetAbsentMessage.devCallNumber = devCallNumber;
            ClientEngine.Controller.CAPIReqController.GetInstance.RegisterAPIQueue(reqGetAbsentMessage);
            return true;
        }

        public bool GetFwdDnd(string devCallNumber, int ascId)
        {
            ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetFwdDnd reqGetFwdDnd = new ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetFwdDnd();
            reqGetFwdDnd.ascId = ascId;
            reqGetFwdDnd.devCallNumber = devCallNumber;
            ClientEngine.Controller.CAPIReqController.GetInstance.RegisterAPIQueue(reqGetFwdDnd);
            return true;
        }

        /// <summary>
        /// This overload has no ascId and no tenant; it only describes a window of startSerialNo
        /// and getNumber entries.
        /// </summary>
        public bool GetSystemSpeedDial(int startSerialNo, int getNumber)
        {
            ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetSystemSpeedDial reqGetSysSpeedDial = new ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetSystemSpeedDial();
            reqGetSysSpeedDial.startSerialNo = startSerialNo;
            reqGetSysSpeedDial.getNumber = getNumber;
            ClientEngine.Controller.CAPIReqController.GetInstance.RegisterAPIQueue(reqGetSysSpeedDial);
            return true;
        }

        public bool GetBroadcastGroupList(int ascId)
        {
            ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetBroadcastGroupList reqGetBroadcastGroupList = new ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetBroadcastGroupList();
            reqGetBroadcastGroupList.ascId = ascId;
            ClientEngine.Controller.CAPIReqController.GetInstance.RegisterAPIQueue(reqGetBroadcastGroupList);
            return true;
        }

        public bool GetBroadcastGroupMember(int broadcastGroupNo,int ascId)
        {
            ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetBroadcastGroupMember reqGetBroadcastGroupMember = new ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetBroadcastGroupMember();
            reqGetBroadcastGroupMember.ascId = ascId;
            reqGetBroadcastGroupMember.broadcastGroupNo = broadcastGroupNo;
            ClientEngine.Controller.CAPIReqController.GetInstance.RegisterAPIQueue(reqGetBroadcastGroupMember);
            return true;
        }

        public bool GetMessageWaiting(string orgCallNumber, int ascId)
        {
            ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetMessageWaiting reqGetMessageWaiting = new ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetMessageWaiting();
            reqGetMessageWaiting.ascId = ascId;
            reqGetMessageWaiting.orgCallNumber = orgCallNumber;
            ClientEngine.Controller.CAPIReqController.GetInstance.RegisterAPIQueue(reqGetMessageWaiting);
            return true;
        }

        /// <summary>
        /// This request carries only the ICD group dial number, with no ascId.
        /// </summary>
        public bool GetICDGroupLoginLogoutState(string icdGroupDialNumber)
        {
            ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetICDGroupLoginLogoutState reqGetICDGroupLoginLogoutState = new ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetICDGroupLoginLogoutState();
            reqGetICDGroupLoginLogoutState.icdGroupDialNumber = icdGroupDialNumber;
            ClientEngine.Controller.CAPIReqController.GetInstance.RegisterAPIQueue(reqGetICDGroupLoginLogoutState);
            return true;
        }

        /// <summary>
        /// EXT DEV INFORMATION情報を取得する
        /// </summary>
        /// <param name="orgCallNumber"></param>
        /// <param name="ascId"></param>
        /// <returns></returns>
        public bool GetExtDevData(string orgCallNumber, int ascId)
        {
            ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetExtDevData reqGetExtDevData = new ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetExtDevData();
            reqGetExtDevData.orgCallNumber = orgCallNumber;
            reqGetExtDevData.ascId = ascId;
            ClientEngine.Controller.CAPIReqController.GetInstance.RegisterAPIQueue(reqGetExtDevData);
            return true;
        }

        /// <summary>
        /// GetListMember パーク機能対応
        /// </summary>
        /// <returns></returns>
        public bool GetParkDevice(int ascId)
        {
            ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetParkDevice reqGetParkDevice = new ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetParkDevice();
            reqGetParkDevice.ascId = ascId;
            ClientEngine.Controller.CAPIReqController.GetInstance.RegisterAPIQueue(reqGetParkDevice);
            return true;
        }

        /// <summary>
        /// SVP機能-SVP一括操作対応
        /// </summary>
        /// <param name="ascId"></param>
        /// <returns></returns>
        public bool GetPagingGroup(int ascId)
        {
            // GetPagingGroup and GetExternalPager share a summary but build distinct request
            // types, each with only ascId.
            ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetPagingGroup reqGetPagingGroup = new ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetPagingGroup();
            reqGetPagingGroup.ascId = ascId;
            ClientEngine.Controller.CAPIReqController.GetInstance.RegisterAPIQueue(reqGetPagingGroup);
            return true;
        }

        /// <summary>
        /// SVP機能-SVP一括操作対応
        /// </summary>
        /// <param name="ascId"></param>
        /// <returns></returns>
        public bool GetExternalPager(int ascId)
        {
            ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetExternalPager reqGetExtPager = new ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetExternalPager();
            reqGetExtPager.ascId = ascId;
            ClientEngine.Controller.CAPIReqController.GetInstance.RegisterAPIQueue(reqGetExtPager);
            return true;
        }

        /// <summary>
        /// SS1短縮ダイヤル機能対応
        /// </summary>
        /// <param name="startSerialNo"></param>
        /// <param name="getNumber"></param>
        /// <param name="tenantNo"></param>
        /// <returns></returns>
        public bool GetSystemSpeedDial(int startSerialNo, int getNumber, int tenantNo)
        {
            // The three-argument overload adds tenantNo and uses the WithTenant request type. It
            // is a different type from the WithAllTenant one that GetAllTenantSystemSpeedDial
            // queues.
            ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetSystemSpeedDialWithTenant reqGetSysSpeedDial = new ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetSystemSpeedDialWithTenant();
            reqGetSysSpeedDial.startSerialNo = startSerialNo;
            reqGetSysSpeedDial.getNumber = getNumber;
            reqGetSysSpeedDial.tenantNo = tenantNo;

            ClientEngine.Controller.CAPIReqController.GetInstance.RegisterAPIQueue(reqGetSysSpeedDial);
            return true;
        }
        /// <summary>
        /// SS1短縮ダイヤル機能対応
        /// </summary>
        /// <returns></returns>
        public bool GetAllTenantSystemSpeedDial()
        {
            // The reset runs before any request of this run is queued, so the buffer is in its
            // reset state when the new requests are registered.
            ClientEngine.Controller.CClientEngineDataBuffer.GetInstance.ResetSystemSpeedDialBuffer();

            //一度に取得できるSystemSpeedDialの数
            int maxCount = 1000;
            // PBX mode limits each request to 50 entries; otherwise one request of 1000 covers
            // serials 0 to 999.
            if (ClientEngine.Controller.CClientEngineDataBuffer.GetInstance.IsPBXMode)
            {
                maxCount = 50;
            }

            //テナントは31まであるので1から順番に31まで全て取に行くように
            for (int tenantNo = 1; tenantNo < 32; tenantNo++)
            {
                // The loops run over tenants 1 to 31 and page start serials 0 up to 999. Non-PBX
                // mode makes one page per tenant, 31 requests in all. PBX mode makes pages at 0,
                // 50, …, 950, which is 20 per tenant and 620 requests. Only the start serial is
                // bounded, so a page size that does not divide 1000 would make the last page ask
                // past 999.
                for (int startSerialNo = 0; startSerialNo < 1000; startSerialNo += maxCount)
                {
                    // A new request object is created for each page because each registered
                    // request keeps its own startSerialNo and tenantNo.
                    ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetSystemSpeedDialWithAllTenant reqGetSysSpeedDial = new ClientEngine.APIRequestDataStrucDefine.GetListMember.SReqGetSystemSpeedDialWithAllTenant();
                    reqGetSysSpeedDial.startSerialNo = startSerialNo;
                    reqGetSysSpeedDial.getNumber = maxCount;
                    reqGetSysSpeedDial.tenantNo = tenantNo;

                    ClientEngine.Controller.CAPIReqController.GetInstance.RegisterAPIQueue(reqGetSysSpeedDial);
                    // The counter is increased once per registered request, so it goes up by 31 or
                    // 620 in one run.
                    ClientEngine.Controller.CClientEngineDataBuffer.GetInstance.IncreaseSpeedDialCounter();
                }
            }

                // True is returned as soon as all requests are registered, not when the speed dial
                // data has been collected.
                return true;
        }
    }
}
