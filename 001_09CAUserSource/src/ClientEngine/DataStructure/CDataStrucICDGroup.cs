/*
 * Defines the result types for ICD group requests, each deriving from CDataStrucMain.CommonReturn.
 * Most add nothing. GetAgentLoginStatus adds a list of per-group login states.
 * GetCAEnabledICDGroupList decodes a byte bitmap into a list of enabled group numbers.
 */
using System.Collections.Generic;

namespace ClientEngine.DataStructure
{
    public class CDataStrucICDGroup
    {
        public class AgentLoginStatus 
        {
            public string icdGroupDialNumber;
            public bool loggedInState;
        }
        public class GetAgentLoginStatus : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// The list is created empty, so it is never null on a new instance.
            /// </summary>
            public List<AgentLoginStatus> listAgentLoginStatus = new List<AgentLoginStatus>();
        }

        public class ICDGroupLogin : CDataStrucMain.CommonReturn
        {
        }
        public class ICDGroupLogout : CDataStrucMain.CommonReturn
        {
        }
        public class GetCAEnabledICDGroupList : CDataStrucMain.CommonReturn
        {
            private const int LOWESTBITMASK = 0x01; 
            
            private System.Collections.ArrayList m_EnableICDGroupList = new System.Collections.ArrayList();
            public System.Collections.ArrayList enableICDGroupList { get { return m_EnableICDGroupList; } }
            //將接收到的 groupMember byte code 轉換成 arratlist ret 
            public void SetEnableICDGroupList(byte[] byteGroupMembers)
            {
                // Bits are read most significant first, and groups are numbered from 1. For bytes
                // {0x80, 0x05}, byte 0 gives group 1, and byte 1 (00000101) gives groups 14 and
                // 16. The list is not cleared, so a second call appends again.
                for (int index = 0; index < byteGroupMembers.Length; index++)
                {
                    for (int bit = 0; bit < 8; bit++)
                    {                        
                        if (ICDGroupEnableStatus(byteGroupMembers[index], bit) == 1)
                            this.m_EnableICDGroupList.Add(index * 8 + bit + 1);
                    }
                }
            }
            private int ICDGroupEnableStatus(byte byteGroupInfo, int iBit)
            {
                int GroupMemberValue = (int)byteGroupInfo;
                // Bit 0 maps to the top bit. For 0xA0 with iBit 2, the shift is 5, 160 >> 5 = 5,
                // and masking leaves 1.
                iBit = (7 - iBit);
                GroupMemberValue = GroupMemberValue >> iBit;
                GroupMemberValue &= LOWESTBITMASK;           
                return GroupMemberValue;
            }
        }
        public class StartMonitorICDGroup : CDataStrucMain.CommonReturn
        {
        }
        public class StopMonitorICDGroup : CDataStrucMain.CommonReturn
        {
        }

        public class ResetReportICDGroup : CDataStrucMain.CommonReturn
        {
        }
        
        /// <summary>
        /// 當Agent上線後將WrapUp Mode取消
        /// </summary>
        public class CancelWrapUp : CDataStrucMain.CommonReturn
        {
        }

        /// <summary>
        /// 將Agent設到WrapUp Mode
        /// </summary>
        public class SetWrapUp : CDataStrucMain.CommonReturn
        {
        }
    }
}
