namespace ObjectSpawner
{
    using System;

    /// <summary>
    /// The coclass interfaces of the type library: each names a coclass (the matching ...Class) by
    /// its default interface.
    /// </summary>
    public interface ObjectSpawner : GARRETRAIOMCommon.ILoadBalance { }
    public interface ObjectSpawner_1_1 : GARRETRAIOMCommon.ILoadBalance_1_1 { }
    public interface ObjectSpawner_1_2 : GARRETRAIOMCommon.ILoadBalance_1_1 { }
    public interface ObjectSpawner_1_3 : GARRETRAIOMCommon.ILoadBalance_1_2 { }
    public interface SpawnedServer : ISpawnedServer { }
    public interface SpawnedServer_1_1 : ISpawnedServer { }
    public interface SpawnedServer_1_2 : ISpawnedServer_1_1 { }
    public interface PersistentServer : IPersistentServerAdministration { }

    /// <summary>
    /// The spawner's lists of the servers it defines and has launched; the arrays of one call are
    /// parallel, one entry per server.
    /// </summary>
    public interface ISpawnerInformation
    {
        void ListDefinedServers(string ServerFilter, out Array LogicalServers, out Array ServerComponents, out Array ServerClasses);

        void ListLaunchedServers(string ServerFilter, out Array LogicalServers, out Array ServerComponents, out Array ServerClasses, out Array ProcessOwners, out Array ServerIDs);
    }

    public interface ISpawnerInformation_1_1
    {
        void ListDefinedServers(string ServerFilter, out Array LogicalServers, out Array ServerComponents, out Array ServerClasses);

        void ListLaunchedServers(string ServerFilter, out Array LogicalServers, out Array ServerComponents, out Array ServerClasses, out Array ProcessOwners, out Array ServerIDs);

        void ListAbandonedServers(string ServerFilter, out Array LogicalServers, out Array ServerComponents, out Array ServerClasses, out Array ProcessOwners, out Array ServerIDs);

        ISpawnedServer GetSpawnedServer(string ServerID);

        PersistentServer GetPersistentServerAdmin(string ServerComponent);
    }

    public interface ISpawnerAdministration { }

    public interface ISpawnerAdministration_1_1
    {
        void Refresh();

        void KillSpawnedServer(string ServerID);
    }

    public interface ISpawnedServer { }
    public interface ISpawnedServer_1_1 { }
    public interface IPersistentServerAdministration { }
    public interface IClusterInstance { }

    /// <summary>The spawner event source of the ObjectSpawner_1_x coclasses.</summary>
    public interface CISpawnerEvents_Event { }

    /// <summary>The log event source of the ObjectSpawner_1_x coclasses.</summary>
    public interface CILogEvents_Event { }
}
