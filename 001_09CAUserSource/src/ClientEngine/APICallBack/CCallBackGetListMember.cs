/*
 * Turns replies from the KXCstaAPI layer into ClientEngine data structures and passes each one to
 * the client interface. Each callback takes a request ID, a result code and an optional reply. It
 * fills an event object with the ID, the result and usually the server type stored for that ID. It
 * then casts the reply to its concrete result type, copies and logs every entry field by field,
 * and calls the matching CClientEngineClientIF member. CRequestIdController is the shared state:
 * values stored under the request ID are read first, and the entry is removed once the result
 * counts as final. System speed dial replies can instead be gathered in buffer singletons.
 */
using System;
using System.Collections.Generic;
using LoggerIF;
using ClientEngine.Controller;
using KXCstaAPI;
using ClientEngine.DataStructure;
using RequestCommonResult = ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult;
using ConfGroupStatus = ClientEngine.DataStructure.CDataStrucMain.ConfGroupStatus;
using GroupCallMode = ClientEngine.DataStructure.CDataStrucMain.GroupCallMode;
using ConfAttendeeMemberType = ClientEngine.DataStructure.CDataStrucMain.ConfAttendeeMemberType;
using ConfFlowStatus = ClientEngine.DataStructure.CDataStrucMain.ConfFlowStatus;
using serverType = ClientEngine.DataStructure.CDataStrucServerInfor.serverType;

namespace ClientEngine.APICallBack
{
    /// <summary>
    /// Holds no fields. Each callback works only from its arguments, CRequestIdController, the
    /// buffer singletons and the static client interface, so one instance can serve any number of
    /// requests. The callbacks do not call each other, with two exceptions:
    /// GetSystemSpeedDial_Process routes a speed dial reply to GetSystemSpeedDial_CallBack or
    /// GetAllTenantSystemSpeedDial_Process.
    /// </summary>
    internal class CCallBackGetListMember
    {
        #region Get Feature List

        /// <summary>
        /// Builds a GetFeatureList event from a feature list reply and hands it to the client. When
        /// clsAbsReply is null, the event still goes out with request ID, result and server type
        /// but no features. listFeatureList is used without a null check, so the event type must
        /// create that list itself.
        /// </summary>
        public void GetFeatureList_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {

            CDataStructGetListMember.GetFeatureList eventReturn = new CDataStructGetListMember.GetFeatureList();
            eventReturn.reqResult = reqResult;
            // Reads the server the request was sent to while the reqID entry still exists.
            // RemoveFunctionID further down deletes that entry, so this lookup has to stay ahead
            // of it.
            eventReturn.ascId = CRequestIdController.GetServerType(reqID);
            
            #region [fill data from KX3000Lib for CallBack to Client]

            eventReturn.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetFeatureList_CallBack] reqID: " + reqID);

            #region [fill Result Status]
            eventReturn.reqResult = reqResult;
            CEngineLog.writeInfo("[APIResponse][GetFeatureList_CallBack] reqResult: " + reqResult);

            #endregion
          // A null reply skips all copying, and the result code alone then tells the client what
          // happened. The removal and the client call below still run in that case.
          if (null != clsAbsReply)
            {
                // This is an explicit cast, so a reply of any other KXCstaAPI type throws
                // InvalidCastException here. That happens before the client is notified and before
                // the request entry is removed.
                GetFeatureListResult ResultFeatureList = (GetFeatureListResult)clsAbsReply;
                
                CDataStructGetListMember.FeatureList featureList = null;
                // Each library entry is copied into a new ClientEngine object rather than passed
                // on, so the client only ever sees CDataStructGetListMember types. An empty
                // listFeatureList in the reply yields an event with zero features.
                foreach (FeatureList feature in ResultFeatureList.listFeatureList)
                {
                    #region[Get FT Digit for Collector]
                    // A fresh object is needed on every pass. Reusing the one declared before the
                    // loop would add the same reference again and again, and every list slot would
                    // end up holding the last entry's values.
                    featureList = new CDataStructGetListMember.FeatureList();
                    featureList.featureDigits = feature.featureDigits;
                    CEngineLog.writeInfo("[APIResponse][GetFeatureList_CallBack] featureDigits: " + feature.featureDigits);
                    #endregion

                    #region[Get Feature No for Collector]
                    featureList.featureNo = feature.featureNo;
                    CEngineLog.writeInfo("[APIResponse][GetFeatureList_CallBack] featureNo: " + feature.featureNo);
                    #endregion

                    #region[Get FT Flg for Collector]
                    featureList.flg = feature.flg;
                    CEngineLog.writeInfo("[APIResponse][GetFeatureList_CallBack] flg: " + feature.flg);
                    #endregion

                    // Entries keep the order in which the reply lists them; nothing here sorts
                    // them or removes duplicates.
                    eventReturn.listFeatureList.Add(featureList);
                }
            }
            #endregion

            /*If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection*/
            if (RequestCommonResult.RequestFail == reqResult || RequestCommonResult.LinkResult == reqResult)
            {
                // RequestFail and LinkResult count as final. For any other result code the entry
                // stays registered under reqID, so a later reply for the same ID can still be
                // matched to its function and server.
                CRequestIdController.RemoveFunctionID(reqID);
            }
            // Runs after the removal, so on a final result a client handler that looks up this
            // reqID in CRequestIdController will not find it. An exception thrown by the handler
            // is not caught here and propagates to whoever invoked this callback.
            CClientEngineClientIF.m_GetFeatureListReturn(eventReturn);
        }

        #endregion

        #region Get Trunk Group List

        /// <summary>
        /// Same flow as the feature list callback, but for trunk groups. Each entry carries a
        /// tenant number, a name and a trunk group number, copied one to one.
        /// </summary>
        public void GetTrunkGroupList_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {

            CDataStructGetListMember.GetTrunkGroupList eventReturn = new CDataStructGetListMember.GetTrunkGroupList();
            eventReturn.reqResult = reqResult;
            // As elsewhere, the server type has to be read before RemoveFunctionID clears the
            // reqID entry.
            eventReturn.ascId = CRequestIdController.GetServerType(reqID);
            
            #region [fill data from KX3000Lib for CallBack to Client]

            eventReturn.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetTrunkGroupList_CallBack] reqID: " + reqID);

            #region [fill Result Status]
            eventReturn.reqResult = reqResult;
            CEngineLog.writeInfo("[APIResponse][GetTrunkGroupList_CallBack] reqResult: " + reqResult);
            #endregion


            // Without a reply object the event still reaches the client, with an empty
            // listTrunkGroupList.
            if (null != clsAbsReply)
            {
                // The cast assumes the dispatcher only routes GetTrunkGroupListResult replies
                // here. Any other type throws before the client is notified.
                GetTrunkGroupListResult ResultTrunkGroupList = (GetTrunkGroupListResult)clsAbsReply;

                CDataStructGetListMember.TrunkGroupList objTrunkGroupList = null;
                // One CDataStructGetListMember.TrunkGroupList is produced per library entry, so a
                // reply with three trunk groups gives three list items in the same order.
                foreach (TrunkGroupList trunkList in ResultTrunkGroupList.listTrunkGroupList)
                {
                    #region[Set Tenant No Base For Trunk Group List]
                    // The object is created inside the loop so that each added item is a separate
                    // instance.
                    objTrunkGroupList = new CDataStructGetListMember.TrunkGroupList();
                    objTrunkGroupList.tenantNo = trunkList.tenantNo;
                    CEngineLog.writeInfo("[APIResponse][GetTrunkGroupList_CallBack] tenantNo: " + trunkList.tenantNo);
                    #endregion

                    #region[Get Trunkgroup For Trunk Group List]
                    objTrunkGroupList.trunkGroupName = trunkList.trunkGroupName;
                    CEngineLog.writeInfo("[APIResponse][GetTrunkGroupList_CallBack] trunkGroupName: " + trunkList.trunkGroupName);
                    #endregion

                    #region[Set Trunk Group No For Trunk Group List]
                    objTrunkGroupList.trunkGroupNo = trunkList.trunkGroupNo;
                    CEngineLog.writeInfo("[APIResponse][GetTrunkGroupList_CallBack] trunkGroupNo: " + trunkList.trunkGroupNo);
                    #endregion

                    // listTrunkGroupList must already exist on the event object; this code never
                    // creates it.
                    eventReturn.listTrunkGroupList.Add(objTrunkGroupList);
                }
            }
            #endregion

            /*If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection*/
            if (RequestCommonResult.RequestFail == reqResult || RequestCommonResult.LinkResult == reqResult)
            {
                // The entry is kept for result codes other than RequestFail and LinkResult, which
                // lets several intermediate replies arrive under one reqID.
                CRequestIdController.RemoveFunctionID(reqID);
            }
            // The client gets one event per reply. With intermediate results, one request can
            // therefore produce several events that share the same reqId.
            CClientEngineClientIF.m_GetTrunkGroupListReturn(eventReturn);
        }

        #endregion

        #region Get Trunk Group Member

        /// <summary>
        /// Converts a trunk group member reply. Each member carries CO number, device number, name
        /// and trunk group number. The flow matches the other list callbacks: fill, copy, remove on
        /// a final result, then notify.
        /// </summary>
        public void GetTrunkGroupMember_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {

            CDataStructGetListMember.GetTrunkGroupMember eventReturn = new CDataStructGetListMember.GetTrunkGroupMember();
            eventReturn.reqResult = reqResult;
            eventReturn.ascId = CRequestIdController.GetServerType(reqID);
            
            #region [fill data from KX3000Lib for CallBack to Client]

            eventReturn.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetTrunkGroupMember_CallBack] reqID: " + reqID);

            #region [fill Result Status]
            eventReturn.reqResult = reqResult;
            CEngineLog.writeInfo("[APIResponse][GetTrunkGroupMember_CallBack] reqResult: " + reqResult);
            #endregion

            if (null != clsAbsReply)
            {
                // The cast throws for a reply of another type, which leaves the reqID entry
                // registered and the client without an event.
                GetTrunkGroupMemberResult ResultTrunkGroupMember = (GetTrunkGroupMemberResult)clsAbsReply;

                CDataStructGetListMember.TrunkGroupMember TrunkGpoupMember = null;
                // Members are copied in reply order. A reply whose member list is empty produces
                // an event with an empty listTrunkGroupMember.
                foreach (TrunkGroupMember member in ResultTrunkGroupMember.listTrunkGroupMember)
                {
                    #region[Get CoNo For Trunk Group Member]
                    // A new member object per iteration keeps each list slot independent of the
                    // others.
                    TrunkGpoupMember = new CDataStructGetListMember.TrunkGroupMember();
                    TrunkGpoupMember.coNo = member.coNo;
                    CEngineLog.writeInfo("[APIResponse][GetTrunkGroupMember_CallBack] coNo: " + member.coNo);
                    #endregion

                    #region[Get Device Number For Trunk Group Member]
                    TrunkGpoupMember.deviceNumber = member.deviceNumber;
                    CEngineLog.writeInfo("[APIResponse][GetTrunkGroupMember_CallBack] deviceNumber: " + member.deviceNumber);
                    #endregion

                    #region[Get member Name For Trunk Group Member]
                    TrunkGpoupMember.memberName = member.memberName;
                    CEngineLog.writeInfo("[APIResponse][GetTrunkGroupMember_CallBack] memberName: " + member.memberName);
                    #endregion

                    #region[Get Trunk Group Number For Trunk Group Member]
                    TrunkGpoupMember.trunkGroupNo = member.trunkGroupNo;
                    CEngineLog.writeInfo("[APIResponse][GetTrunkGroupMember_CallBack] trunkGroupNo: " + member.trunkGroupNo);
                    #endregion

                    // The member is added only after all four fields are copied, so every item in
                    // the list is complete.
                    eventReturn.listTrunkGroupMember.Add(TrunkGpoupMember);
                }
            }
            #endregion

            /*If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection*/
            if (RequestCommonResult.RequestFail == reqResult || RequestCommonResult.LinkResult == reqResult)
            {
                // The reqID entry is removed only for RequestFail or LinkResult, and the server
                // type was already read near the top of the method.
                CRequestIdController.RemoveFunctionID(reqID);
            }
            // The handler runs outside any try block here. An exception from it escapes this
            // callback after the entry has already been removed.
            CClientEngineClientIF.m_GetTrunkGroupMemberReturn(eventReturn);
        }

        #endregion

        #region Get Extension Group List

        /// <summary>
        /// Converts an extension group list reply into GetExtensionGroupList. Each group keeps its
        /// name, number and tenant number, and nothing is read from CRequestIdController except the
        /// server type.
        /// </summary>
        public void GetExtensionGroupList_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {

            CDataStructGetListMember.GetExtensionGroupList eventReturn = new CDataStructGetListMember.GetExtensionGroupList();
            eventReturn.reqResult = reqResult;
            eventReturn.ascId = CRequestIdController.GetServerType(reqID);
            
            #region [fill data from KX3000Lib for CallBack to Client]

            eventReturn.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetExtensionGroupList_CallBack] reqID: " + reqID);

            #region [fill Result Status]
            eventReturn.reqResult = reqResult;
            CEngineLog.writeInfo("[APIResponse][GetExtensionGroupList_CallBack] reqResult: " + reqResult);
            #endregion

            if (null != clsAbsReply)
            {
                // The explicit cast fails with InvalidCastException on any other reply type,
                // before any entry is copied.
                GetExtensionGroupListResult ResultExtGroupList = (GetExtensionGroupListResult)clsAbsReply;

                CDataStructGetListMember.ExtensionGroupList ExtGroupList = null;

                // Every library ExtensionGroupList becomes one
                // CDataStructGetListMember.ExtensionGroupList, in the same order.
                foreach (ExtensionGroupList extList in ResultExtGroupList.listExtensionGroupList)
                {
                    #region[Get Extension Group Name For Extension Group List]
                    // The object is created here, at the top of the loop body, so that each group
                    // added below is its own instance.
                    ExtGroupList = new CDataStructGetListMember.ExtensionGroupList();
                    ExtGroupList.extGroupName = extList.extGroupName;
                    CEngineLog.writeInfo("[APIResponse][GetExtensionGroupList_CallBack] extGroupName: " + extList.extGroupName);
                    #endregion

                    #region[Get Extension Group Number For Extension Group List]
                    ExtGroupList.extGroupNo = extList.extGroupNo;
                    CEngineLog.writeInfo("[APIResponse][GetExtensionGroupList_CallBack] extGroupNo: " + extList.extGroupNo);
                    #endregion

                    #region[Get Tenant Number For Extension Group List]
                    ExtGroupList.tenantNo = extList.tenantNo;
                    CEngineLog.writeInfo("[APIResponse][GetExtensionGroupList_CallBack] tenantNo: " + extList.tenantNo);
                    #endregion

                    // listExtensionGroupList on the event must be non-null; the Add would throw
                    // otherwise.
                    eventReturn.listExtensionGroupList.Add(ExtGroupList);
                }
            }
            #endregion

            /*If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection*/
            if (RequestCommonResult.RequestFail == reqResult || RequestCommonResult.LinkResult == reqResult)
            {
                // Final results, RequestFail or LinkResult, remove the entry. Any other result
                // leaves it for later replies.
                CRequestIdController.RemoveFunctionID(reqID);
            }
            CClientEngineClientIF.m_GetExtensionGroupListReturn(eventReturn);
        }

        #endregion

        #region Get Extension Group Member

        /// <summary>
        /// Converts an extension group member reply. Each member brings six values: device no,
        /// device number, group number, name, number of B channels and PS number. All of them are
        /// copied as they are, without conversion.
        /// </summary>
        public void GetExtensionGroupMember_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {

            CDataStructGetListMember.GetExtensionGroupMember eventReturn = new CDataStructGetListMember.GetExtensionGroupMember();
            eventReturn.reqResult = reqResult;
            eventReturn.ascId = CRequestIdController.GetServerType(reqID);
            
            #region [fill data from KX3000Lib for CallBack to Client]

            eventReturn.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetExtensionGroupMember_CallBack] reqID: " + reqID);

            #region [fill Result Status]
            eventReturn.reqResult = reqResult;
            CEngineLog.writeInfo("[APIResponse][GetExtensionGroupMember_CallBack] reqResult: " + reqResult);
            #endregion

            if (null != clsAbsReply)
            {
                // A reply of the wrong type throws here, so the removal and the client call
                // further down are skipped.
                GetExtensionGroupMemberResult ResultExtGroupList = (GetExtensionGroupMemberResult)clsAbsReply;
                CDataStructGetListMember.ExtensionGroupMember extMember = null;
                // Iterates listExtensionGroupMemberList. An empty list gives the client an event
                // with no members but still the request ID and result.
                foreach (ExtensionGroupMember Member in ResultExtGroupList.listExtensionGroupMemberList)
                {
                    #region[Get Device No For Extension Group Member]
                    // A fresh member per pass keeps every list item separate.
                    extMember = new CDataStructGetListMember.ExtensionGroupMember();
                    extMember.deviceNo = Member.deviceNo;
                    CEngineLog.writeInfo("[APIResponse][GetExtensionGroupMember_CallBack] deviceNo: " + Member.deviceNo);
                    #endregion

                    #region[Get Device Number For Extension Group Member]
                    extMember.deviceNumber = Member.deviceNumber;
                    CEngineLog.writeInfo("[APIResponse][GetExtensionGroupMember_CallBack] deviceNumber: " + Member.deviceNumber);
                    #endregion

                    #region[Get Extension No For Extension Group Member]
                    extMember.extGroupNo = Member.extGroupNo;
                    CEngineLog.writeInfo("[APIResponse][GetExtensionGroupMember_CallBack] extGroupNo: " + Member.extGroupNo);
                    #endregion

                    #region[Get Member Name For Extension Group Member]
                    extMember.memberName = Member.memberName;
                    CEngineLog.writeInfo("[APIResponse][GetExtensionGroupMember_CallBack] memberName: " + Member.memberName);
                    #endregion

                    #region[Get Number Of Bch For Extension Group Member]
                    // numberOfBch is copied without any range check, so whatever count the library
                    // reports is what the client sees.
                    extMember.numberOfBch = Member.numberOfBch;
                    CEngineLog.writeInfo("[APIResponse][GetExtensionGroupMember_CallBack] numberOfBch: " + Member.numberOfBch);
                    #endregion

                    #region[Get PS No For Extension Group Member]
                    // psNo is the last field set before the member is added. The add comes after
                    // it, so the item is complete when it joins the list.
                    extMember.psNo = Member.psNo;
                    CEngineLog.writeInfo("[APIResponse][GetExtensionGroupMember_CallBack] psNo: " + Member.psNo);
                    #endregion

                    // The member list keeps reply order; no deduplication by device number is
                    // done.
                    eventReturn.listExtensionGroupMemberList.Add(extMember);
                }
            }
            #endregion

            /*If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection*/
            if (RequestCommonResult.RequestFail == reqResult || RequestCommonResult.LinkResult == reqResult)
            {
                // This removal happens only on RequestFail or LinkResult. Other results keep the
                // reqID mapping alive.
                CRequestIdController.RemoveFunctionID(reqID);
            }
            CClientEngineClientIF.m_GetExtensionGroupMemberReturn(eventReturn);
        }

        #endregion

        #region Get Incoming Group List

        /// <summary>
        /// Converts an incoming group list reply. Each group carries ACD mode, extension number,
        /// group device number, type, name and number, copied without translation.
        /// </summary>
        public void GetIncomingGroupList_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {

            CDataStructGetListMember.GetIncomingGroupList eventReturn = new CDataStructGetListMember.GetIncomingGroupList();
            eventReturn.reqResult = reqResult;
            eventReturn.ascId = CRequestIdController.GetServerType(reqID);
            #region [fill data from KX3000Lib for CallBack to Client]

            eventReturn.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetIncomingGroupList_CallBack] reqID: " + reqID);

            #region [fill Result Status]
            eventReturn.reqResult = reqResult;
            CEngineLog.writeInfo("[APIResponse][GetIncomingGroupList_CallBack] reqResult: " + reqResult);
            #endregion

            if (null != clsAbsReply)
            {
                // The cast has to match the reply type exactly. A mismatch throws before the
                // client is told anything.
                GetIncomingGroupListResult ResultIncomingList = (GetIncomingGroupListResult)clsAbsReply;

                CDataStructGetListMember.IncomingGroupList inComList = null;

                // One output item per library entry, in the same order.
                foreach (IncomingGroupList incomingList in ResultIncomingList.listIncomingGroupList)
                {
                    #region[Get ACD Mode For Incoming Group List]
                    inComList = new CDataStructGetListMember.IncomingGroupList();
                    // acdMode and groupType are copied as they stand, with no mapping to other
                    // ClientEngine values.
                    inComList.acdMode = incomingList.acdMode;
                    CEngineLog.writeInfo("[APIResponse][GetIncomingGroupList_CallBack] acdMode: " + incomingList.acdMode);
                    #endregion

                    #region[Get Ext Number For Incoming Group List]
                    inComList.extNumber = incomingList.extNumber;
                    CEngineLog.writeInfo("[APIResponse][GetIncomingGroupList_CallBack] extNumber: " + incomingList.extNumber);
                    #endregion

                    #region[Get Group Device Number For Incoming Group List]
                    inComList.groupDeviceNumber = incomingList.groupDeviceNumber;
                    CEngineLog.writeInfo("[APIResponse][GetIncomingGroupList_CallBack] groupDeviceNumber: " + incomingList.groupDeviceNumber);
                    #endregion

                    #region[Get Group Type For Incoming Group List]
                    inComList.groupType = incomingList.groupType;
                    CEngineLog.writeInfo("[APIResponse][GetIncomingGroupList_CallBack] groupType: " + incomingList.groupType);
                    #endregion

                    #region[Get Incoming Group Name For Incoming Group List]
                    inComList.incomingGroupName = incomingList.incomingGroupName;
                    CEngineLog.writeInfo("[APIResponse][GetIncomingGroupList_CallBack] incomingGroupName: " + incomingList.incomingGroupName);
                    #endregion

                    #region[Get Incoming Group No For Incoming Group List]
                    inComList.incomingGroupNo = incomingList.incomingGroupNo;
                    CEngineLog.writeInfo("[APIResponse][GetIncomingGroupList_CallBack] incomingGroupNo: " + incomingList.incomingGroupNo);
                    #endregion

                    // Items are added only after all six fields are set.
                    eventReturn.listIncomingGroupList.Add(inComList);
                }
            }
            #endregion

            /*If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection*/
            if (RequestCommonResult.RequestFail == reqResult || RequestCommonResult.LinkResult == reqResult)
            {
                // The entry is removed for RequestFail or LinkResult. The client is notified
                // either way.
                CRequestIdController.RemoveFunctionID(reqID);
            }
            CClientEngineClientIF.m_GetIncomingGroupListReturn(eventReturn);
        }

        #endregion

        #region Get Incoming Group Member

        /// <summary>
        /// Converts an incoming group member reply. Only the extension number and the group device
        /// number are carried per member.
        /// </summary>
        public void GetIncomingGroupMember_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {

            CDataStructGetListMember.GetIncomingGroupMember eventReturn = new CDataStructGetListMember.GetIncomingGroupMember();
            eventReturn.reqResult = reqResult;
            eventReturn.ascId = CRequestIdController.GetServerType(reqID);
            
            #region [fill data from KX3000Lib for CallBack to Client]

            eventReturn.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetIncomingGroupMember_CallBack] reqID: " + reqID);

            #region [fill Result Status]
            eventReturn.reqResult = reqResult;
            CEngineLog.writeInfo("[APIResponse][GetIncomingGroupMember_CallBack] reqResult: " + reqResult);
            #endregion

            if (null != clsAbsReply)
            {
                // Throws on a reply of another type; nothing after this line runs in that case.
                GetIncomingGroupMemberResult ResultIncomingGrouMember = (GetIncomingGroupMemberResult)clsAbsReply;

                CDataStructGetListMember.IncomingGroupMember inMember = null;

                // Iterates listIncomingGroupMember from the reply. Zero members gives an event
                // with an empty member list.
                foreach (IncomingGroupMember member in ResultIncomingGrouMember.listIncomingGroupMember)
                {
                    #region[Get Ext Number For Incoming Group Member]
                    inMember = new CDataStructGetListMember.IncomingGroupMember();
                    inMember.extNumber = member.extNumber;
                    CEngineLog.writeInfo("[APIResponse][GetIncomingGroupMember_CallBack] extNumber: " + member.extNumber);
                    #endregion

                    #region[Get Group Device Number For Incoming Group Member]
                    inMember.groupDeviceNumber = member.groupDeviceNumber;
                    CEngineLog.writeInfo("[APIResponse][GetIncomingGroupMember_CallBack] groupDeviceNumber: " + member.groupDeviceNumber);
                    #endregion

                    // Each member is a separate object, added in reply order.
                    eventReturn.listIncomingGroupMember.Add(inMember);
                }
            }
            #endregion

            /*If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection*/
            if (RequestCommonResult.RequestFail == reqResult || RequestCommonResult.LinkResult == reqResult)
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }
            // The client member is named m_GetIncomingGroupmemberReturn with a lowercase m in
            // member; a caller searching for the handler must use that exact name.
            CClientEngineClientIF.m_GetIncomingGroupmemberReturn(eventReturn);
        }

        #endregion

        #region Get VM Group List

        /// <summary>
        /// Converts a voice mail group list reply into GetVMGroupList. Each entry has a dialling
        /// number, a member name and a VM type.
        /// </summary>
        public void GetVMGroupList_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {

            CDataStructGetListMember.GetVMGroupList eventReturn = new CDataStructGetListMember.GetVMGroupList();
            eventReturn.reqResult = reqResult;
            eventReturn.ascId = CRequestIdController.GetServerType(reqID);
            
            #region [fill data from KX3000Lib for CallBack to Client]

            eventReturn.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetVMGroupList_CallBack] reqID: " + reqID);

            #region [fill Result Status]
            eventReturn.reqResult = reqResult;
            CEngineLog.writeInfo("[APIResponse][GetVMGroupList_CallBack] reqResult: " + reqResult);
            #endregion

            if (null != clsAbsReply)
            {
                GetVMGroupListResult ResultVMGroupList = (GetVMGroupListResult)clsAbsReply;

                CDataStructGetListMember.VMGroupList vmGroup = null;

                foreach (VMGroupList vmList in ResultVMGroupList.listVMGroupList)
                {
                    #region[Get Dial Number For VM Group List]
                    vmGroup = new CDataStructGetListMember.VMGroupList();
                    // The library field diallingNumber, with double l, is stored in the
                    // ClientEngine field dialingNumber, with single l.
                    vmGroup.dialingNumber = vmList.diallingNumber;
                    CEngineLog.writeInfo("[APIResponse][GetVMGroupList_CallBack] diallingNumber: " + vmList.diallingNumber);
                    #endregion

                    #region[Get Member Name For VM Group List]
                    vmGroup.memberName = vmList.memberName;
                    CEngineLog.writeInfo("[APIResponse][GetVMGroupList_CallBack] memberName: " + vmList.memberName);
                    #endregion

                    #region[Get VM Type For VM Group List]
                    vmGroup.vmType = vmList.vmType;
                    CEngineLog.writeInfo("[APIResponse][GetVMGroupList_CallBack] vmType: " + vmList.vmType);
                    #endregion

                    // Entries go into listVMGroupList in reply order.
                    eventReturn.listVMGroupList.Add(vmGroup);
                }
            }
            #endregion

            /*If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection*/
            if (RequestCommonResult.RequestFail == reqResult || RequestCommonResult.LinkResult == reqResult)
            {
                // Removal happens only on RequestFail or LinkResult, after the server type lookup
                // at the top of the method.
                CRequestIdController.RemoveFunctionID(reqID);
            }
            CClientEngineClientIF.m_GetVMGroupListReturn(eventReturn);
        }

        #endregion

        #region Get VM Group Member

        /// <summary>
        /// Converts a VM group member reply. Each member keeps its own dialling number and the
        /// dialling number of its group.
        /// </summary>
        public void GetVMGroupMember_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {

            CDataStructGetListMember.GetVMGroupMember eventReturn = new CDataStructGetListMember.GetVMGroupMember();
            eventReturn.reqResult = reqResult;
            eventReturn.ascId = CRequestIdController.GetServerType(reqID);
            
            #region [fill data from KX3000Lib for CallBack to Client]

            eventReturn.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetVMGroupMember_CallBack] reqID: " + reqID);

            #region [fill Result Status]
            eventReturn.reqResult = reqResult;
            CEngineLog.writeInfo("[APIResponse][GetVMGroupMember_CallBack] reqResult: " + reqResult);
            #endregion

            if (null != clsAbsReply)
            {
                GetVMGroupMemberResult ResultVMGroupMember = (GetVMGroupMemberResult)clsAbsReply;
                CDataStructGetListMember.VMGroupMember VmGroup = null;
                foreach (VMGroupMember vmMemmber in ResultVMGroupMember.listVMGroupMember)
                {
                    #region[Get Dial Number For VM Group Member]
                    VmGroup = new CDataStructGetListMember.VMGroupMember();
                    VmGroup.dialingNumber = vmMemmber.dialingNumber;
                    CEngineLog.writeInfo("[APIResponse][GetVMGroupMember_CallBack] dialingNumber: " + vmMemmber.dialingNumber);
                    #endregion

                    #region[Get Grp Dial Number For VM Group Member]
                    // The library's grpDiallingNumber is stored as grpDialingNumber. The spellings
                    // differ between the two types, but the value is copied unchanged.
                    VmGroup.grpDialingNumber = vmMemmber.grpDiallingNumber;
                    CEngineLog.writeInfo("[APIResponse][GetVMGroupMember_CallBack] grpDiallingNumber: " + vmMemmber.grpDiallingNumber);
                    #endregion

                    eventReturn.listVMGroupMember.Add(VmGroup);
                }
            }
            #endregion

            /*If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection*/
            if (RequestCommonResult.RequestFail == reqResult || RequestCommonResult.LinkResult == reqResult)
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }
            // The client gets the event whether or not the reply was null, and whatever the result
            // code.
            CClientEngineClientIF.m_GetVMGroupMemberReturn(eventReturn);
        }

        #endregion

        #region Get DoorPhone List

        /// <summary>
        /// Converts a door phone list reply. Each door phone contributes a device number, a door
        /// phone number and a member name.
        /// </summary>
        public void GetDoorphoneList_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {

            CDataStructGetListMember.GetDoorphoneList eventReturn = new CDataStructGetListMember.GetDoorphoneList();
            eventReturn.reqResult = reqResult;
            eventReturn.ascId = CRequestIdController.GetServerType(reqID);
            
            #region [fill data from KX3000Lib for CallBack to Client]

            eventReturn.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetDoorphoneList_CallBack] reqID: " + reqID);

            #region [fill Result Status]
            eventReturn.reqResult = reqResult;
            CEngineLog.writeInfo("[APIResponse][GetDoorphoneList_CallBack] reqResult: " + reqResult);
            #endregion

            if (null != clsAbsReply)
            {
                GetDoorphoneListResult ResultDoorPhoneList = (GetDoorphoneListResult)clsAbsReply;

                CDataStructGetListMember.DoorphoneList DoorPhone = null;
                // Iterates listDoorphoneList. A reply with no door phones still produces an event,
                // with an empty list.
                foreach (DoorphoneList doorList in ResultDoorPhoneList.listDoorphoneList)
                {
                    #region[Get Device Number For DoorPhone List]
                    DoorPhone = new CDataStructGetListMember.DoorphoneList();
                    DoorPhone.deviceNumber = doorList.deviceNumber;
                    CEngineLog.writeInfo("[APIResponse][GetDoorphoneList_CallBack] deviceNumber: " + doorList.deviceNumber);
                    #endregion

                    #region[Get DoorPhone No For DoorPhone List]
                    DoorPhone.doorPhoneNo = doorList.doorPhoneNo;
                    CEngineLog.writeInfo("[APIResponse][GetDoorphoneList_CallBack] doorPhoneNo: " + doorList.doorPhoneNo);
                    #endregion

                    #region[Get Member Name For DoorPhone List]
                    DoorPhone.memberName = doorList.memberName;
                    CEngineLog.writeInfo("[APIResponse][GetDoorphoneList_CallBack] memberName: " + doorList.memberName);
                    #endregion

                    // The door phone object is added after its three fields are copied.
                    eventReturn.listDoorphoneList.Add(DoorPhone);
                }
            }
            #endregion

            /*If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection*/
            if (RequestCommonResult.RequestFail == reqResult || RequestCommonResult.LinkResult == reqResult)
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }
            CClientEngineClientIF.m_GetDoorphoneListReturn(eventReturn);
        }

        #endregion

        #region Get ExternalSensor List

        /// <summary>
        /// Converts an external sensor list reply. Each sensor contributes a device number, a
        /// member name and a sensor number.
        /// </summary>
        public void GetExternalSensorList_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {

            CDataStructGetListMember.GetExternalSensorList eventReturn = new CDataStructGetListMember.GetExternalSensorList();
            eventReturn.reqResult = reqResult;
            eventReturn.ascId = CRequestIdController.GetServerType(reqID);
            #region [fill data from KX3000Lib for CallBack to Client]

            eventReturn.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetExternalSensorList_CallBack] reqID: " + reqID);

            #region [fill Result Status]
            eventReturn.reqResult = reqResult;
            CEngineLog.writeInfo("[APIResponse][GetExternalSensorList_CallBack] reqResult: " + reqResult);
            #endregion

            if (null != clsAbsReply)
            {
                // The cast throws InvalidCastException for any other reply type, leaving the reqID
                // entry in place.
                GetExternalSensorListResult ResultExtSensorList = (GetExternalSensorListResult)clsAbsReply;
                CDataStructGetListMember.ExternalSensorList extSensor = null;
                foreach (ExternalSensorList sensorList in ResultExtSensorList.listExternalSensorList)
                {
                    #region[Get Device Number For External Sensor List]
                    extSensor = new CDataStructGetListMember.ExternalSensorList();
                    extSensor.deviceNumber = sensorList.deviceNumber;
                    CEngineLog.writeInfo("[APIResponse][GetExternalSensorList_CallBack] deviceNumber: " + sensorList.deviceNumber);
                    #endregion

                    #region[Get Member Name For External Sensor List]
                    extSensor.memberName = sensorList.memberName;
                    CEngineLog.writeInfo("[APIResponse][GetExternalSensorList_CallBack] memberName: " + sensorList.memberName);
                    #endregion

                    #region[Get Sensor Number For External Sensor List]
                    extSensor.sensorNo = sensorList.sensorNo;
                    CEngineLog.writeInfo("[APIResponse][GetExternalSensorList_CallBack] sensorNo: " + sensorList.sensorNo);
                    #endregion

                    // Sensors are added in reply order; nothing here checks for duplicate sensor
                    // numbers.
                    eventReturn.listExternalSensorList.Add(extSensor);
                }
            }
            #endregion

            /*If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection*/
            if (RequestCommonResult.RequestFail == reqResult || RequestCommonResult.LinkResult == reqResult)
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }
            CClientEngineClientIF.m_GetExternalSensorListReturn(eventReturn);
        }

        #endregion

        #region Get SVM List

        /// <summary>
        /// Converts an SVM list reply. Each entry has only a dialling number and a member name.
        /// </summary>
        public void GetSVMList_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {

            CDataStructGetListMember.GetSVMList eventReturn = new CDataStructGetListMember.GetSVMList();
            eventReturn.reqResult = reqResult;
            eventReturn.ascId = CRequestIdController.GetServerType(reqID);
            
            #region [fill data from KX3000Lib for CallBack to Client]

            eventReturn.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetSVMList_CallBack] reqID: " + reqID);

            #region [fill Result Status]
            eventReturn.reqResult = reqResult;
            CEngineLog.writeInfo("[APIResponse][GetSVMList_CallBack] reqResult: " + reqResult);
            #endregion

            if (null != clsAbsReply)
            {
                GetSVMListResult ResultSVMList = (GetSVMListResult)clsAbsReply;

                CDataStructGetListMember.SVMList SvmList = null;

                foreach (SVMList svm in ResultSVMList.listSVMList)
                {
                    #region[Get Dial Number For SVM List]
                    SvmList = new CDataStructGetListMember.SVMList();
                    // As in the VM group list, diallingNumber on the library type maps to
                    // dialingNumber on the ClientEngine type.
                    SvmList.dialingNumber = svm.diallingNumber;
                    CEngineLog.writeInfo("[APIResponse][GetSVMList_CallBack] diallingNumber: " + svm.diallingNumber);
                    #endregion

                    #region[Get Member Name For SVM List]
                    SvmList.memberName = svm.memberName;
                    CEngineLog.writeInfo("[APIResponse][GetSVMList_CallBack] memberName: " + svm.memberName);
                    #endregion

                    eventReturn.listSVMList.Add(SvmList);
                }
            }
            #endregion

            /*If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection*/
            if (RequestCommonResult.RequestFail == reqResult || RequestCommonResult.LinkResult == reqResult)
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }
            // The handler receives the event after any removal from CRequestIdController.
            CClientEngineClientIF.m_GetSVMListReturn(eventReturn);
        }

        #endregion

        #region Get Absent Message

        /// <summary>
        /// Builds a single absent message result for one extension rather than a list. The
        /// extension number does not come from the reply; it is read from what was stored for reqID
        /// when the request was made.
        /// </summary>
        public void GetAbsentMessage_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {

            CDataStructGetListMember.GetAbsentMessage eventReturn = new CDataStructGetListMember.GetAbsentMessage();
            eventReturn.reqResult = reqResult;
            eventReturn.ascId = CRequestIdController.GetServerType(reqID);
            
            #region [fill data from KX3000Lib for CallBack to Client]

            eventReturn.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetAbsentMessage_CallBack] reqID: " + reqID);

            #region [fill Result Status]
            eventReturn.reqResult = reqResult;
            CEngineLog.writeInfo("[APIResponse][GetAbsentMessage_CallBack] reqResult: " + reqResult);
            #endregion

            if (null != clsAbsReply)
            {
                GetAbsentMessageResult ResultAbsentMsg = (GetAbsentMessageResult)clsAbsReply;
                #region[Get Absent Message For Absent Message]
                // Only the message and the UM presence number come from the reply object.
                eventReturn.absentMessage = ResultAbsentMsg.absentMessage;
                CEngineLog.writeInfo("[APIResponse][GetAbsentMessage_CallBack] absentMessage: " + eventReturn.absentMessage);
                #endregion

                #region[Get Extension Number For Absent Message]
                // This lookup must run before RemoveFunctionID below, which deletes the reqID
                // entry it reads from. It sits inside the null check, so a null reply leaves
                // extensionNumber unset.
                eventReturn.extensionNumber = CRequestIdController.GetExtensionNumber(reqID);
                CEngineLog.writeInfo("[APIResponse][GetAbsentMessage_CallBack] extensionNumber: " + eventReturn.extensionNumber);
                #endregion

                #region[Get UM Presence No For Absent Message]
                // umPresenceNo is copied as given, without validation.
                eventReturn.umPresenceNo = ResultAbsentMsg.umPresenceNo;
                CEngineLog.writeInfo("[APIResponse][GetAbsentMessage_CallBack] umPresenceNo: " + eventReturn.umPresenceNo);
                #endregion
            }
            #endregion

            /*If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection*/
            if (RequestCommonResult.RequestFail == reqResult || RequestCommonResult.LinkResult == reqResult)
            {
                // On a final result the stored extension number is gone after this call, which is
                // why it was copied into the event first.
                CRequestIdController.RemoveFunctionID(reqID);
            }
            CClientEngineClientIF.m_GetAbsentMessageReturn(eventReturn);
        }

        #endregion

        #region Get Data Forward Not Disturb

        /// <summary>
        /// Builds one forward and do-not-disturb result for a single extension. External and
        /// internal forward data are copied as separate pairs of dialling number, status and type.
        /// </summary>
        public void GetFwdDnd_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {
            CDataStructGetListMember.GetFwdDnd eventReturn = new CDataStructGetListMember.GetFwdDnd();
            eventReturn.reqResult = reqResult;
            eventReturn.ascId = CRequestIdController.GetServerType(reqID);
            
            #region [fill data from KX3000Lib for CallBack to Client]

            eventReturn.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetFwdDnd_CallBack] reqID: " + reqID);

            #region [fill Result Status]
            eventReturn.reqResult = reqResult;
            CEngineLog.writeInfo("[APIResponse][GetFwdDnd_CallBack] reqResult: " + reqResult);
            #endregion

            if (null != clsAbsReply)
            {
                // The cast throws for any other reply type. A null reply leaves all six forward
                // fields and the extension number at their defaults.
                GetFwdDndResult ResultFwdDnd = (GetFwdDndResult)clsAbsReply;
                
                #region[Get Ext Fwd. Dialling No For Data Forward Not Disturb]
                eventReturn.extFwdDiallingNo = ResultFwdDnd.extFwdDiallingNo;
                CEngineLog.writeInfo("[APIResponse][GetFwdDnd_CallBack] extFwdDiallingNo: " + eventReturn.extFwdDiallingNo);
                #endregion

                #region[Get Ext Fwd. Status For Data Forward Not Disturb]
                eventReturn.extFwdStatus = ResultFwdDnd.extFwdStatus;
                CEngineLog.writeInfo("[APIResponse][GetFwdDnd_CallBack] extFwdStatus: " + eventReturn.extFwdStatus);
                #endregion

                #region[Get Ext Type For Data Forward Not Disturb]
                eventReturn.extType = ResultFwdDnd.extType;
                CEngineLog.writeInfo("[APIResponse][GetFwdDnd_CallBack] extType: " + eventReturn.extType);
                #endregion

                #region[Get Int Fwd. Dialling No For Data Forward Not Disturb]
                eventReturn.intFwdDiallingNo = ResultFwdDnd.intFwdDiallingNo;
                CEngineLog.writeInfo("[APIResponse][GetFwdDnd_CallBack] intFwdDiallingNo: " + eventReturn.intFwdDiallingNo);
                #endregion

                #region[Get Int Fwd. Status For Data Forward Not Disturb]
                eventReturn.intFwdStatus = ResultFwdDnd.intFwdStatus;
                CEngineLog.writeInfo("[APIResponse][GetFwdDnd_CallBack] intFwdStatus: " + eventReturn.intFwdStatus);
                #endregion

                #region[Get Int Type For Data Forward Not Disturb]
                eventReturn.intType = ResultFwdDnd.intType;
                CEngineLog.writeInfo("[APIResponse][GetFwdDnd_CallBack] intType: " + eventReturn.intType);
                #endregion

                #region[Get Extension Number For Data Forward Not Disturb]
                // The extension is taken from the request registry, not from the reply, so it must
                // be read before the entry is removed below.
                eventReturn.extensionNumber = CRequestIdController.GetExtensionNumber(reqID);
                CEngineLog.writeInfo("[APIResponse][GetFwdDnd_CallBack] extensionNumber: " + eventReturn.extensionNumber);
                #endregion
            }
            #endregion

            /*If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection*/
            if (RequestCommonResult.RequestFail == reqResult || RequestCommonResult.LinkResult == reqResult)
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }
            // The event goes to the client even when the request failed. The client has to check
            // reqResult before trusting the forward fields.
            CClientEngineClientIF.m_GetFwdDndReturn(eventReturn);
        }

        #endregion

        #region Get System Speed Dial

        /// <summary>
        /// Handles one system speed dial reply for a single tenant. The reply either goes straight
        /// to the client or, while more requests are queued in CGetSystemSpeedDialBuffer, is added
        /// to that buffer's collector, and the next request is started.
        /// </summary>
        public void GetSystemSpeedDial_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {
            CDataStructGetListMember.GetSystemSpeedDial eventReturn = new CDataStructGetListMember.GetSystemSpeedDial();
            eventReturn.reqResult = reqResult;
            eventReturn.ascId = CRequestIdController.GetServerType(reqID);
            
            #region [fill data from KX3000Lib for CallBack to Client]

            eventReturn.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetSystemSpeedDial_CallBack] reqID: " + reqID);

            #region [fill Result Status]
            eventReturn.reqResult = reqResult;
            CEngineLog.writeInfo("[APIResponse][GetSystemSpeedDial_CallBack] reqResult: " + reqResult);
            #endregion
            #region[Get Tenant Number For System speed List]
            // Starts at 0 so that a failed parse leaves a defined tenant number.
            int tenantNo = 0;
            // The string stored under reqID and read through GetExtensionNumber is parsed as the
            // tenant number. A stored value of "7" gives 7. A value of "7a", a null, or
            // "99999999999" (which overflows Int32) makes TryParse return false and leaves 0.
            Int32.TryParse(CRequestIdController.GetExtensionNumber(reqID), out tenantNo);
            // The tenant number is set before the null check, so a failed request without a reply
            // still reports which tenant it was for.
            eventReturn.tenantNo = tenantNo;
            CEngineLog.writeInfo("[APIResponse][GetSystemSpeedDial_CallBack] tenant No: " + tenantNo);
            #endregion
            // Without a reply the speed dial list stays empty, but the buffer handling below still
            // runs.
            if (null != clsAbsReply)
            {
                GetSystemSpeedDialResult ResultSysSpdDial = (GetSystemSpeedDialResult)clsAbsReply;

                CDataStructGetListMember.SystemSpeedDial SysSpdList = null;

                // Every speed dial entry becomes a new ClientEngine object; an empty reply list
                // adds nothing.
                foreach (SystemSpeedDial sysSpd in ResultSysSpdDial.listSystemSpeedDial)
                {
                    #region[Get Registered Digits Number For System speed List]
                    SysSpdList = new CDataStructGetListMember.SystemSpeedDial();
                    SysSpdList.registeredDigits = sysSpd.registeredDigits;
                    CEngineLog.writeInfo("[APIResponse][GetSystemSpeedDial_CallBack] registeredDigits: " + sysSpd.registeredDigits);
                    #endregion

                    #region[Get SerialNumber For System speed List]
                    SysSpdList.serialNumber = sysSpd.serialNumber;
                    CEngineLog.writeInfo("[APIResponse][GetSystemSpeedDial_CallBack] serialNumber: " + sysSpd.serialNumber);
                    #endregion

                    #region[Get Speed Dial Name For System speed List]
                    SysSpdList.speedDialName = sysSpd.speedDialName;
                    CEngineLog.writeInfo("[APIResponse][GetSystemSpeedDial_CallBack] speedDialName: " + sysSpd.speedDialName);
                    #endregion

                    // Every entry is stamped with the same request-level tenant number, because
                    // the reply entries are not read for one.
                    SysSpdList.tenantNo = tenantNo;
                    eventReturn.listSystemSpeedDial.Add(SysSpdList);
                }
            }
            #endregion

            /*If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection*/
            if (RequestCommonResult.RequestFail == reqResult || RequestCommonResult.LinkResult == reqResult)
            {
                // The entry is removed before the buffer check. When paging continues, this reqID
                // is finished, and the next page is asked for by SpeedDialRequest.
                CRequestIdController.RemoveFunctionID(reqID);
            }
            /*A page of CGetSystemSpeedDialBuffer goes to its collector, then the next page is requested*/
            if (CGetSystemSpeedDialBuffer.GetInstance.SystemSpeedDialRequestList.Count > 0)
            {
                // This reply's entries are added before NextSpeedDial and SpeedDialRequest run, so
                // whatever those calls do with the collector already includes them.
                CGetSystemSpeedDialBuffer.GetInstance.SystemSpeedDialCollector.AddRange(eventReturn.listSystemSpeedDial);
                // Called only while the buffer's request list is non-empty, and always before
                // SpeedDialRequest.
                CGetSystemSpeedDialBuffer.GetInstance.NextSpeedDial();
                CGetSystemSpeedDialBuffer.GetInstance.SpeedDialRequest();
                // Returning here means the client gets nothing for this reply. With a non-empty
                // request list, every page is held back, and only a reply that arrives when the
                // list is empty reaches the client.
                return;
            }
            // The event carries only this reply's listSystemSpeedDial, not the contents of
            // CGetSystemSpeedDialBuffer's collector.
            CClientEngineClientIF.m_GetSystemSpeedDialReturn(eventReturn);
        }

        /// <summary>
        /// This function use to process getting system speed dial
        /// </summary>
        public void GetSystemSpeedDial_Process(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {
            // The Error value is only a starting point; the lookup below always overwrites it.
            CDataStrucMain.APIFunctonList functionName = CDataStrucMain.APIFunctonList.Error;

            /*Base On Request ID, Get Function Name From Request ID Collection*/
            functionName = CRequestIdController.GetFunctionName(reqID);

            #region[Select the suitable ClientEngine's Callback API base on the function name from remote]

            // Picks the handler from the function name registered for reqID, so the same speed
            // dial reply type can serve both a single-tenant and an all-tenant request.
            switch (functionName)
            {
                // A single-tenant request goes to GetSystemSpeedDial_CallBack, which notifies the
                // client or continues the paging buffer.
                case CDataStrucMain.APIFunctonList.GetSystemSpeedDial:
                    {
                        GetSystemSpeedDial_CallBack(reqID, reqResult, clsAbsReply);
                        break;
                    }
                // An all-tenant request goes to the collector of CClientEngineDataBuffer, and no
                // client event is raised from here.
                case CDataStrucMain.APIFunctonList.GetAllTenantSystemSpeedDial:
                    {
                        GetAllTenantSystemSpeedDial_Process(reqID, reqResult, clsAbsReply);
                        break;
                    }
                default:
                    {
                        // Any other function name, including Error, is only logged. The reqID
                        // entry is not removed and no client callback is made.
                        CEngineLog.writeInfo("[APIResponse][GetSystemSpeedDial_Process] default case: " + reqID);
                        break;
                    }
            }

            #endregion
        }

        /// <summary>
        /// This function use to process getting all tenant system speed dial
        /// </summary>
        public void GetAllTenantSystemSpeedDial_Process(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {
            #region [fill data from KX3000Lib for CallBack to Client]

            // Entries are collected only when the result is LinkResult and a reply is present. A
            // RequestFail, or any other result code, adds nothing even if a reply object is
            // passed.
            if (reqResult == RequestCommonResult.LinkResult && null != clsAbsReply)
            {
                // The cast throws for a reply that is not GetSystemSpeedDialResult, and the
                // counter and removal steps below are then skipped.
                GetSystemSpeedDialResult ResultSysSpdDial = (GetSystemSpeedDialResult)clsAbsReply;
                int tenantNo = 0;
                // The tenant number is parsed the same way as in the single-tenant callback. A
                // stored "3" gives 3, and text that is not a whole number gives 0.
                Int32.TryParse(CRequestIdController.GetExtensionNumber(reqID), out tenantNo);
                CDataStructGetListMember.SystemSpeedDial SysSpdList = null;

                // Every tenant's reply adds to one shared collector, so the collector ends up
                // holding entries from all tenants, each tagged with its tenantNo.
                foreach (SystemSpeedDial sysSpd in ResultSysSpdDial.listSystemSpeedDial)
                {
                    #region[Get Registered Digits Number For System speed List]
                    SysSpdList = new CDataStructGetListMember.SystemSpeedDial();
                    SysSpdList.registeredDigits = sysSpd.registeredDigits;
                    CEngineLog.writeInfo("[APIResponse][GetAllTenantSystemSpeedDial_Process] registeredDigits: " + sysSpd.registeredDigits);
                    #endregion

                    #region[Get SerialNumber For System speed List]
                    SysSpdList.serialNumber = sysSpd.serialNumber;
                    CEngineLog.writeInfo("[APIResponse][GetAllTenantSystemSpeedDial_Process] serialNumber: " + sysSpd.serialNumber);
                    #endregion

                    #region[Get Speed Dial Name For System speed List]
                    SysSpdList.speedDialName = sysSpd.speedDialName;
                    CEngineLog.writeInfo("[APIResponse][GetAllTenantSystemSpeedDial_Process] speedDialName: " + sysSpd.speedDialName);
                    #endregion

                    // The tenant tag is what lets entries from different tenants be told apart in
                    // the shared collector.
                    SysSpdList.tenantNo = tenantNo;

                    // Entries go straight into the CClientEngineDataBuffer singleton instead of
                    // into an event object, so nothing is passed to the client from this method.
                    CClientEngineDataBuffer.GetInstance.SystemSpeedDialCollector.Add(SysSpdList);
                }
            }
            #endregion

            // Only RequestFail and LinkResult close out a tenant request. Other result codes leave
            // the counter and the reqID entry untouched.
            if (RequestCommonResult.RequestFail == reqResult || RequestCommonResult.LinkResult == reqResult)            
            {
                if (RequestCommonResult.RequestFail == reqResult)
                {
                    // The failure flag is set before the counter is decreased, so any code
                    // triggered by the decrease already sees it. This method never clears the
                    // flag; one failed tenant is enough to set it.
                    CClientEngineDataBuffer.GetInstance.IsSpeedDialFail = true;
                }

                // Called exactly once for each tenant request that ends in RequestFail or
                // LinkResult. With two tenants, one that fails and one that succeeds, it runs
                // twice.
                CClientEngineDataBuffer.GetInstance.DecreaseSpeedDialCounter();

                #region[If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection]
                // The entry is removed after the counter step, and only for the two final result
                // codes checked above.
                CRequestIdController.RemoveFunctionID(reqID);
                #endregion
            }
        }

        #endregion

        #region GetBroadcastGroupList
        /// <summary>
        /// Converts a broadcast group list reply. Each group keeps only its name and number.
        /// </summary>
        public void GetBroadcastGroupList_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {

            CDataStructGetListMember.GetBroadcastGroupList eventReturn = new CDataStructGetListMember.GetBroadcastGroupList();
            eventReturn.reqResult = reqResult;
            eventReturn.ascId = CRequestIdController.GetServerType(reqID);
            
            #region [fill data from KX3000Lib for CallBack to Client]

            eventReturn.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetBroadcastGroupList_CallBack] reqID: " + reqID);

            #region [fill Result Status]
            eventReturn.reqResult = reqResult;
            CEngineLog.writeInfo("[APIResponse][GetBroadcastGroupList_CallBack] reqResult: " + reqResult);
            #endregion
            if (null != clsAbsReply)
            {
                GetBroadcastGroupListResult ResultBList = (GetBroadcastGroupListResult)clsAbsReply;

                CDataStructGetListMember.BroadcastGroupList broadList = null;

                // Iterates listBroadcastGroupList; an empty list still produces an event for the
                // client.
                foreach (BroadcastGroupList list in ResultBList.listBroadcastGroupList)
                {
                    #region[Get Broadcast Group Name For Broadcast Group List]
                    broadList = new CDataStructGetListMember.BroadcastGroupList();
                    broadList.broadcastGroupName = list.broadcastGroupName;
                    CEngineLog.writeInfo("[APIResponse][GetBroadcastGroupList_CallBack] broadcastGroupName: " + list.broadcastGroupName);
                    #endregion

                    #region[Get Broadcast group no For Broadcast Group List]
                    broadList.broadcastGroupNo = list.broadcastGroupNo;
                    CEngineLog.writeInfo("[APIResponse][GetBroadcastGroupList_CallBack] broadcastGroupNo: " + list.broadcastGroupNo);
                    #endregion

                    eventReturn.listBroadcastGroupList.Add(broadList);
                }
            }
            #endregion

            /*If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection*/
            if (RequestCommonResult.RequestFail == reqResult || RequestCommonResult.LinkResult == reqResult)
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }
            // The client is notified after the optional removal, whatever the result code.
            CClientEngineClientIF.m_GetBroadcastGroupListReturn(eventReturn);
        }
        #endregion

        #region GetBroadcastGroupMember
        /// <summary>
        /// Converts a broadcast group member reply. Each member keeps its dialling number and group
        /// number.
        /// </summary>
        public void GetBroadcastGroupMember_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {

            CDataStructGetListMember.GetBroadcastGroupMember eventReturn = new CDataStructGetListMember.GetBroadcastGroupMember();
            eventReturn.reqResult = reqResult;
            eventReturn.ascId = CRequestIdController.GetServerType(reqID);
            #region [fill data from KX3000Lib for CallBack to Client]

            eventReturn.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetBroadcastGroupMember_CallBack] reqID: " + reqID);

            #region [fill Result Status]
            eventReturn.reqResult = reqResult;
            CEngineLog.writeInfo("[APIResponse][GetBroadcastGroupMember_CallBack] reqResult: " + reqResult);
            #endregion
            if (null != clsAbsReply)
            {
                GetBroadcastGroupMemberResult ResultBMember = (GetBroadcastGroupMemberResult)clsAbsReply;

                CDataStructGetListMember.BroadcastGroupMember broadMember = null;

                // One member object per reply entry, in reply order.
                foreach (BroadcastGroupMember member in ResultBMember.listBroadcastGroupMember)
                {
                    #region[Get Dial Number For Broadcast Group List]
                    broadMember = new CDataStructGetListMember.BroadcastGroupMember();
                    broadMember.dialingNumber = member.dialingNumber;
                    CEngineLog.writeInfo("[APIResponse][GetBroadcastGroupMember_CallBack] dialingNumber: " + member.dialingNumber);
                    #endregion

                    #region[Get Group No. For Broadcast Group List]
                    broadMember.groupNo = member.groupNo;
                    CEngineLog.writeInfo("[APIResponse][GetBroadcastGroupMember_CallBack] groupNo: " + member.groupNo);
                    #endregion

                    eventReturn.listBroadcastGroupMember.Add(broadMember);
                }
            }
            #endregion

            /*If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection*/
            if (RequestCommonResult.RequestFail == reqResult || RequestCommonResult.LinkResult == reqResult)
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }
            CClientEngineClientIF.m_GetBroadcastGroupMemberReturn(eventReturn);
        }
        #endregion

        #region GetMessageWaitting
        /// <summary>
        /// Converts a message waiting reply for one extension into a list of dialling numbers.
        /// </summary>
        public void GetMessageWaiting_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {

            CDataStructGetListMember.GetMessageWaiting eventReturn = new CDataStructGetListMember.GetMessageWaiting();
            eventReturn.reqResult = reqResult;
            eventReturn.ascId = CRequestIdController.GetServerType(reqID);
            #region [fill data from KX3000Lib for CallBack to Client]

            eventReturn.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetMessageWaiting_CallBack] reqID: " + reqID);

            #region [fill Result Status]
            eventReturn.reqResult = reqResult;
            CEngineLog.writeInfo("[APIResponse][GetMessageWaiting_CallBack] reqResult: " + reqResult);
            #endregion

            // The own extension number is read only when a reply exists, so a null reply leaves
            // ownExtNumber unset.
            if (null != clsAbsReply)
            {
                // This lookup reads the reqID entry, so it must run before RemoveFunctionID below
                // deletes it.
                eventReturn.ownExtNumber = CRequestIdController.GetExtensionNumber(reqID);
                CEngineLog.writeInfo("[APIResponse][GetMessageWaiting_CallBack] ownExtNumber: " + eventReturn.ownExtNumber);

                GetMessageWaitingResult ResultMsgWaiting = (GetMessageWaitingResult)clsAbsReply;

                CDataStructGetListMember.MessageWaiting MsgWaiting = null;

                // Each MessageWaiting entry in the reply gives one ClientEngine MessageWaiting
                // that carries only diallingNumber.
                foreach (MessageWaiting objMsgWait in ResultMsgWaiting.listMessageWaiting)
                {
                    #region[Get Dial Number For Message Waiting]
                    MsgWaiting = new CDataStructGetListMember.MessageWaiting();
                    MsgWaiting.diallingNumber = objMsgWait.diallingNumber;
                    CEngineLog.writeInfo("[APIResponse][GetMessageWaiting_CallBack] groupNo: " + objMsgWait.diallingNumber);
                    #endregion

                    eventReturn.listMessageWaiting.Add(MsgWaiting);
                }
            }
            #endregion

            /*If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection*/
            if (RequestCommonResult.RequestFail == reqResult || RequestCommonResult.LinkResult == reqResult)
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }
            // The event carries the request's own extension plus the list gathered above.
            CClientEngineClientIF.m_GetMessageWaitingReturn(eventReturn);
        }
        #endregion

        #region GetICDGroupLoginLogoutState
        /// <summary>
        /// Converts an ICD group login and logout reply. Each entry keeps an extension number and
        /// its login state, copied without translation.
        /// </summary>
        public void GetICDGroupLoginLogoutState_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {

            CDataStructGetListMember.GetICDGroupLoginLogoutState eventReturn = new CDataStructGetListMember.GetICDGroupLoginLogoutState();
            eventReturn.reqResult = reqResult;
            eventReturn.ascId = CRequestIdController.GetServerType(reqID);
            #region [fill data from KX3000Lib for CallBack to Client]

            eventReturn.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetICDGroupLoginLogoutState_CallBack] reqID: " + reqID);

            #region [fill Result Status]
            eventReturn.reqResult = reqResult;
            CEngineLog.writeInfo("[APIResponse][GetICDGroupLoginLogoutState_CallBack] reqResult: " + reqResult);
            #endregion
            if (null != clsAbsReply)
            {
                GetICDGroupLoginLogoutStateResult ResultLogInOut = (GetICDGroupLoginLogoutStateResult)clsAbsReply;

                CDataStructGetListMember.ICDGroupLoginLogoutState logInOut = null;

                // One output item per reply entry; an empty reply list gives an empty
                // listICDGroupLoginLogoutState.
                foreach (ICDGroupLoginLogoutState ICDGroupLItem in ResultLogInOut.listICDGroupLoginLogoutState)
                {
                    #region[Get Ext. Number For ICD Group LoginLogout State]
                    logInOut = new CDataStructGetListMember.ICDGroupLoginLogoutState();
                    logInOut.extNumber = ICDGroupLItem.extNumber;
                    CEngineLog.writeInfo("[APIResponse][GetMessageWaiting_CallBack] extNumber: " + ICDGroupLItem.extNumber);
                    #endregion

                    #region[Get Login State For ICD Group LoginLogout State]
                    logInOut.loginState = ICDGroupLItem.loginState;
                    CEngineLog.writeInfo("[APIResponse][GetMessageWaiting_CallBack] loginState: " + ICDGroupLItem.loginState);
                    #endregion

                    eventReturn.listICDGroupLoginLogoutState.Add(logInOut);
                }
            }
            #endregion

            /*If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection*/
            if (RequestCommonResult.RequestFail == reqResult || RequestCommonResult.LinkResult == reqResult)
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }
            // The handler runs after any removal, outside a try block.
            CClientEngineClientIF.m_GetICDGroupLoginLogoutStateReturn(eventReturn);
        }
        #endregion

        #region GetExtDevData
        /// <summary>
        /// Builds a combined device data event for one extension. It holds the absent message, the
        /// extension group, a forward and do-not-disturb block, phone properties, associated
        /// incoming groups and message waiting numbers, all from one GetExtDevDataResult.
        /// </summary>
        public void GetExtDevData_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {

            CDataStructGetListMember.GetExtDevData eventReturn = new CDataStructGetListMember.GetExtDevData();
            eventReturn.reqResult = reqResult;
            eventReturn.ascId = CRequestIdController.GetServerType(reqID);
            #region [fill data from KX3000Lib for CallBack to Client]

            eventReturn.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetExtDevData_CallBack] reqID: " + reqID);

            #region [fill Result Status]
            eventReturn.reqResult = reqResult;
            CEngineLog.writeInfo("[APIResponse][GetExtDevData_CallBack] reqResult: " + reqResult);
            #endregion

            if (null != clsAbsReply)
            {
                // The cast throws for another reply type. A null reply leaves every section below
                // at its defaults.
                GetExtDevDataResult ResultExtDevData = (GetExtDevDataResult)clsAbsReply;

                #region Get Absent Message
                // The single absent message string is copied directly onto the event.
                eventReturn.AbsentMessage = ResultExtDevData.absentMessage;
                CEngineLog.writeInfo("[APIResponse][GetExtDevData_CallBack] AbsentMessage: " + eventReturn.AbsentMessage);
                #endregion

                #region Get Group Extension
                // ExtensionGroup is copied as a single value.
                eventReturn.ExtensionGroup = ResultExtDevData.ExtensionGroup;
                CEngineLog.writeInfo("[APIResponse][GetExtDevData_CallBack] ExtensionGroup: " + eventReturn.ExtensionGroup);
                #endregion

                #region Get FWD DND
                // eventReturn.FwdDnd and ResultExtDevData.FwdDnd are dereferenced without null
                // checks, so both nested objects must already exist.
                eventReturn.FwdDnd.extFwdDiallingNo = ResultExtDevData.FwdDnd.extFwdDiallingNo;
                CEngineLog.writeInfo("[APIResponse][GetExtDevData_CallBack] FwdDnd.extFwdDiallingNo: " + eventReturn.FwdDnd.extFwdDiallingNo);
                eventReturn.FwdDnd.extFwdStatus = ResultExtDevData.FwdDnd.extFwdStatus;
                CEngineLog.writeInfo("[APIResponse][GetExtDevData_CallBack] FwdDnd.extFwdStatus: " + eventReturn.FwdDnd.extFwdStatus);
                eventReturn.FwdDnd.extType = ResultExtDevData.FwdDnd.extType;
                CEngineLog.writeInfo("[APIResponse][GetExtDevData_CallBack] FwdDnd.extType: " + eventReturn.FwdDnd.extType);
                eventReturn.FwdDnd.intFwdDiallingNo = ResultExtDevData.FwdDnd.intFwdDiallingNo;
                CEngineLog.writeInfo("[APIResponse][GetExtDevData_CallBack] FwdDnd.intFwdDiallingNo: " + eventReturn.FwdDnd.intFwdDiallingNo);
                eventReturn.FwdDnd.intFwdStatus = ResultExtDevData.FwdDnd.intFwdStatus;
                CEngineLog.writeInfo("[APIResponse][GetExtDevData_CallBack] FwdDnd.intFwdStatus: " + eventReturn.FwdDnd.intFwdStatus);
                eventReturn.FwdDnd.intType = ResultExtDevData.FwdDnd.intType;
                CEngineLog.writeInfo("[APIResponse][GetExtDevData_CallBack] FwdDnd.intType: " + eventReturn.FwdDnd.intType);
                #endregion

                #region Get PhoneProperty

                // The phone properties are copied field by field into the event's own
                // PhoneProperty object, which must also already exist.
                eventReturn.PhoneProperty.lcdColumns = ResultExtDevData.PhoneProperty.lcdColumns;
                CEngineLog.writeInfo("[APIResponse][GetExtDevData_CallBack] PhoneProperty.lcdColumn: " + eventReturn.PhoneProperty.lcdColumns);
                eventReturn.PhoneProperty.lcdRows = ResultExtDevData.PhoneProperty.lcdRows;
                CEngineLog.writeInfo("[APIResponse][GetExtDevData_CallBack] PhoneProperty.lcdRows: " + eventReturn.PhoneProperty.lcdRows);
                eventReturn.PhoneProperty.numberOfCokeys = ResultExtDevData.PhoneProperty.numberOfCokeys;
                CEngineLog.writeInfo("[APIResponse][GetExtDevData_CallBack] PhoneProperty.numberOfCokeys: " + eventReturn.PhoneProperty.numberOfCokeys);
                eventReturn.PhoneProperty.numberOfSoftKeys = ResultExtDevData.PhoneProperty.numberOfSoftKeys;
                CEngineLog.writeInfo("[APIResponse][GetExtDevData_CallBack] PhoneProperty.numberOfSoftKeys: " + eventReturn.PhoneProperty.numberOfSoftKeys);
                eventReturn.PhoneProperty.phoneCode = ResultExtDevData.PhoneProperty.phoneCode;
                CEngineLog.writeInfo("[APIResponse][GetExtDevData_CallBack] PhoneProperty.phoneCode: " + eventReturn.PhoneProperty.phoneCode);
                eventReturn.PhoneProperty.portType = ResultExtDevData.PhoneProperty.portType;
                CEngineLog.writeInfo("[APIResponse][GetExtDevData_CallBack] PhoneProperty.portType: " + eventReturn.PhoneProperty.portType);
                eventReturn.PhoneProperty.spPhone = ResultExtDevData.PhoneProperty.spPhone;
                CEngineLog.writeInfo("[APIResponse][GetExtDevData_CallBack] PhoneProperty.spPhone: " + eventReturn.PhoneProperty.spPhone);
                #endregion

                #region Get Extension Number
                // Read from the request registry, so it must happen before RemoveFunctionID
                // further down.
                eventReturn.extensionNumber = CRequestIdController.GetExtensionNumber(reqID);
                // The same extension is written into the nested FwdDnd block, so that block also
                // names its extension when it is used on its own.
                eventReturn.FwdDnd.extensionNumber = eventReturn.extensionNumber;
                #endregion

                #region Get Association Incoming Group

                CDataStructGetListMember.AssocIncomGroup objAssocInGrp = null;
                // Each associated incoming group becomes its own object; an empty reply list
                // leaves listAssocIncomGroup empty.
                foreach (AssocIncomGroup objGrp in ResultExtDevData.listAssocIncomGroup)
                {
                    objAssocInGrp = new CDataStructGetListMember.AssocIncomGroup();
                    objAssocInGrp.assocIncomGroup = objGrp.assocIncomGroup;
                    CEngineLog.writeInfo("[APIResponse][GetExtDevData_CallBack] assocIncomGroup: " + objGrp.assocIncomGroup);
                    eventReturn.listAssocIncomGroup.Add(objAssocInGrp);
                }
                #endregion

                #region Get Message Waiting


                CDataStructGetListMember.MessageWaiting objMsgWait = null;
                // Same copy as in GetMessageWaiting_CallBack, but the results land in this event's
                // listMessageWaiting.
                foreach (MessageWaiting item in ResultExtDevData.listMessageWaiting)
                {
                    objMsgWait = new CDataStructGetListMember.MessageWaiting();
                    objMsgWait.diallingNumber = item.diallingNumber;
                    CEngineLog.writeInfo("[APIResponse][GetExtDevData_CallBack] diallingNumber: " + item.diallingNumber);
                    eventReturn.listMessageWaiting.Add(objMsgWait);
                }

                #endregion

            }
            #endregion

            /*If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection*/
            if (RequestCommonResult.RequestFail == reqResult || RequestCommonResult.LinkResult == reqResult)
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }
            // One event carries all sections; the client gets no separate events for them.
            CClientEngineClientIF.m_GetExtDevDataReturn(eventReturn);
        }
        #endregion

        #region GetParKDevice
        /// <summary>
        /// Converts a park device reply. Each entry keeps an area number and a park device ID.
        /// </summary>
        public void GetParkDevice_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {

            CDataStructGetListMember.GetParkDevice eventReturn = new CDataStructGetListMember.GetParkDevice();
            eventReturn.reqResult = reqResult;
            eventReturn.ascId = CRequestIdController.GetServerType(reqID);
            #region [fill data from KX3000Lib for CallBack to Client]

            eventReturn.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetParkDevice_CallBack] reqID: " + reqID);

            #region [fill Result Status]
            eventReturn.reqResult = reqResult;
            CEngineLog.writeInfo("[APIResponse][GetParkDevice_CallBack] reqResult: " + reqResult);
            #endregion
            if (null != clsAbsReply)
            {
                GetParkDeviceResult ResultParkDev = (GetParkDeviceResult)clsAbsReply;

                CDataStructGetListMember.ParkDevice park = null;

                // Iterates listParkDevice in reply order; nothing is filtered out.
                foreach (ParkDevice dev in ResultParkDev.listParkDevice)
                {
                    #region[Get Area Number For Park Device List]
                    park = new CDataStructGetListMember.ParkDevice();
                    park.areaNumber = dev.areaNumber;
                    CEngineLog.writeInfo("[APIResponse][GetParkDevice_CallBack] areaNumber: " + dev.areaNumber);
                    #endregion

                    #region[Get Park Device ID For Park Device List]
                    park.parkDevID = dev.parkDevID;
                    CEngineLog.writeInfo("[APIResponse][GetParkDevice_CallBack] parkDevID: " + dev.parkDevID);
                    #endregion

                    eventReturn.listParkDevice.Add(park);
                }
            }
            #endregion

            /*If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection*/
            if (RequestCommonResult.RequestFail == reqResult || RequestCommonResult.LinkResult == reqResult)
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }
            CClientEngineClientIF.m_GetParkDeviceReturn(eventReturn);
        }
        #endregion

        /// <summary>
        /// Converts a paging group reply. Each entry keeps a device number and a status.
        /// </summary>
        public void GetPagingGroup_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {

            CDataStructGetListMember.GetPagingGroup eventReturn = new CDataStructGetListMember.GetPagingGroup();
            eventReturn.reqResult = reqResult;
            eventReturn.ascId = CRequestIdController.GetServerType(reqID);

            #region [fill data from KX3000Lib for CallBack to Client]

            eventReturn.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetPagingGroup_CallBack] reqID: " + reqID);

            #region [fill Result Status]
            eventReturn.reqResult = reqResult;
            CEngineLog.writeInfo("[APIResponse][GetPagingGroup_CallBack] reqResult: " + reqResult);
            #endregion

            if (null != clsAbsReply)
            {
                GetPagingGroupResult ResultPG = (GetPagingGroupResult)clsAbsReply;

                CDataStructGetListMember.PagingGroup pagingGroup = null;

                // One PagingGroup object per reply entry, with status copied as given.
                foreach (PagingGroup pg in ResultPG.listPagingGroup)
                {
                    #region[Get Device Number For Paging Group List]
                    pagingGroup = new CDataStructGetListMember.PagingGroup();
                    pagingGroup.deviceNumber = pg.deviceNumber;
                    CEngineLog.writeInfo("[APIResponse][GetPagingGroup_CallBack] deviceNumber: " + pg.deviceNumber);
                    #endregion

                    #region[Get Status For Paging Group List]
                    pagingGroup.status = pg.status;
                    CEngineLog.writeInfo("[APIResponse][GetPagingGroup_CallBack] status: " + pg.status);
                    #endregion

                    eventReturn.listPagingGroup.Add(pagingGroup);
                }
            }
            #endregion

            /*If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection*/
            if (RequestCommonResult.RequestFail == reqResult || RequestCommonResult.LinkResult == reqResult)
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }
            CClientEngineClientIF.m_GetPagingGroupReturn(eventReturn);
        }

        #region GetExternalPager
        /// <summary>
        /// Converts an external pager reply. Each pager keeps its device number, extension number
        /// and status.
        /// </summary>
        public void GetExternalPager_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {

            CDataStructGetListMember.GetExternalPager eventReturn = new CDataStructGetListMember.GetExternalPager();
            eventReturn.reqResult = reqResult;
            eventReturn.ascId = CRequestIdController.GetServerType(reqID);
            #region [fill data from KX3000Lib for CallBack to Client]

            eventReturn.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetExternalPager_CallBack] reqID: " + reqID);

            #region [fill Result Status]
            eventReturn.reqResult = reqResult;
            CEngineLog.writeInfo("[APIResponse][GetExternalPager_CallBack] reqResult: " + reqResult);
            #endregion

            if (null != clsAbsReply)
            {
                GetExternalPagerResult ResultEP = (GetExternalPagerResult)clsAbsReply;

                CDataStructGetListMember.ExternalPager extPager = null;

                // Iterates listExternalPager; an empty reply list produces an event without
                // pagers.
                foreach (ExternalPager ep in ResultEP.listExternalPager)
                {
                    #region[Get Device Number For External Pager List]
                    extPager = new CDataStructGetListMember.ExternalPager();
                    extPager.deviceNumber = ep.deviceNumber;
                    CEngineLog.writeInfo("[APIResponse][GetExternalPager_CallBack] deviceNumber: " + ep.deviceNumber);
                    #endregion

                    #region[Get Extension No For External Pager List]
                    extPager.extensionNo = ep.extensionNo;
                    CEngineLog.writeInfo("[APIResponse][GetExternalPager_CallBack] extensionNo: " + ep.extensionNo);
                    #endregion

                    #region[Get Status For External Pager List]
                    extPager.status = ep.status;
                    CEngineLog.writeInfo("[APIResponse][GetExternalPager_CallBack] status: " + ep.status);
                    #endregion

                    // Items are added to the event's listPagingGroup member, and client code has
                    // to read that member to get the pagers.
                    eventReturn.listPagingGroup.Add(extPager);
                }
            }
            #endregion

            /*If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection*/
            if (RequestCommonResult.RequestFail == reqResult || RequestCommonResult.LinkResult == reqResult)
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }
            CClientEngineClientIF.m_GetExternalPagerReturn(eventReturn);
        }
        #endregion

        #region GetAllAbsentMessage
        /// <summary>
        /// Builds a list of absent messages across extensions. Unlike GetAbsentMessage_CallBack,
        /// each entry carries its own extension number from the reply, so nothing extra is read
        /// from the request registry.
        /// </summary>
        public void GetAllAbsentMessage_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {

            CDataStructGetListMember.GetAllAbsentMessage eventReturn = new CDataStructGetListMember.GetAllAbsentMessage();
            eventReturn.reqResult = reqResult;
            eventReturn.ascId = CRequestIdController.GetServerType(reqID);
            #region [fill data from KX3000Lib for CallBack to Client]

            eventReturn.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetAllAbsentMessage_CallBack] reqID: " + reqID);

            #region [fill Result Status]
            eventReturn.reqResult = reqResult;
            CEngineLog.writeInfo("[APIResponse][GetAllAbsentMessage_CallBack] reqResult: " + reqResult);
            #endregion
            if (null != clsAbsReply)
            {
                // The reply is cast to GetAbsentMessageListResult; another type throws before the
                // client is notified.
                GetAbsentMessageListResult ResultAbsentMsgList = (GetAbsentMessageListResult)clsAbsReply;
                CDataStructGetListMember.GetAbsentMessage ExtAbsentMsg = null;
                // Each GetAbsentMessageResult in AbsentMsgList becomes a separate GetAbsentMessage
                // object in listAbsentMessage.
                foreach (GetAbsentMessageResult AbsMsgList in ResultAbsentMsgList.AbsentMsgList)
                {
                    #region[Get Absent Message For All Absent Message]
                    ExtAbsentMsg = new CDataStructGetListMember.GetAbsentMessage();
                    ExtAbsentMsg.absentMessage = AbsMsgList.absentMessage;
                    CEngineLog.writeInfo("[APIResponse][GetAllAbsentMessage_CallBack] absentMessage: " + AbsMsgList.absentMessage);
                    #endregion

                    #region[Get Extension Number For All Absent Message]
                    // The per-entry extNumber is copied into extensionNumber, so every message
                    // names its own extension.
                    ExtAbsentMsg.extensionNumber = AbsMsgList.extNumber;
                    CEngineLog.writeInfo("[APIResponse][GetAllAbsentMessage_CallBack] extensionNumber: " + AbsMsgList.extNumber);
                    #endregion

                    #region[Get UM Presence No For All Absent Message]
                    ExtAbsentMsg.umPresenceNo = AbsMsgList.umPresenceNo;
                    CEngineLog.writeInfo("[APIResponse][GetAllAbsentMessage_CallBack] umPresenceNo: " + AbsMsgList.umPresenceNo);
                    #endregion

                    eventReturn.listAbsentMessage.Add(ExtAbsentMsg);
                }
            }
            #endregion

            /*If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection*/
            if (RequestCommonResult.RequestFail == reqResult || null != clsAbsReply)
            {
                // The removal rule differs from the single-item callbacks: the entry goes whenever
                // a reply object is present, whatever its result, or on RequestFail. A LinkResult
                // arriving with a null reply keeps the entry.
                CRequestIdController.RemoveFunctionID(reqID);
            }
            CClientEngineClientIF.m_GetAllAbsentMessageReturn(eventReturn);
        }
        #endregion

        #region GetAllFwdDnd
        /// <summary>
        /// Builds a list of forward and do-not-disturb records, one for each extension in the
        /// reply, using GetFwdDnd objects as list items.
        /// </summary>
        public void GetAllFwdDnd_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {

            CDataStructGetListMember.GetAllFwdDnd eventReturn = new CDataStructGetListMember.GetAllFwdDnd();
            eventReturn.reqResult = reqResult;
            eventReturn.ascId = CRequestIdController.GetServerType(reqID);
            #region [fill data from KX3000Lib for CallBack to Client]

            eventReturn.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetAllFwdDnd_CallBack] reqID: " + reqID);

            #region [fill Result Status]
            eventReturn.reqResult = reqResult;
            CEngineLog.writeInfo("[APIResponse][GetAllFwdDnd_CallBack] reqResult: " + reqResult);
            #endregion
            if (null != clsAbsReply)
            {
                // Cast to GetFwdDNDListResult; another reply type throws InvalidCastException
                // here.
                GetFwdDNDListResult ResultFwdDndList = (GetFwdDNDListResult)clsAbsReply;
                CDataStructGetListMember.GetFwdDnd FwdDndStatus = null;
                // Iterates FwdDNDList; each record copies external and internal forward data plus
                // its own extension number.
                foreach (GetFwdDndResult fwdDnd in ResultFwdDndList.FwdDNDList)
                {
                    #region[Get Ext Fwd. Dialling No For Data Forward Not Disturb]
                    FwdDndStatus = new CDataStructGetListMember.GetFwdDnd();
                    FwdDndStatus.extFwdDiallingNo = fwdDnd.extFwdDiallingNo;
                    CEngineLog.writeInfo("[APIResponse][GetAllFwdDnd_CallBack] extFwdDiallingNo: " + FwdDndStatus.extFwdDiallingNo);
                    #endregion

                    #region[Get Ext Fwd. Status For Data Forward Not Disturb]
                    FwdDndStatus.extFwdStatus = fwdDnd.extFwdStatus;
                    CEngineLog.writeInfo("[APIResponse][GetAllFwdDnd_CallBack] extFwdStatus: " + FwdDndStatus.extFwdStatus);
                    #endregion

                    #region[Get Ext Type For Data Forward Not Disturb]
                    FwdDndStatus.extType = fwdDnd.extType;
                    CEngineLog.writeInfo("[APIResponse][GetAllFwdDnd_CallBack] extType: " + FwdDndStatus.extType);
                    #endregion

                    #region[Get Int Fwd. Dialling No For Data Forward Not Disturb]
                    FwdDndStatus.intFwdDiallingNo = fwdDnd.intFwdDiallingNo;
                    CEngineLog.writeInfo("[APIResponse][GetAllFwdDnd_CallBack] intFwdDiallingNo: " + FwdDndStatus.intFwdDiallingNo);
                    #endregion

                    #region[Get Int Fwd. Status For Data Forward Not Disturb]
                    FwdDndStatus.intFwdStatus = fwdDnd.intFwdStatus;
                    CEngineLog.writeInfo("[APIResponse][GetAllFwdDnd_CallBack] intFwdStatus: " + FwdDndStatus.intFwdStatus);
                    #endregion

                    #region[Get Int Type For Data Forward Not Disturb]
                    FwdDndStatus.intType = fwdDnd.intType;
                    CEngineLog.writeInfo("[APIResponse][GetAllFwdDnd_CallBack] intType: " + FwdDndStatus.intType);
                    #endregion

                    #region[Get Extension Number For Data Forward Not Disturb]
                    // The extension comes from the reply entry, not from CRequestIdController, so
                    // it does not depend on the registry still holding reqID.
                    FwdDndStatus.extensionNumber = fwdDnd.extNumber;
                    CEngineLog.writeInfo("[APIResponse][GetAllFwdDnd_CallBack] extensionNumber: " + FwdDndStatus.extensionNumber);
                    #endregion

                    eventReturn.listFwdDnd.Add(FwdDndStatus);
                }
            }
            #endregion

            /*If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection*/
            if (RequestCommonResult.RequestFail == reqResult || null != clsAbsReply)
            {
                // The entry is removed when any reply object arrives or the request fails. With a
                // null reply and a result other than RequestFail, it stays registered.
                CRequestIdController.RemoveFunctionID(reqID);
            }
            CClientEngineClientIF.m_GetAllFwdDndReturn(eventReturn);
        }
        #endregion

        /// <summary>
        /// Converts a wake-up list reply into GetAllWakeUpListResult. Each entry becomes a
        /// CDataStrucServerInfor.GetSystemDataInfoWakeUp object rather than a
        /// CDataStructGetListMember type.
        /// </summary>
        public void GetAllWakeup_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {

            // The event type name GetAllWakeUpListResult is used with that exact spelling by the
            // client member m_GetAllWakeupReturn.
            CDataStructGetListMember.GetAllWakeUpListResult eventReturn = new CDataStructGetListMember.GetAllWakeUpListResult();
            eventReturn.reqResult = reqResult;
            eventReturn.ascId = CRequestIdController.GetServerType(reqID);

            #region [fill data from KX3000Lib for CallBack to Client]

            eventReturn.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetAllWakeup_CallBack] reqID: " + reqID);

            #region [fill Result Status]
            eventReturn.reqResult = reqResult;
            CEngineLog.writeInfo("[APIResponse][GetAllWakeup_CallBack] reqResult: " + reqResult);
            #endregion

            if (null != clsAbsReply)
            {
                GetWakeUpListResult ResultAllWakeUp = (GetWakeUpListResult)clsAbsReply;

                // The item type comes from CDataStrucServerInfor, so code consuming this list
                // needs that namespace's type, not a CDataStructGetListMember one.
                CDataStrucServerInfor.GetSystemDataInfoWakeUp systemData = null;

                // Each entry copies the extension, bltime, hour, minute and schedule; hour and
                // minute are passed on without range checks.
                foreach (GetSystemDataInfoWakeUp sysDtData in ResultAllWakeUp.WakeUpList)
                {
                    systemData = new CDataStrucServerInfor.GetSystemDataInfoWakeUp();
                    systemData.extNumber = sysDtData.extNumber;
                    CEngineLog.writeInfo("[APIResponse][GetAllWakeup_CallBack] extensionNumber: " + sysDtData.extNumber);
                    systemData.bltime = sysDtData.bltime;
                    CEngineLog.writeInfo("[APIResponse][GetAllWakeup_CallBack] bltime: " + sysDtData.bltime);
                    systemData.hour = sysDtData.hour;
                    CEngineLog.writeInfo("[APIResponse][GetAllWakeup_CallBack] hour: " + sysDtData.hour);
                    systemData.minute = sysDtData.minute;
                    CEngineLog.writeInfo("[APIResponse][GetAllWakeup_CallBack] minute: " + sysDtData.minute);
                    systemData.schedule = sysDtData.schedule;
                    CEngineLog.writeInfo("[APIResponse][GetAllWakeup_CallBack] schedule: " + sysDtData.schedule);
                    eventReturn.WakeUpList.Add(systemData);
                }
            }
            #endregion

            /*If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection*/
            if (RequestCommonResult.RequestFail == reqResult || null != clsAbsReply)
            {
                // As in the other list-wide callbacks, the entry is removed whenever a reply
                // object is present or the request failed.
                CRequestIdController.RemoveFunctionID(reqID);
            }
            CClientEngineClientIF.m_GetAllWakeupReturn(eventReturn);
        }

        /// <summary>
        /// Converts a call log lock list into GetAllCallLockLogResult. The numeric lock value is
        /// turned into a bool for each extension.
        /// </summary>
        public void GetAllCallLockLog_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {

            CDataStructGetListMember.GetAllCallLockLogResult eventReturn = new CDataStructGetListMember.GetAllCallLockLogResult();
            eventReturn.reqResult = reqResult;
            eventReturn.ascId = CRequestIdController.GetServerType(reqID);

            #region [fill data from KX3000Lib for CallBack to Client]

            eventReturn.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetAllCallLockLog_CallBack] reqID: " + reqID);

            #region [fill Result Status]
            eventReturn.reqResult = reqResult;
            CEngineLog.writeInfo("[APIResponse][GetAllCallLockLog_CallBack] reqResult: " + reqResult);
            #endregion

            if (null != clsAbsReply)
            {
                GetCallLogLockListResult ResultAllCallLog = (GetCallLogLockListResult)clsAbsReply;

                CDataStrucServerInfor.GetSystemDataInfoCallLockLog systemData = null;

                foreach (GetSystemDataInfoCallLockLog sysDtData in ResultAllCallLog.CallLogLockList)
                {
                    systemData = new CDataStrucServerInfor.GetSystemDataInfoCallLockLog();

                    // iLock of 0 maps to bLock true, and any other value, for example 1 or -1,
                    // maps to false. The raw value is logged below, not the mapped one.
                    if (sysDtData.iLock == 0)
                    {
                        systemData.bLock = true;
                    }
                    else
                    {
                        systemData.bLock = false;
                    }
                    CEngineLog.writeInfo("[APIResponse][GetAllCallLockLog_CallBack] iLock: " + sysDtData.iLock);
                    systemData.extNumber = sysDtData.extNumber;
                    CEngineLog.writeInfo("[APIResponse][GetAllCallLockLog_CallBack] extNumber: " + sysDtData.extNumber);
                    eventReturn.CallLogLockList.Add(systemData);
                }
            }
            #endregion

            /*If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection*/
            if (RequestCommonResult.RequestFail == reqResult || null != clsAbsReply)
            {
                // The entry is removed when a reply arrives or on RequestFail, after the list has
                // been built.
                CRequestIdController.RemoveFunctionID(reqID);
            }
            CClientEngineClientIF.m_GetAllCallLockLogReturn(eventReturn);
        }

        /// <summary>
        /// Converts a remote lock list into GetAllRemoteLockResult. It uses the same 0-to-true
        /// mapping as the call log lock callback.
        /// </summary>
        public void GetAllRemoteLock_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {

            CDataStructGetListMember.GetAllRemoteLockResult eventReturn = new CDataStructGetListMember.GetAllRemoteLockResult();
            eventReturn.reqResult = reqResult;
            eventReturn.ascId = CRequestIdController.GetServerType(reqID);

            #region [fill data from KX3000Lib for CallBack to Client]

            eventReturn.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetAllRemoteLock_CallBack] reqID: " + reqID);

            #region [fill Result Status]
            eventReturn.reqResult = reqResult;
            CEngineLog.writeInfo("[APIResponse][GetAllRemoteLock_CallBack] reqResult: " + reqResult);
            #endregion

            if (null != clsAbsReply)
            {
                GetRemoteLockListResult ResultAllRemLock = (GetRemoteLockListResult)clsAbsReply;

                CDataStrucServerInfor.GetSystemDataInfoRemoteLock remoteData = null;

                foreach (GetSystemDataInfoRemoteLock sysDtData in ResultAllRemLock.RemoteLockList)
                {
                    remoteData = new CDataStrucServerInfor.GetSystemDataInfoRemoteLock();

                    // iLock 0 gives bLock true, and every other value gives false. For example,
                    // entries with iLock 0 and 2 come out as true and false.
                    if (sysDtData.iLock == 0)
                    {
                        remoteData.bLock = true;
                    }
                    else
                    {
                        remoteData.bLock = false;
                    }
                    CEngineLog.writeInfo("[APIResponse][GetAllRemoteLock_CallBack] iLock: " + sysDtData.iLock);
                    remoteData.extNumber = sysDtData.extNumber;
                    CEngineLog.writeInfo("[APIResponse][GetAllRemoteLock_CallBack] extNumber: " + sysDtData.extNumber);
                    eventReturn.RemoteLockList.Add(remoteData);
                }
            }
            #endregion

            /*If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection*/
            if (RequestCommonResult.RequestFail == reqResult || null != clsAbsReply)
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }
            CClientEngineClientIF.m_GetAllRemoteLockReturn(eventReturn);
        }

        /// <summary>
        /// Converts a conference group list reply. Status and mode are cast to ClientEngine enums.
        /// The event gets reqId and reqResult but no server type, because GetServerType is not
        /// called here.
        /// </summary>
        public void GetConfGroupList_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {
            CDataStructGetListMember.GetConfGroupListResult eventReturn = new CDataStructGetListMember.GetConfGroupListResult();
            eventReturn.reqResult = reqResult;
            // ascId is never assigned in this method, so the client sees whatever default the
            // event type gives it.
            eventReturn.reqId = reqID;

            #region [fill data from KX3000Lib for CallBack to Client]

            CEngineLog.writeInfo("[APIResponse][GetConfGroupList_CallBack] reqID: " + reqID);

            #region [fill Result Status]
            CEngineLog.writeInfo("[APIResponse][GetConfGroupList_CallBack] reqResult: " + reqResult);
            #endregion

            if (null != clsAbsReply)
            {
                GetConfGroupListResult ResultConfGrpList = (GetConfGroupListResult)clsAbsReply;

                CDataStructGetListMember.ConfGroup details;

                foreach (ConfGroupList conf in ResultConfGrpList.ConfGroupList)
                {
                    details = new CDataStructGetListMember.ConfGroup();
                    details.GroupNo = conf.GroupNo;
                    CEngineLog.writeInfo("[APIResponse][GetConfGroupList_CallBack] GroupNo: " + conf.GroupNo);
                    details.GroupName = conf.GroupName;
                    CEngineLog.writeInfo("[APIResponse][GetConfGroupList_CallBack] GroupName: " + conf.GroupName);
                    // An explicit enum cast does not check that the value is a defined
                    // ConfGroupStatus member, so an unknown status from the library passes through
                    // unchanged.
                    details.Status = (ConfGroupStatus)conf.Status;
                    CEngineLog.writeInfo("[APIResponse][GetConfGroupList_CallBack] Status: " + conf.Status);
                    details.Originator = conf.Originator;
                    CEngineLog.writeInfo("[APIResponse][GetConfGroupList_CallBack] Originator: " + conf.Originator);
                    details.DialingNumber = conf.DialingNumber;
                    CEngineLog.writeInfo("[APIResponse][GetConfGroupList_CallBack] DialingNumber: " + conf.DialingNumber);
                    // GroupCallMode is cast the same way, without a range check, so unexpected
                    // numbers reach the client as undefined enum values.
                    details.GroupMode = (GroupCallMode)conf.GroupMode;
                    CEngineLog.writeInfo("[APIResponse][GetConfGroupList_CallBack] GroupMode: " + conf.GroupMode);
                    eventReturn.ConfGroupList.Add(details);
                }
            }
            #endregion

            /*If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection*/
            if (RequestCommonResult.RequestFail == reqResult || null != clsAbsReply)
            {
                // The entry is removed on RequestFail or whenever a reply object is present.
                CRequestIdController.RemoveFunctionID(reqID);
            }
            CClientEngineClientIF.m_GetConfGroupListReturn(eventReturn);
        }

        /// <summary>
        /// Converts a conference group member list. Each member keeps its group number, location
        /// and dialling number. The event gets reqId but no server type.
        /// </summary>
        public void GetConfGroupMemberList_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {
            CDataStructGetListMember.GetConfGroupMemberListResult eventReturn = new CDataStructGetListMember.GetConfGroupMemberListResult();
            eventReturn.reqResult = reqResult;
            eventReturn.reqId = reqID;

            #region [fill data from KX3000Lib for CallBack to Client]

            CEngineLog.writeInfo("[APIResponse][GetConfGroupMemberList_CallBack] reqID: " + reqID);

            #region [fill Result Status]
            CEngineLog.writeInfo("[APIResponse][GetConfGroupMemberList_CallBack] reqResult: " + reqResult);
            #endregion

            if (null != clsAbsReply)
            {
                GetConfGroupMemberListResult ResultConfGrpList = (GetConfGroupMemberListResult)clsAbsReply;

                CDataStructGetListMember.ConfGroupMemberList details;

                // One ConfGroupMemberList item per reply entry, in reply order.
                foreach (ConfGroupMemberList conf in ResultConfGrpList.ConfGroupMemberList)
                {
                    details = new CDataStructGetListMember.ConfGroupMemberList();
                    details.GroupNo = conf.GroupNo;
                    CEngineLog.writeInfo("[APIResponse][GetConfGroupMemberList_CallBack] GroupNo: " + conf.GroupNo);
                    details.Location = conf.Location;
                    CEngineLog.writeInfo("[APIResponse][GetConfGroupMemberList_CallBack] Location: " + conf.Location);
                    details.DialingNumber = conf.DialingNumber;
                    CEngineLog.writeInfo("[APIResponse][GetConfGroupMemberList_CallBack] DialingNumber: " + conf.DialingNumber);
                    eventReturn.ConfGroupMemberList.Add(details);
                }
            }
            #endregion

            /*If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection*/
            if (RequestCommonResult.RequestFail == reqResult || null != clsAbsReply)
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }
            CClientEngineClientIF.m_GetConfGroupMemberListReturn(eventReturn);
        }

        /// <summary>
        /// Converts a class of service settings list. Each entry copies the COS number and nine
        /// enabled flags without change.
        /// </summary>
        public void GetCOSSettingList_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {

            CDataStructGetListMember.GetCOSSettingListResult eventReturn = new CDataStructGetListMember.GetCOSSettingListResult();
            // Only reqResult is set on this event; reqId and ascId are left at their defaults, so
            // the client cannot match this event to its request by reqId.
            eventReturn.reqResult = reqResult;

            #region [fill data from KX3000Lib for CallBack to Client]

            CEngineLog.writeInfo("[APIResponse][GetCOSSettingList_CallBack] reqID: " + reqID);

            #region [fill Result Status]
            CEngineLog.writeInfo("[APIResponse][GetCOSSettingList_CallBack] reqResult: " + reqResult);
            #endregion

            if (null != clsAbsReply)
            {
                GetCOSSettingListResult ResultCOSList = (GetCOSSettingListResult)clsAbsReply;

                CDataStructGetListMember.COSSettingList details;

                // Iterates cosSettingList. An empty list gives an event with no settings.
                foreach (COSSettingList list in ResultCOSList.cosSettingList)
                {
                    details = new CDataStructGetListMember.COSSettingList();
                    details.cosNo = list.cosNo;
                    CEngineLog.writeInfo("[APIResponse][GetCOSSettingList_CallBack] cosNo: " + list.cosNo);
                    details.busyOverrideEnabled = list.busyOverrideEnabled;
                    CEngineLog.writeInfo("[APIResponse][GetCOSSettingList_CallBack] busyOverrideEnabled: " + list.busyOverrideEnabled);
                    details.managerEnabled = list.managerEnabled;
                    CEngineLog.writeInfo("[APIResponse][GetCOSSettingList_CallBack] managerEnabled: " + list.managerEnabled);
                    details.broadCastingOperationEnabled = list.broadCastingOperationEnabled;
                    CEngineLog.writeInfo("[APIResponse][GetCOSSettingList_CallBack] broadCastingOperationEnabled: " + list.broadCastingOperationEnabled);
                    details.callMonitorEnabled = list.callMonitorEnabled;
                    CEngineLog.writeInfo("[APIResponse][GetCOSSettingList_CallBack] callMonitorEnabled: " + list.callMonitorEnabled);
                    details.dndOverrideEnabled = list.dndOverrideEnabled;
                    CEngineLog.writeInfo("[APIResponse][GetCOSSettingList_CallBack] dndOverrideEnabled: " + list.dndOverrideEnabled);
                    details.timeServiceSwitchEnabled = list.timeServiceSwitchEnabled;
                    CEngineLog.writeInfo("[APIResponse][GetCOSSettingList_CallBack] timeServiceSwitchEnabled: " + list.timeServiceSwitchEnabled);
                    details.remoteOperationEnabled = list.remoteOperationEnabled;
                    CEngineLog.writeInfo("[APIResponse][GetCOSSettingList_CallBack] remoteOperationEnabled: " + list.remoteOperationEnabled);
                    details.chatEnabled = list.chatEnabled;
                    CEngineLog.writeInfo("[APIResponse][GetCOSSettingList_CallBack] chatEnabled: " + list.chatEnabled);
                    details.CAICDGroupLogOutEnabled = list.CAICDGroupLogOutEnabled;
                    CEngineLog.writeInfo("[APIResponse][GetCOSSettingList_CallBack] CAICDGroupLogOutEnabled: " + list.CAICDGroupLogOutEnabled);
                    eventReturn.cosSettingList.Add(details);
                }
            }
            #endregion

            /*If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection*/
            if (RequestCommonResult.RequestFail == reqResult || null != clsAbsReply)
            {
                // Removal follows the list-wide rule: any reply object, or a RequestFail, ends the
                // request.
                CRequestIdController.RemoveFunctionID(reqID);
            }
            CClientEngineClientIF.m_GetCOSSettingListReturn(eventReturn);
        }

        /// <summary>
        /// Converts a centralized voice mail list. Each entry keeps a device and a VM name; as in
        /// the COS callback, reqId and ascId are not set.
        /// </summary>
        public void GetCentralizedVMList_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {

            CDataStructGetListMember.GetCentralizedVMListResult eventReturn = new CDataStructGetListMember.GetCentralizedVMListResult();
            eventReturn.reqResult = reqResult;

            #region [fill data from KX3000Lib for CallBack to Client]

            CEngineLog.writeInfo("[APIResponse][GetCentralizedVMList_CallBack] reqID: " + reqID);

            #region [fill Result Status]
            CEngineLog.writeInfo("[APIResponse][GetCentralizedVMList_CallBack] reqResult: " + reqResult);
            #endregion

            if (null != clsAbsReply)
            {
                GetCentralizedVMListResult ResultCentVmList = (GetCentralizedVMListResult)clsAbsReply;

                CDataStructGetListMember.CentralizedVMList details;

                // One CentralizedVMList item per reply entry.
                foreach (CentralizedVMList list in ResultCentVmList.centralizedVMList)
                {
                    details = new CDataStructGetListMember.CentralizedVMList();
                    details.device = list.device;
                    CEngineLog.writeInfo("[APIResponse][GetCentralizedVMList_CallBack] device: " + list.device);
                    details.vmName = list.vmName;
                    CEngineLog.writeInfo("[APIResponse][GetCentralizedVMList_CallBack] vmName: " + list.vmName);
                    eventReturn.centralizedVMList.Add(details);
                }
            }
            #endregion

            /*If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection*/
            if (RequestCommonResult.RequestFail == reqResult || null != clsAbsReply)
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }
            CClientEngineClientIF.m_GetCentralizedVMListReturn(eventReturn);
        }

        /// <summary>
        /// Returns a single PBX number string rather than a list. As in the COS callback, only
        /// reqResult is set besides the number itself.
        /// </summary>
        public void GetPbxNumber_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {

            CDataStructGetListMember.GetPbxNumberResult eventReturn = new CDataStructGetListMember.GetPbxNumberResult();
            eventReturn.reqResult = reqResult;

            #region [fill data from KX3000Lib for CallBack to Client]

            CEngineLog.writeInfo("[APIResponse][GetPbxNumber_CallBack] reqID: " + reqID);

            #region [fill Result Status]
            CEngineLog.writeInfo("[APIResponse][GetPbxNumber_CallBack] reqResult: " + reqResult);
            #endregion

            // A null reply leaves pbxNumber at its default, and the client still gets the event.
            if (null != clsAbsReply)
            {
                GetPBXNumberResult PbxList = (GetPBXNumberResult)clsAbsReply;

                // The string is taken as given and is neither trimmed nor checked.
                string pbxNumber = PbxList.pbxNumber;
                CEngineLog.writeInfo("[APIResponse][GetPbxNumber_CallBack] pbxNumber: " + pbxNumber);
                eventReturn.pbxNumber = pbxNumber;
            }
            #endregion

            /*If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection*/
            if (RequestCommonResult.RequestFail == reqResult || null != clsAbsReply)
            {
                // The entry is removed when a reply arrives or on RequestFail.
                CRequestIdController.RemoveFunctionID(reqID);
            }
            CClientEngineClientIF.m_GetPbxNumberReturn(eventReturn);
        }

        /// <summary>
        /// Converts a conference group attendee list. Each attendee keeps group number, dialling
        /// number, member type, a member flag, a call ID and a flow status, and two of those values
        /// are cast to ClientEngine enums.
        /// </summary>
        public void GetConfGroupAttendeeList_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {
            CDataStructGetListMember.GetConfGroupAttendeeListResult eventReturn = new CDataStructGetListMember.GetConfGroupAttendeeListResult();
            eventReturn.reqResult = reqResult;

            #region [fill data from KX3000Lib for CallBack to Client]

            CEngineLog.writeInfo("[APIResponse][GetConfGroupAttendeeListResult] reqID: " + reqID);

            #region [fill Result Status]
            CEngineLog.writeInfo("[APIResponse][GetConfGroupAttendeeListResult] reqResult: " + reqResult);
            #endregion

            if (null != clsAbsReply)
            {
                GetConfGroupAttendeeListResult ResultCGAList = (GetConfGroupAttendeeListResult)clsAbsReply;

                CDataStructGetListMember.ConfGroupAttendee details;

                foreach (ConfGroupAttendeeList list in ResultCGAList.listConfGroupAttendeeList)
                {
                    details = new CDataStructGetListMember.ConfGroupAttendee();
                    details.GroupNo = list.GroupNo;
                    CEngineLog.writeInfo("[APIResponse][GetConfGroupAttendeeListResult] GroupNo: " + list.GroupNo);
                    details.DialingNumber = list.DialingNumber;
                    CEngineLog.writeInfo("[APIResponse][GetConfGroupAttendeeListResult] DialingNumber: " + list.DialingNumber);
                    // memberType is cast to ConfAttendeeMemberType without checking that the value
                    // is defined.
                    details.memberType = (ConfAttendeeMemberType)list.memberType;
                    CEngineLog.writeInfo("[APIResponse][GetConfGroupAttendeeListResult] memberType: " + list.memberType.ToString());
                    // The library field blMember is stored as bMember.
                    details.bMember = list.blMember;
                    CEngineLog.writeInfo("[APIResponse][GetConfGroupAttendeeListResult] blMember: " + list.blMember.ToString());
                    details.CallID = list.CallID;
                    CEngineLog.writeInfo("[APIResponse][GetConfGroupAttendeeListResult] CallID: " + list.CallID);
                    // The library's groupFlowStatus becomes confFlowStatus through an unchecked
                    // enum cast.
                    details.confFlowStatus = (ConfFlowStatus)list.groupFlowStatus;
                    CEngineLog.writeInfo("[APIResponse][GetConfGroupAttendeeListResult] groupFlowStatus: " + list.groupFlowStatus.ToString());
                    eventReturn.ConfGroupAttendeeList.Add(details);
                }
            }
            #endregion

            /*If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection*/
            if (RequestCommonResult.RequestFail == reqResult || null != clsAbsReply)
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }
            CClientEngineClientIF.m_GetConfGroupAttendeeListReturn(eventReturn);
        }

        #region Get UM Group List

        /// <summary>
        /// Converts a UM group list reply, like the VM group list. Unlike most callbacks here, it
        /// catches exceptions thrown by the client handler.
        /// </summary>
        public void GetUMGroupList_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {

            CDataStructGetListMember.GetUMGroupList eventReturn = new CDataStructGetListMember.GetUMGroupList();
            eventReturn.reqResult = reqResult;
            eventReturn.ascId = CRequestIdController.GetServerType(reqID);
            
            #region [fill data from KX3000Lib for CallBack to Client]
            

            eventReturn.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetUMGroupList_CallBack] reqID: " + reqID);

            #region [fill Result Status]
            eventReturn.reqResult = reqResult;
            CEngineLog.writeInfo("[APIResponse][GetUMGroupList_CallBack] reqResult: " + reqResult);
            #endregion

            if (null != clsAbsReply)
            {
                GetUMGroupListResult ResultUMGroupList = (GetUMGroupListResult)clsAbsReply;

                CDataStructGetListMember.UMGroupList umGroup = null;

                // Each UMGroup entry becomes a UMGroupList item that holds only a dialling number
                // and a member name.
                foreach (UMGroup umList in ResultUMGroupList.listUmGroupList)
                {
                    #region[Get Dial Number For UM Group List]
                    umGroup = new CDataStructGetListMember.UMGroupList();
                    umGroup.dialingNumber = umList.diallingNumber;
                    CEngineLog.writeInfo("[APIResponse][GetUMGroupList_CallBack] diallingNumber: " + umList.diallingNumber);
                    #endregion

                    #region[Get Member Name For UM Group List]
                    umGroup.memberName = umList.memberName;
                    CEngineLog.writeInfo("[APIResponse][GetUMGroupList_CallBack] memberName: " + umList.memberName);
                    #endregion

                    eventReturn.listUMGroupList.Add(umGroup);
                }
            }
            #endregion

            /*If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection*/
            if (RequestCommonResult.RequestFail == reqResult || RequestCommonResult.LinkResult == reqResult)
            {
                // The reqID entry is removed before the guarded client call, so it is gone even if
                // the handler throws.
                CRequestIdController.RemoveFunctionID(reqID);
            }

            // An exception from the client handler is logged as info and swallowed, so this
            // callback always returns normally once it gets this far.
            try
            {
                CClientEngineClientIF.m_GetUMGroupListReturn(eventReturn);
            }
            catch (System.Exception ex)
            {
                LoggerIF.CEngineLog.writeInfo(string.Format("[APIResponse][GetUMGroupList_CallBack]: {0}", ex.ToString()));
            }
            
        }

        #endregion

        #region Get UM Group Member

        /// <summary>
        /// Converts a UM group member reply. Each member keeps its own dialling number and the
        /// group's dialling number.
        /// </summary>
        public void GetUMGroupMember_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {

            CDataStructGetListMember.GetUMGroupMember eventReturn = new CDataStructGetListMember.GetUMGroupMember();
            eventReturn.reqResult = reqResult;
            eventReturn.ascId = CRequestIdController.GetServerType(reqID);
            
            #region [fill data from KX3000Lib for CallBack to Client]

            eventReturn.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetUMGroupMember_CallBack] reqID: " + reqID);

            #region [fill Result Status]
            eventReturn.reqResult = reqResult;
            CEngineLog.writeInfo("[APIResponse][GetUMGroupMember_CallBack] reqResult: " + reqResult);
            #endregion

            if (null != clsAbsReply)
            {
                GetUMGroupMemberResult ResultUMGroupMember = (GetUMGroupMemberResult)clsAbsReply;
                CDataStructGetListMember.UMGroupMember umMember = null;
                foreach (UMGroupMember umMemmber in ResultUMGroupMember.listUMGroupMember)
                {
                    #region[Get Dial Number For UM Group Member]
                    umMember = new CDataStructGetListMember.UMGroupMember();
                    umMember.dialingNumber = umMemmber.dialingNumber;
                    CEngineLog.writeInfo("[APIResponse][GetUMGroupMember_CallBack] dialingNumber: " + umMemmber.dialingNumber);
                    #endregion

                    #region[Get Grp Dial Number For UM Group Member]
                    umMember.grpDialingNumber = umMemmber.grpDiallingNumber;
                    CEngineLog.writeInfo("[APIResponse][GetUMGroupMember_CallBack] grpDiallingNumber: " + umMemmber.grpDiallingNumber);
                    #endregion

                    eventReturn.listUMGroupMember.Add(umMember);
                }
            }
            #endregion

            /*If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection*/
            if (RequestCommonResult.RequestFail == reqResult || RequestCommonResult.LinkResult == reqResult)
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }

            // As in the UM group list, a failing handler is only logged and does not propagate.
            try
            {
                CClientEngineClientIF.m_GetUMGroupMemberReturn(eventReturn);
            }
            catch (System.Exception ex)
            {
                LoggerIF.CEngineLog.writeInfo(string.Format("[APIResponse][GetUMGroupMember_CallBack]: {0}", ex.ToString()));
            }

        }

        #endregion


        #region GetNetworkInterfaceDeviceList
        /// <summary>
        /// Converts a network interface device reply. It adds a CO number that is not in the reply,
        /// looked up from the own server's extension collector by device number.
        /// </summary>
        public void GetNetworkInterfaceDeviceList_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {

            CDataStructGetListMember.GetNetworkInterfaceDeviceList eventReturn = new CDataStructGetListMember.GetNetworkInterfaceDeviceList();
            eventReturn.reqResult = reqResult;
            eventReturn.ascId = CRequestIdController.GetServerType(reqID);
            eventReturn.reqId = reqID;
            LoggerIF.CEngineLog.writeInfo("[APIResponse][GetNetworkInterfaceDeviceList_CallBack] reqID: " + reqID);

            #region [fill Result Status]
            eventReturn.reqResult = reqResult;
            LoggerIF.CEngineLog.writeInfo("[APIResponse][GetNetworkInterfaceDeviceList_CallBack] reqResult: " + reqResult);
#endregion
            if (null != clsAbsReply)
            {
                GetNetworkInterfaceDeviceListResult ResultNIFList = (GetNetworkInterfaceDeviceListResult)clsAbsReply;
                CDataStructGetListMember.NetworkInterfaceDevice NIFDevice = null;
                foreach (NetworkInterfaceDevice nIFDevice in ResultNIFList.listNetworkInterfaceDevice)
                {
                    // Reset for every device, so a device with no match gets an empty CO number
                    // instead of the previous device's value.
                    string cono = string.Empty;
                    #region Get Device Number
                    NIFDevice = new CDataStructGetListMember.NetworkInterfaceDevice();
                    NIFDevice.deviceNumber = nIFDevice.deviceNumber;
                    LoggerIF.CEngineLog.writeInfo("[APIResponse][GetNetworkInterfaceDeviceList_CallBack] deviceNumber: " + nIFDevice.deviceNumber);
                    #endregion
                    #region Get Location ID
                    NIFDevice.locationID = nIFDevice.locationID;
                    LoggerIF.CEngineLog.writeInfo("[APIResponse][GetNetworkInterfaceDeviceList_CallBack] locationID: " + nIFDevice.locationID);
#endregion

                    #region[Fill CONo From CONo Server Info]
                    // The collector is checked for null and then for the device number key before
                    // indexing. The lookup always uses the ownServer collector.
                    if (PBXExtensionNumberCollector.GetInstance.GetExtensionCollector
                        (serverType.ownServer) != null && PBXExtensionNumberCollector.GetInstance.GetExtensionCollector
                        (serverType.ownServer).ContainsKey(NIFDevice.deviceNumber))
                    {
                        // Device "201" found in the collector gets its mapped value as a string. A
                        // device not found there keeps the empty string set at the top of the
                        // loop.
                        cono = PBXExtensionNumberCollector.GetInstance.GetExtensionCollector
                        (serverType.ownServer)[NIFDevice.deviceNumber].ToString();
                    }
                    // coNo is always assigned, so the client never has to tell a missing field
                    // apart from a missing match.
                    NIFDevice.coNo = cono;
                    LoggerIF.CEngineLog.writeInfo("[APIResponse][GetNetworkInterfaceDeviceList_CallBack] coNo: " + NIFDevice.coNo);
                    #endregion

                    #region Get Status
                    NIFDevice.status = nIFDevice.status;
                    LoggerIF.CEngineLog.writeInfo("[APIResponse][GetNetworkInterfaceDeviceList_CallBack] status: " + nIFDevice.status);
                    #endregion
                    eventReturn.listNetworkInterfaceDevice.Add(NIFDevice);
                }
            }
            /*If Call Back To Client Is the Last Step of APIs, remove ID&Function in collection*/
            if (RequestCommonResult.RequestFail == reqResult || RequestCommonResult.LinkResult == reqResult)
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }

            // A handler exception is logged through CErrorLog.writeError and swallowed, after the
            // optional removal of the reqID entry.
            try
            {
                CClientEngineClientIF.m_GetNetworkInterfaceDeviceList(eventReturn);
            }
            catch (System.Exception ex)
            {
                LoggerIF.CErrorLog.writeError("[APIResponse][GetNetworkInterfaceDeviceList_CallBack]" + ex.ToString());
            }
        }
        #endregion
    }
}
