using System;
using System.Windows.Forms;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Reflection;


namespace BRATALIA.Itconfig.Library.Utilities
{
	/// <summary>
	/// This is an implementation of the WorkerThreadBase class which attempts
	/// to determine the host name for a machine by resolving the given
	/// machine name through DNS.
	/// </summary>
	
	class MachineNameResolver : WorkerThreadBase
	{
		public virtual void Start(string machineName, TextBox txtBox, ErrorProvider errProvider)
		{
			ArrayList args = new ArrayList();
			args.Add(machineName);
			args.Add(txtBox);
			args.Add(errProvider);
			this.Start(args);
		}

		protected override void OnStart(object argument)
		{
			String szErrMsg = null;
			String szHostName = null;
			String szMachineName = null;
			ArrayList args = null;
			TextBox txtBox = null;
			ErrorProvider errProvider = null;
			System.Net.IPHostEntry hostEntry = null;

			args = argument as ArrayList;

			if (args != null)
			{
				// The arguments must be the name, box and provider in that order, as packed by
				// Start; anything else ends the work silently.
				if (args.Count != 3) return;

				try
				{
					szMachineName = (String) args[0];
					txtBox = (TextBox) args[1];
					errProvider = (ErrorProvider) args[2];
				}
				catch (IndexOutOfRangeException)
				{
					return;
				}
			}
			else return;

			// Only these three failures become a warning; any other exception is not caught here.
			try
			{
				hostEntry = Dns.GetHostEntry(szMachineName);
			}
			catch(SocketException se)
			{
				szErrMsg = se.Message;
			}
			catch(SecurityException se)
			{
				szErrMsg = se.Message;
			}
			catch(ArgumentNullException ae)
			{
				szErrMsg = ae.Message;
			}
			
			
			// A lookup can finish after the form has closed; touching a disposed control would
			// throw, so the results are dropped instead.
			if(SynchronizingObject is Control)
			{
				Control control = (Control) SynchronizingObject;
				if(control.IsDisposed) return;
				if(control.Disposing) return;
			}

			// SetError is always called, and an empty message clears any warning left by an
			// earlier lookup.
			if (szErrMsg == null) szErrMsg = String.Empty;
			if (hostEntry != null && hostEntry.HostName != null) szHostName = hostEntry.HostName;
			// The box is left unchanged when resolution fails, so the user's typed name is kept.
			if (szHostName != null && szHostName.Length > 0)
			{
				//
				// Fill the computer name text box with the resolved host name
				//
				InvokeMember(
					txtBox.GetType(), 
					"Text",
					BindingFlags.SetProperty, 
					txtBox, 
					new object[] {szHostName}); 
			}
			//
			// Set the ErrorProvider on the machine name text box with any
			// error which occurred during the name resolution process.
			//
			InvokeMember(
				errProvider.GetType(), 
				"SetError", 
				BindingFlags.InvokeMethod, 
				errProvider, 
				new object[] {txtBox, szErrMsg}); 
		}
		
	}
}
