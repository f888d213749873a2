// Stand-in for the vendor's KXCstaAPI data types (the API of the PBX / CA server): the abstract bases of results, replies and events.
// Written from the engine's use of them (ClientEngine): only the fields the engine reads or writes.

namespace KXCstaAPI
{
    public abstract class CClsAbstractEvent
    {
    }

    public abstract class CClsAbstractReply
    {
    }

    public abstract class CClsAbstractResult
    {
    }
}
