using System;
using System.Threading;
using System.ComponentModel;
using System.Reflection;
using System.Globalization;

namespace BRATALIA.Itconfig.Library.Utilities
{
	/// <summary>
	/// WorkerThreadBase provides an infrastructure for implementing multithreaded
	/// applications by invoking COM objects form multiple threads.
	/// </summary>
	/// <remarks>
	/// This class provides an infrastructure for implementing multithreaded applications by invoking COM objects form multiple threads.
	/// For each thread to be created, a new thread needs to be created that inherits from WorkerThreadBase. Implement the OnStart() method
	/// in the derived class to execute commands from any method when the thread is started. However commands must be designed carefully in the
	/// derived methods so that they can be started only with the Start call. Define methods like Add() that internally invoke Start() to start the
	/// worker thread.
	/// </remarks>
	internal abstract class WorkerThreadBase
	{
		/// <summary>
		/// Argument passed to the worker thread. Can be used to pass arguments.
		/// </summary>
		/// <remarks>Can be used only when this class is used to create a new internal thread.</remarks>    
		object	argument = null;
		/// <summary>
		/// Created in the constructor but not started. A Thread can be started only once, so each
		/// instance runs its work once, and a second Start throws ThreadStateException.
		/// </summary>
		Thread m_Thread;
		ISynchronizeInvoke m_SynchronizingObject;

		#region Abstract Method
		/// <summary>
		/// Called by the worker thread when it starts.
		/// </summary>
		/// <remarks>To be implemented in the derived classes.</remarks>
		/// <param name="argument">The argument passed to Start, or null.</param>    
		protected abstract void OnStart(object argument);
		#endregion

		#region Constructors
		/// <summary>
		/// Creates a new instance of WorkerThreadBase
		/// </summary>
		protected WorkerThreadBase()
		{
			m_Thread = new Thread(new ThreadStart(StartThread));
			// A background thread, so that a lookup whose control is disposed meanwhile does not keep
			// the program alive: on Mono, Invoke on it then never returns instead of throwing.
			m_Thread.IsBackground = true;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Represents the worker thread
		/// </summary>
		/// <remarks>
		/// To use the Join() method on the worker thread to wait untill it finishes, access the worker thread through this property.
		/// </remarks>
		public Thread Thread
		{
			get
			{
				return m_Thread;
			}
		}

		/// <summary>
		/// Gets or sets a synchronizing object that responds to Invoke and related methods.
		/// </summary>
		public ISynchronizeInvoke SynchronizingObject
		{
			get
			{
				return m_SynchronizingObject;
			}
			set
			{
				m_SynchronizingObject = value;
			}
		}


		#endregion

		#region Start
		/// <summary>
		/// Creates a new thread and executes the OnStart() method in that thread.
		/// </summary>
		/// <remarks>This method has to be called only once for a thread.</remarks>  
		public void	Start()
		{
			Thread.Start();
		}

		/// <summary>
		/// Creates a new thread and executes the OnStart(object) method in that thread.
		/// </summary>
		/// <remarks>This method has to be called only once for a thread. The 
		/// derived class can implement the version of the OnStart method
		/// that takes an argument. In such cases, the User calls this overload
		/// instead of calling the argument-less Start method.</remarks>
		/// <param name="argument">The argument you need to pass to the thread's
		/// OnStart method.</param>
		public void Start(object argument)
		{
			// Stored before the thread starts so that StartThread reads it on the new thread. The
			// argument-less Start passes null unless an argument was stored earlier.
			this.argument = argument;
			Thread.Start();
		}
		#endregion

		#region StartThread
		private void StartThread()
		{
			// Runs on the worker thread. An exception escaping OnStart is not caught here.
			OnStart(argument);
		}
		#endregion

		#region InvokeMember

		/// <summary>
		/// Same signature as InvokeMember, so the method can marshal a call to itself.
		/// </summary>
		private delegate object InvokeMemberDelegate(System.Type type, string name, BindingFlags invokeAttr, object target, object[] args);

		// Helper function sidesteps synchronize invoke issues
		protected object InvokeMember(System.Type type,
			string name, BindingFlags invokeAttr,
			object target, object[] args)
		{
			// Calls directly when no synchronizing object is set or when already on its thread.
			if (m_SynchronizingObject == null || !m_SynchronizingObject.InvokeRequired)
			{
				return type.InvokeMember(name,
					invokeAttr,
					null,
					target,
					args,
					CultureInfo.CurrentUICulture);
			}
			else
			{
				InvokeMemberDelegate invokeMemberDelegate =
					new InvokeMemberDelegate(InvokeMember);
				// Marshaled to the synchronizing object's thread. There InvokeRequired is false,
				// so the re-entered call takes the direct branch.
				object[] invokeArgs = { type, name, invokeAttr, target, args };
				try
				{
					return
						m_SynchronizingObject.Invoke(invokeMemberDelegate,
						invokeArgs);
				}
				catch (ObjectDisposedException)
				{
					// If the target (for example a closed form) has been disposed, the result is
					// null, so callers must accept null.
					return null;
				}
				catch (InvalidOperationException) when (m_SynchronizingObject is System.Windows.Forms.Control control && !control.IsHandleCreated)
				{
					// Mono reports a closed form whose window is already gone this way.
					return null;
				}
			}
		}

		#endregion
	}
}
