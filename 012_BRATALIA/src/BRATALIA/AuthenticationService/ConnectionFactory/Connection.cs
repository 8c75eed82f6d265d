using System;
using SelviFen;
using GARRETRA;

namespace BRATALIA.AuthenticationService.ConnectionFactory
{
    /// <summary>
    /// This class abstracts the COM object created to hold connection information returned by the 
    /// IOM bridge. The connection is cleared when the Dispose method is called.
    /// </summary>
    public class Connection : IDisposable
    {
       
        /// <summary>Constants for connection types.</summary>
        public enum ConnectionType { Com, Bridge, Corba };

        private Boolean disposed = false;
        
        private Object iface;
        private String machine;
        private ConnectionType type;
        private int port;
        private String loginID;

        /// <summary> Seconds since the connection was created. </summary>
        private double secSinceConnEstablished;

        private String myName;
        private DateTime connectionTime;


        #region Constructor(s)

        /// <summary>
        /// Creates a new connection object.
        /// </summary>
        /// <param name="createdOb">The object interface.</param>
        /// <param name="name">The name for the connection</param>
        /// <param name="connectionMachine">The host machine on which the GARRETRA Object server is running.</param>
        /// <param name="connectionPort">Port on which the GARRETRA Object Server is running.</param>
        /// <param name="connectionLoginID">The login ID used to authenticate to the server.</param>
        /// <param name="connectionType">The connection protocol used by the connection.</param>
        public Connection(Object createdOb, string name, string connectionMachine, int connectionPort, 
            string connectionLoginID, Protocols connectionType)
        {
            // Age is measured from construction, not from when the server accepted the login.
            this.connectionTime = DateTime.Now;
            this.iface = createdOb;
            this.myName = name;
            this.machine = connectionMachine;
            this.port = connectionPort;
            this.loginID = connectionLoginID;
            // Maps the interop protocol onto this class's own enum so callers need no reference to
            // SelviFen.Protocols.
            switch (connectionType)
            {
                case Protocols.ProtocolBridge: this.type = ConnectionType.Bridge; break;
                case Protocols.ProtocolCom: this.type = ConnectionType.Com; break;
                case Protocols.ProtocolCorba: this.type = ConnectionType.Corba; break;
            }
        }

        #endregion

        #region finalizers and Disposal

        /// <summary>
        /// Finalizer that disposes the connection.
        /// </summary>
        ~Connection()
        {
            Dispose(false);
        }

        /// <summary>
        /// Disposes the connection.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Releases the connection. The COM object is only touched when called from Dispose.
        /// </summary>
        private void Dispose(bool disposing)
        {
            // The flag makes repeat calls, including the finalizer after an explicit Dispose, do
            // nothing, so removal and release happen once.
            if (!this.disposed)
            {
                if (disposing && iface != null)
                {
                    // Workspaces are registered with the ObjectKeeper in ConnectionService when
                    // created, so they are removed here before release. An ArgumentException from
                    // RemoveObject is ignored so the COM release below still runs.
                    if (iface is IWorkspace)
                    {
                        SelviFen.ObjectKeeper oke;
                        oke = new SelviFen.ObjectKeeper();
                        try { oke.RemoveObject(iface); }
                        catch (ArgumentException) { }
                    }
                    // ReleaseComObject returns the remaining reference count, so the loop stops at
                    // zero. Afterwards Interface still returns the wrapper, but it can no longer
                    // be used to call the server. A managed object has no such count.
                    if (System.Runtime.InteropServices.Marshal.IsComObject(iface))
                        while (System.Runtime.InteropServices.Marshal.ReleaseComObject(iface) > 0) { } 
                }
                this.disposed = true;
                // The object is already released, so the finalizer must not run again.
                GC.SuppressFinalize(this);
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// The interface of the object that the connection manager created.
        /// </summary>
        public Object Interface
        {
            get { return iface; }
        }

        /// <summary>
        /// The DNS name of the machine to which the connection exists.
        /// </summary>
        public string Machine
        {
            get { return machine; }
        }

        /// <summary>
        /// Returns the connection type enumeration value.
        /// </summary>
        public ConnectionType Type
        {
            get { return type; }
        }

        /// <summary>
        /// Returns the port on which the connection exists.
        /// </summary>
        public int Port
        {
            get { return port; }
        }

        /// <summary>
        /// Returns the login ID to which the connection authenticates.
        /// </summary>
        public string LoginID
        {
            get { return loginID; }
        }

        /// <summary>
        /// Property for the number of seconds since the connection was established.
        /// </summary>
        public double SecondsSinceConnectionEstablished
        {
            // Recomputed on every read. For example, created at 10:00:00 and read at 10:01:30
            // gives 90.
            get { secSinceConnEstablished = (DateTime.Now - connectionTime).TotalSeconds; return secSinceConnEstablished; }
        }
        #endregion
    } // class Connection
} // namespace
