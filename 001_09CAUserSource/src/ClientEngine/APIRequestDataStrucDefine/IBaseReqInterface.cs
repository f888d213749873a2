/*
 * Declares the request abstraction whose single method makes the CSTA call and reports success as
 * a bool.
 */
namespace ClientEngine.APIRequestDataStrucDefine
{
    /// <summary>APIRequest 抽象</summary>
    public interface IBaseReqInterface
    {
        /// <summary>CSTA API 呼出</summary>
        bool MakeCSTACall();
    }
}

namespace ClientEngine.DataStructure
{
    public delegate void PBXEventHandler(PBXEventArgs result);
}
