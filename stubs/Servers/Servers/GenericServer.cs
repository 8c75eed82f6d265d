// Stands in for the outside servers that 013's server tests only connect to and then ask for their status and
// information (the stored process server, the OLAP server, the table server and any other server class): a
// server of the class identifier it is created for, answering the calls of ServerBase.
namespace GARRETRAServers
{
    public sealed class GenericServer : ServerBase
    {
        public const string StoredProcessClassId = "15931E31-667F-11D5-8804-00C04F35AC8C";
        public const string OlapClassId = "F3F46472-1E31-11D5-87C2-00C04F38F9F6";
        public const string TableServerClassId = "e803e04b-aaf0-4c74-86a6-f7008aa702dc";

        public GenericServer(string classIdentifier, string logicalName, string serverName, string host, string owner)
            : base(classIdentifier, logicalName, serverName, host, owner)
        {
        }
    }
}
