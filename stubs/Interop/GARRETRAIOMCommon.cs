// Stands in for the outside common interop library of the server interfaces (namespace GARRETRAIOMCommon):
// the status, information, administration, logging, load-balancing and session interfaces that the interop
// parts 003, 004, 005, 008 and 009 implement and that 013's server tests call. Declarations only: the
// members that something calls or that an explicit interface implementation requires.
namespace GARRETRAIOMCommon
{
    using System;

    public enum ServerState
    {
    }

    public interface IServerStatus
    {
        string ServerStatusDNSName { get; }

        void ServerStatusGetInfo(out Array SoftwareInfo);
    }

    public interface IServerInformation
    {
        Array ListCategories();

        FilteredList UseCategory(string Category, string Filter);
    }

    public interface IFilteredList
    {
        void GetAttributes(string Filter, out Array Attributes);
    }

    public interface FilteredList : IFilteredList
    {
    }

    public interface IServerAdmin
    {
    }

    public interface IServerAdministration
    {
    }

    public interface ISessionAdmin
    {
    }

    public interface ISessionAdministration
    {
    }

    public interface ISessionControl
    {
    }

    public interface IServerSessions
    {
    }

    public interface IServerLog
    {
    }

    public interface IServerLocale
    {
    }

    public interface IServerTimeZone
    {
    }

    public interface IClientSetting
    {
    }

    public interface IDisconnect
    {
    }

    public interface IOMServerAppenderView
    {
    }

    public interface ILoadBalance
    {
    }

    public interface ILoadBalance_1_1
    {
    }

    public interface ILoadBalance_1_2
    {
    }

    public interface ILoadBalanceAdministration
    {
    }

    public interface IClusterAdministration
    {
    }

    public interface ClusterServer
    {
    }

    public interface ClusterSession
    {
    }

    public interface ILaunchedServerActivity
    {
    }

    public interface ILaunchedServerActivity_1_1
    {
        void ClientIn(string UniqueId, string ClientIP);

        void ClientOut(string UniqueId, string ClientIP);

        void Cost(string UniqueId, int Cost);

        void ProcessIdentifier(string UniqueId, decimal Pid);

        string GetServerURI(string Srvuuid, string ObjUUID);

        void ClientDisconnect(string Srvuuid, string ObjUUID);

        void ReturnReconnectPort(string Srvuuid, int Port);

        void EndReconnect(string Srvuuid);
    }

    public interface CIServerSessionEvents
    {
    }
}
