using System;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Xml;

using log4net;
using GARRETRAOMI;
using GARRETRACombridge;

namespace BRATALIA.AuthenticationService.ClientUserContext
{
	public class Repository : IDisposable
	{
		/// <summary>
		/// Constructs a Repository object that is used to connect to and read metadata 
		/// stored in a GARRETRA metadata repository.
		/// </summary>
		internal Repository(UserContext uc)
		{
			// rm is static. The first instance builds it and later instances reuse it.
			if (rm == null)
			{
				rm = new ResourceManager("BRATALIA.AuthenticationService.ClientUserContext.Messages", Assembly.GetAssembly(this.GetType()));
			}
			ownerUc = uc;
		}

		/// <summary>
		/// The COM object is released only when SetIOmi was given bDispose true.
		/// </summary>
		~Repository() 
		{
			Dispose();
		}

		/// <summary>
		/// Indicates whether or not the repository has been connected to a metadata 
		/// server.
		/// </summary>
		public bool Connected 
		{
			get 
			{
				// This shows only whether a handle is held, not whether the server still answers.
				if (iOMI == null)
					return false;
				return true;
			}
		}

		/// <summary>
		/// The IOMI object that is used to query metadata from the metadata server.
		/// </summary>
		public System.Object IOmi 
		{
			get 
			{

				if (iOMI != null)
				{
					ICombridgeConnection cmbConn = (ICombridgeConnection)iOMI;
					// On a dropped connection the owner is asked for a new one. If that works, the
					// getter returns whatever iOMI holds afterwards; if it fails, the getter
					// returns null.
					if (cmbConn.ConnectionStatus != GARRETRACombridge.CONNECTION.STATUS_CONNECTED) 
					{
						metadataLog.Info("Lost connection to the metadata server.  Attempting to reestablish connection.");
						if (ownerUc.GetNewMetadataConnection() == null) 
						{
							metadataLog.Info("Unable to reestablish connection to the metadata server.");
							// it's OK to set this since we're just returning null, and a null indicates a problem to the caller.
							iOMI = null;
						}
					}
				}

				return iOMI;
			}
		}

		/// <summary>
		/// Stores the handle to the IOMI represantative, where value is a reference to
		/// an IOMI object handle.  
		/// 
		/// bDispose determines whether the handle needs to be decremented when the 
		/// object is destructed.  When an already-connected repository is used to
		/// authenticate via single signon mechanisms, no other code creates a handle 
		/// for said already-connected repository, and no handle needs to be decremented.
		/// </summary>
		internal void SetIOmi(System.Object value, bool bDispose) 
		{
			// A non-null value that is not an IOMI throws InvalidCastException.
			iOMI = (IOMI)value;
			disposeIomi = bDispose;
		}

		/// <summary>
		/// Provides a wrapper to try and reestablish a connection if the connection fails.
		/// 
		/// Parameters:
		/// uc - the UserContext object that this repository belongs to.  This is used to 
		/// determine the shortest path through the DNS aliases to the same metadata server
		/// as well as to store the possible alternate connection point, if one is found.
		/// """inMetadata""" XML document to query SP18 metadata server
		/// 
		/// Returns:
		/// """outMetadata""" XML document to query SP18 metadata server
		/// 
		/// Throws:
		/// System.ArgumentNullException - invalid input was found
		/// BRATALIA.AuthenticationService.UserContextException - the query could not be
		///														resolved, or a new connection 
		///														to the metadata server could 
		///														not be found.
		/// </summary>
		public void DoRequestWrapper(XmlDocument inMetadata, out XmlDocument outMetadata) 
		{
			if (inMetadata == null)
			{
				metadataLog.Error("Can not call DoRequestWrapper with null metadata.");
				throw new System.ArgumentNullException("inMetadata");
			}

			String outMetadataString;
			String inMetadataString = inMetadata.InnerXml;

			try 
			{
				iOMI.DoRequest(inMetadataString, out outMetadataString);
				outMetadata = new XmlDocument();
                // An XmlException from a malformed reply is not a COMException, so it reaches the
                // caller unwrapped.
                outMetadata.LoadXml(outMetadataString);
			} 
			catch (COMException e) 
			{
                // Only this HRESULT leads to a reconnect. Every other COM error is wrapped in a
                // UserContextException.
                if (e.ErrorCode == -2147417848)
                {
                    //0x80010108
                    metadataLog.Info("Lost connection to the metadata server.  Attempting to reestablish connection.");
                    if (ownerUc.GetNewMetadataConnection() != null)
                    {
                        // The retry re-enters this method, so a further lost connection goes
                        // through the same reconnect step again.
                        DoRequestWrapper(inMetadata, out outMetadata);
                        return;
                    }

                    // The exception and its stack trace are logged only at debug level.
                    if (metadataLog.IsDebugEnabled)
                    {
                        metadataLog.Error("Unable to reestablish connection to the metadata server.", e);
                    }
                    else
                    {
                        metadataLog.Error("Unable to reestablish connection to the metadata server.");
                    }
                    string err = String.Format(rm.GetString("LOST_METADATA_CONNECTION")
                                               );
                    throw new UserContextException(err, e);
                }
                else
                {
                    UserContextException ucE = new UserContextException(e.Message, e);
                    String connInfo = "";
                    if (ucE.ConnectionInfo != null)
                    {
                        System.Text.StringBuilder connectionInfo = new System.Text.StringBuilder();
                        // Only the first connection attempt's description is used, with its parts
                        // joined without a separator.
                        for (int i = 0; i < ucE.ConnectionInfo.GetConnectionAttempt(0).GetDescription().Length; i++)
                        {
                            connectionInfo.Append(ucE.ConnectionInfo.GetConnectionAttempt(0).GetDescription()[i]);
                        }
                        connInfo = connectionInfo.ToString();
                    }
                    else
                    {
                        connInfo = ucE.Message;
                    }
                    if (metadataLog.IsDebugEnabled)
                    {
                        metadataLog.Error(connInfo, e);
                    }
                    else
                    {
                        metadataLog.Error(connInfo);
                    }
                    throw ucE;
                }
            } 
		}

		public void Dispose() 
		{
			if (!disposed) 
			{
				// This loops until the reference count reaches zero, so no runtime-callable
				// reference keeps the server object alive. A managed object has no such count.
				if (disposeIomi && iOMI != null && Marshal.IsComObject(iOMI)) 
				{
					while (Marshal.ReleaseComObject(iOMI) > 0);
				}

                disposed = true;
				// This also stops the finalizer from calling Dispose a second time.
				GC.SuppressFinalize(this);// dispose multiple times prevention
           }
		}

		protected internal static readonly ILog metadataLog = LogManager.GetLogger("BRATALIA.Metadata");
		
		private static ResourceManager rm = null;
		private bool disposed = false;
		private bool disposeIomi = false;
		
		[CLSCompliant(false)]
		protected internal GARRETRAOMI.IOMI iOMI = null;
		protected internal UserContext ownerUc = null; // the UserContext that is the UserContext this repo is part of.  
			// used to try to get new connections if needed.
	}
}
