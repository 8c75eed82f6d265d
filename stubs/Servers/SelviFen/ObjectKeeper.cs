// Stands in for the outside object factory's object keeper (namespace SelviFen): the process-wide register of
// created objects by creation id, in which 012's ConnectionService keeps the workspaces it creates and from which
// Connection.Dispose removes them. Every ObjectKeeper sees the same register.
namespace SelviFen
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    public class ObjectKeeper
    {
        /// <summary>The HRESULT of a creation id that holds no object.</summary>
        private const int E_NOOBJECT = unchecked((int)0x8004200A);

        private static readonly Dictionary<int, object> s_objects = new Dictionary<int, object>();

        public void AddObject(int createID, string name, object obj)
        {
            lock (s_objects)
            {
                s_objects.Add(createID, obj);
            }
        }

        /// <summary>Throws the COMException 0x8004200A for an id that holds no object.</summary>
        public object GetObjectByCreateID(int createID)
        {
            lock (s_objects)
            {
                object obj;
                if (!s_objects.TryGetValue(createID, out obj))
                {
                    throw new COMException("No object has the creation id " + createID + ".", E_NOOBJECT);
                }
                return obj;
            }
        }

        /// <summary>Throws ArgumentException for an object the keeper does not hold.</summary>
        public void RemoveObject(object obj)
        {
            lock (s_objects)
            {
                foreach (KeyValuePair<int, object> entry in s_objects)
                {
                    if (ReferenceEquals(entry.Value, obj))
                    {
                        s_objects.Remove(entry.Key);
                        return;
                    }
                }
            }
            throw new ArgumentException("The object keeper does not hold the object.", "obj");
        }
    }
}
