// Stands in for the outside object factory's class registration (namespace SelviFen): the stand-in server that
// the factory creates for a definition's class identifier. A class is registered with the function that creates
// its server for the store's definition of the server that answered, the host the client connected to and the
// store's login that connected. An object spawner serves the servers that its ServerComponent holds under
// ServedComponents.
namespace SelviFen
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Xml;

    using GARRETRAServers;

    public delegate object CreateServer(IServerDef serverDef, string host, XmlElement login, MetadataStore store);

    public static class ServerClasses
    {
        private static readonly Dictionary<string, CreateServer> s_classes = new Dictionary<string, CreateServer>(StringComparer.OrdinalIgnoreCase);

        static ServerClasses()
        {
            Register(MetadataServer.ClassId, (def, host, login, store) => new MetadataServer(def, host, login, store));
            foreach (string classIdentifier in new[] { WorkspaceServer.ClassId, WorkspaceServer.PooledClassId })
            {
                Register(classIdentifier, (def, host, login, store) =>
                    new WorkspaceServer(def.ClassIdentifier, Convert.ToString(def.LogicalName, CultureInfo.InvariantCulture), def.Name, host, login.GetAttribute("UserID")));
            }
            foreach (string classIdentifier in new[] { GenericServer.StoredProcessClassId, GenericServer.OlapClassId, GenericServer.TableServerClassId })
            {
                Register(classIdentifier, (def, host, login, store) =>
                    new GenericServer(def.ClassIdentifier, Convert.ToString(def.LogicalName, CultureInfo.InvariantCulture), def.Name, host, login.GetAttribute("UserID")));
            }
            Register(ObjectSpawnerServer.ClassId, (def, host, login, store) =>
                new ObjectSpawnerServer(Convert.ToString(def.LogicalName, CultureInfo.InvariantCulture), def.Name, host, login.GetAttribute("UserID"),
                    store.Members(store.Find(def.ID), "ServedComponents").ConvertAll(served => new ObjectSpawnerServer.DefinedServer(
                        store.Holder(served, "UsingComponents").GetAttribute("Name"), served.GetAttribute("Name"), served.GetAttribute("ClassIdentifier")))));
        }

        public static void Register(string classIdentifier, CreateServer create)
        {
            lock (s_classes)
            {
                s_classes[classIdentifier] = create;
            }
        }

        /// <summary>The registered function for the class identifier, or null.</summary>
        internal static CreateServer Find(string classIdentifier)
        {
            lock (s_classes)
            {
                CreateServer create;
                return s_classes.TryGetValue(classIdentifier ?? string.Empty, out create) ? create : null;
            }
        }
    }
}
