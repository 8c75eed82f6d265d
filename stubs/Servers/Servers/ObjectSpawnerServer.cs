// Stands in for the outside object spawner: the spawner information calls that 013's ZalnoFenTest makes
// (ListDefinedServers, ListLaunchedServers), besides ServerBase's status and information. The defined servers
// are the ones the spawner is created with (the metadata store's servers that it serves); the launched servers
// are those of them that are running in this process (ServerBase.Launched).
namespace GARRETRAServers
{
    using System;
    using System.Collections.Generic;

    using ObjectSpawner;

    public sealed class ObjectSpawnerServer : ServerBase, ISpawnerInformation
    {
        public const string ClassId = "6A829631-BE4A-4CFF-82F6-B378705DF34C";

        /// <summary>A server that the spawner serves.</summary>
        public sealed class DefinedServer
        {
            public DefinedServer(string logicalName, string serverName, string classIdentifier)
            {
                LogicalName = logicalName;
                ServerName = serverName;
                ClassIdentifier = classIdentifier;
            }

            public string LogicalName { get; private set; }
            public string ServerName { get; private set; }
            public string ClassIdentifier { get; private set; }
        }

        private readonly DefinedServer[] m_defined;

        public ObjectSpawnerServer(string logicalName, string serverName, string host, string owner, IEnumerable<DefinedServer> definedServers)
            : base(ClassId, logicalName, serverName, host, owner)
        {
            m_defined = new List<DefinedServer>(definedServers).ToArray();
        }

        protected override void AddCategories(IDictionary<string, Attribute[]> categories)
        {
            base.AddCategories(categories);
            categories.Add("Spawner", new[]
            {
                new Attribute("DefinedServers", "Int32", () => m_defined.Length),
                new Attribute("LaunchedServers", "Int32", () => LaunchedServers("").Count),
            });
        }

        /// <summary>The filter selects servers by server name (see ServerBase.Matches).</summary>
        public void ListDefinedServers(string ServerFilter, out Array LogicalServers, out Array ServerComponents, out Array ServerClasses)
        {
            DefinedServer[] defined = Array.FindAll(m_defined, d => Matches(d.ServerName, ServerFilter));
            LogicalServers = Array.ConvertAll(defined, d => d.LogicalName);
            ServerComponents = Array.ConvertAll(defined, d => d.ServerName);
            ServerClasses = Array.ConvertAll(defined, d => d.ClassIdentifier);
        }

        public void ListLaunchedServers(string ServerFilter, out Array LogicalServers, out Array ServerComponents, out Array ServerClasses, out Array ProcessOwners, out Array ServerIDs)
        {
            ServerBase[] launched = LaunchedServers(ServerFilter).ToArray();
            LogicalServers = Array.ConvertAll(launched, s => s.LogicalName);
            ServerComponents = Array.ConvertAll(launched, s => s.ServerName);
            ServerClasses = Array.ConvertAll(launched, s => s.ClassIdentifier);
            ProcessOwners = Array.ConvertAll(launched, s => s.Owner);
            ServerIDs = Array.ConvertAll(launched, s => s.ServerID);
        }

        private List<ServerBase> LaunchedServers(string filter)
        {
            return new List<ServerBase>(Array.FindAll(Launched, s => s != this && Matches(s.ServerName, filter) &&
                Array.Exists(m_defined, d => string.Equals(d.ServerName, s.ServerName, StringComparison.OrdinalIgnoreCase))));
        }
    }
}
