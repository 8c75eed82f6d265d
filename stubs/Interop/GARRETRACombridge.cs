// Stands in for the outside connection-bridge interop library (namespace GARRETRACombridge): the connection
// interface that 006 reads from a metadata connection (status, the connected login, one-time logins).
// Declarations only: the members that something calls.
namespace GARRETRACombridge
{
    public enum CONNECTION
    {
        STATUS_CONNECTED = 1,
    }

    public interface ICombridgeConnection
    {
        CONNECTION ConnectionStatus { get; }

        string LoginName { get; }

        string DomainName { get; }

        /// <summary>A login for userid ("" for the connected user) that stays valid while the connection lasts.</summary>
        void GetNewID(string userid, out string newUserid, out string newPassword);
    }
}
