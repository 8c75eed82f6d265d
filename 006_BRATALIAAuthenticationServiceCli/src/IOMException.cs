using System;
using System.Runtime.InteropServices;
using System.Xml;

namespace BRATALIA.Utilities
{
    /// <summary>
    /// A failure of a call to a server. Made from the server's COMException (or from another IOMException), it
    /// carries the HRESULT as Status and, when the message is the object factory's creation log of the failed
    /// attempts, those attempts as ConnectionInfo (else null).
    /// </summary>
    [Serializable]
    public class IOMException : Exception
    {
        private readonly int status;
        [NonSerialized]
        private readonly ConnectionAttemptCollection connectionInfo;

        public IOMException(string message, Exception innerException)
            : base(message, innerException)
        {
            IOMException inner = innerException as IOMException;
            COMException com = innerException as COMException;
            if (inner != null)
            {
                status = inner.Status;
                connectionInfo = inner.ConnectionInfo;
            }
            else if (com != null)
            {
                status = com.ErrorCode;
                try
                {
                    ConnectionAttemptCollection attempts = new ConnectionAttemptCollection(com.Message);
                    if (attempts.Count > 0)
                    {
                        connectionInfo = attempts;
                    }
                }
                catch (XmlException)
                {
                    // A message that is not a creation log carries no connection attempts.
                }
            }
        }

        /// <summary>
        /// The HRESULT of the server's failure; 0 when there was none.
        /// </summary>
        public int Status
        {
            get { return status; }
        }

        /// <summary>
        /// The failed connection attempts, or null.
        /// </summary>
        public ConnectionAttemptCollection ConnectionInfo
        {
            get { return connectionInfo; }
        }
    }
}
