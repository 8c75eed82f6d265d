/*
 * Connects .NET delegates to COM connection-point events. An event provider holds the source
 * object's IConnectionPointContainer and finds the connection point only when the first handler is
 * added. Each added handler gets its own sink helper, which is advised on that connection point;
 * the returned cookie is kept so the sink can later be unadvised. Sink helpers receive the COM
 * calls and forward each one to the single delegate field that was set on them. All add and remove
 * calls lock the provider and share one list of sink helpers that covers every event kind.
 */
using System;
using System.Threading;

namespace GARRETRA
{
  /// <summary>
  /// Exposes the file events as add/remove pairs over one connection point and one list of sink
  /// helpers, both created lazily and released together.
  /// </summary>
  internal sealed class CIODSFileEvents_EventProvider : CIODSFileEvents_Event, IDisposable
  {
    /// <summary>
    /// Called with the lock held whenever m_ConnectionPoint is null, so it runs on the first add
    /// and again after the last handler has been removed.
    /// </summary>
    private void Init()
    {
      System.Runtime.InteropServices.ComTypes.IConnectionPoint comConnectionPoint = default(System.Runtime.InteropServices.ComTypes.IConnectionPoint);
      // Interface ID of the event interface, built from its 16 bytes. The Guid(byte[]) constructor
      // requires exactly 16.
      Guid IID_CIODSFileEvents = new Guid(new byte[]
			{
				192,
				147,
				93,
				5,
				218,
				103,
				212,
				17,
				135,
				186,
				0,
				192,
				79,
				66,
				44,
				87
			});
      this.m_ConnectionPointContainer.FindConnectionPoint(ref IID_CIODSFileEvents, out comConnectionPoint);
      this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)comConnectionPoint;
      // A fresh list goes with each connection point, so a sink helper always belongs to the
      // connection point that issued its cookie.
      this.m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    /// <summary>
    /// Each call adds one subscription, even for a handler that is already subscribed. Adding the
    /// same delegate twice advises two sinks, and it then takes two remove calls.
    /// </summary>
    public void add_FileOpen(CIODSFileEvents_FileOpenEventHandler Handler)
    {
      // Locking on the provider makes every add and remove for every event kind here mutually
      // exclusive, since they all touch the same two fields.
      Monitor.Enter(this);
      try
      {
        // This is null before the first add and again after the last remove.
        if (this.m_ConnectionPoint == null)
        {
          this.Init();
        }

        // Each handler gets its own sink helper, so one cookie maps to exactly one delegate.
        CIODSFileEvents_SinkHelper sinkHelper = new CIODSFileEvents_SinkHelper();

        int cookie = 0;
        // Advise comes before the list add. If it throws, nothing is recorded, and the finally
        // block still releases the lock.
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_FileOpenDelegate = Handler;
        // The list is the only record of the cookie. Without this entry the sink could never be
        // unadvised.
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Removes at most one subscription whose FileOpen delegate equals Handler. If there is no
    /// match, or nothing was ever added, nothing happens.
    /// </summary>
    public void remove_FileOpen(CIODSFileEvents_FileOpenEventHandler Handler)
    {
      Monitor.Enter(this);
      try
      {
        // The list is null before any add and after the last subscription has been released.
        if (this.m_aEventSinkHelpers != null)
        {
          // The count is read once, before the search. The loop stops right after RemoveAt, so the
          // shrinking list is never indexed past its end.
          int count = this.m_aEventSinkHelpers.Count;

          for (int i = 0; i < count; i++)
          {
            CIODSFileEvents_SinkHelper sinkHelper = (CIODSFileEvents_SinkHelper)this.m_aEventSinkHelpers[i];
            // Delegate equality compares target and method. A different delegate instance that
            // wraps the same method on the same object therefore still matches.
            if (sinkHelper.m_FileOpenDelegate != null &&
                sinkHelper.m_FileOpenDelegate.Equals(Handler))
            {
              this.m_aEventSinkHelpers.RemoveAt(i);
              // The cookie stored at Advise time identifies this sink to the connection point.
              this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

              // last event handler removed, let go of the connection point
              if (count <= 1)
              {
                // Count is the list size before removal, and the list includes every event kind.
                // With one FileOpen and one FileClose handler, removing FileOpen sees 2 and keeps
                // the connection. Removing FileClose next sees 1 and releases it.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                // Clearing both fields sends the next add back through Init to look up a new
                // connection point.
                this.m_aEventSinkHelpers = null;
              }
              // Only the first match is removed, so duplicate subscriptions stay advised until
              // removed one by one.
              break;
            }
          }
        }
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Same steps as add_FileOpen, except that the FileClose field is set on the new sink helper.
    /// </summary>
    public void add_FileClose(CIODSFileEvents_FileCloseEventHandler Handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
        {
          this.Init();
        }

        CIODSFileEvents_SinkHelper sinkHelper = new CIODSFileEvents_SinkHelper();

        int cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        // The delegate is stored after Advise succeeds, so the sink is only listed once it holds
        // both a cookie and a handler.
        sinkHelper.m_FileCloseDelegate = Handler;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Searches for the FileClose field, using the same first-match removal and release rule as
    /// remove_FileOpen.
    /// </summary>
    public void remove_FileClose(CIODSFileEvents_FileCloseEventHandler Handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers != null)
        {
          int count = this.m_aEventSinkHelpers.Count;

          for (int i = 0; i < count; i++)
          {
            CIODSFileEvents_SinkHelper sinkHelper = (CIODSFileEvents_SinkHelper)this.m_aEventSinkHelpers[i];
            if (sinkHelper.m_FileCloseDelegate != null &&
                sinkHelper.m_FileCloseDelegate.Equals(Handler))
            {
              this.m_aEventSinkHelpers.RemoveAt(i);
              this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

              // last event handler removed, let go of the connection point
              if (count <= 1)
              {
                // This runs only when this subscription was the last one of any kind in the shared
                // list.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Subscribes a DirectoryBegin handler through its own newly advised sink helper.
    /// </summary>
    public void add_DirectoryBegin(CIODSFileEvents_DirectoryBeginEventHandler Handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
        {
          this.Init();
        }

        CIODSFileEvents_SinkHelper sinkHelper = new CIODSFileEvents_SinkHelper();

        int cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_DirectoryBeginDelegate = Handler;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Removes the first sink whose DirectoryBegin delegate equals Handler, then unadvises it.
    /// </summary>
    public void remove_DirectoryBegin(CIODSFileEvents_DirectoryBeginEventHandler Handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers != null)
        {
          int count = this.m_aEventSinkHelpers.Count;

          for (int i = 0; i < count; i++)
          {
            CIODSFileEvents_SinkHelper sinkHelper = (CIODSFileEvents_SinkHelper)this.m_aEventSinkHelpers[i];
            if (sinkHelper.m_DirectoryBeginDelegate != null &&
                sinkHelper.m_DirectoryBeginDelegate.Equals(Handler))
            {
              this.m_aEventSinkHelpers.RemoveAt(i);
              this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

              // last event handler removed, let go of the connection point
              if (count <= 1)
              {
                // The connection point is released once no sink helpers would remain.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Subscribes a DirectoryEnd handler, creating the connection point first if needed.
    /// </summary>
    public void add_DirectoryEnd(CIODSFileEvents_DirectoryEndEventHandler Handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
        {
          this.Init();
        }

        CIODSFileEvents_SinkHelper sinkHelper = new CIODSFileEvents_SinkHelper();

        int cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_DirectoryEndDelegate = Handler;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Removes one DirectoryEnd subscription. Helpers for other event kinds are skipped because
    /// their DirectoryEnd field is null.
    /// </summary>
    public void remove_DirectoryEnd(CIODSFileEvents_DirectoryEndEventHandler Handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers != null)
        {
          int count = this.m_aEventSinkHelpers.Count;

          for (int i = 0; i < count; i++)
          {
            CIODSFileEvents_SinkHelper sinkHelper = (CIODSFileEvents_SinkHelper)this.m_aEventSinkHelpers[i];
            if (sinkHelper.m_DirectoryEndDelegate != null &&
                sinkHelper.m_DirectoryEndDelegate.Equals(Handler))
            {
              this.m_aEventSinkHelpers.RemoveAt(i);
              this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

              // last event handler removed, let go of the connection point
              if (count <= 1)
              {
                // The cached connection point is released when the removed entry was the only one
                // listed.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Subscribes an OutputElement handler with its own sink and cookie.
    /// </summary>
    public void add_OutputElement(CIODSFileEvents_OutputElementEventHandler Handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
        {
          this.Init();
        }

        CIODSFileEvents_SinkHelper sinkHelper = new CIODSFileEvents_SinkHelper();

        int cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OutputElementDelegate = Handler;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Removes the first OutputElement subscription that matches Handler.
    /// </summary>
    public void remove_OutputElement(CIODSFileEvents_OutputElementEventHandler Handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers != null)
        {
          int count = this.m_aEventSinkHelpers.Count;

          for (int i = 0; i < count; i++)
          {
            CIODSFileEvents_SinkHelper sinkHelper = (CIODSFileEvents_SinkHelper)this.m_aEventSinkHelpers[i];
            if (sinkHelper.m_OutputElementDelegate != null &&
                sinkHelper.m_OutputElementDelegate.Equals(Handler))
            {
              this.m_aEventSinkHelpers.RemoveAt(i);
              this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

              // last event handler removed, let go of the connection point
              if (count <= 1)
              {
                // The last subscription is gone, so the provider returns to its initial state with
                // neither connection point nor list.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Subscribes an AnchorElement handler with its own sink and cookie.
    /// </summary>
    public void add_AnchorElement(CIODSFileEvents_AnchorElementEventHandler Handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
        {
          this.Init();
        }

        CIODSFileEvents_SinkHelper sinkHelper = new CIODSFileEvents_SinkHelper();

        int cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_AnchorElementDelegate = Handler;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Removes the first AnchorElement subscription that matches Handler.
    /// </summary>
    public void remove_AnchorElement(CIODSFileEvents_AnchorElementEventHandler Handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers != null)
        {
          int count = this.m_aEventSinkHelpers.Count;

          for (int i = 0; i < count; i++)
          {
            CIODSFileEvents_SinkHelper sinkHelper = (CIODSFileEvents_SinkHelper)this.m_aEventSinkHelpers[i];
            if (sinkHelper.m_AnchorElementDelegate != null &&
                sinkHelper.m_AnchorElementDelegate.Equals(Handler))
            {
              this.m_aEventSinkHelpers.RemoveAt(i);
              this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

              // last event handler removed, let go of the connection point
              if (count <= 1)
              {
                // The release and reset happen together, so a later add finds both fields null and
                // runs Init.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// This is set once by the constructor and is the only source of the connection point.
    /// </summary>
    private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
    /// <summary>
    /// Holds sink helpers for all event kinds together. It is null whenever m_ConnectionPoint is
    /// null.
    /// </summary>
    private System.Collections.ArrayList m_aEventSinkHelpers;
    /// <summary>
    /// Is null until the first add, and is reset to null when the last subscription is removed.
    /// </summary>
    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Casts the container immediately, so an object without IConnectionPointContainer fails here
    /// with InvalidCastException. No connection point is looked up yet.
    /// </summary>
    public CIODSFileEvents_EventProvider(object container)
    {
      this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
    }

    /// <summary>
    /// Only suppresses finalization. Sinks still advised stay advised until they are removed
    /// through the remove methods.
    /// </summary>
    public void Dispose()
    {
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Has no generated class interface, so COM reaches it only through the event interface it
  /// implements. It is hidden from type library browsers.
  /// </summary>
  [System.Runtime.InteropServices.ClassInterface(
		System.Runtime.InteropServices.ClassInterfaceType.None)]
  [System.Runtime.InteropServices.TypeLibType(
		System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
  public sealed class CILanguageLogEvent_SinkHelper : CILanguageLogEvent
  {
    /// <summary>
    /// The provider sets one of these fields per instance. Calls for the other events hit a null
    /// field and do nothing.
    /// </summary>
    public CILanguageLogEvent_AbortLogLinesEventHandler m_AbortLogLinesDelegate = null;
    public CILanguageLogEvent_AbortListLinesEventHandler m_AbortListLinesDelegate = null;
    public CILanguageLogEvent_StepLogLinesEventHandler m_StepLogLinesDelegate = null;
    public CILanguageLogEvent_StepListLinesEventHandler m_StepListLinesDelegate = null;

    /// <summary>
    /// Cookie returned by Advise. The provider passes it to Unadvise when this sink is removed.
    /// </summary>
    public int m_dwCookie = 0;

    /// <summary>
    /// The arrays are passed by ref, so a handler that assigns a new array changes what the COM
    /// caller sees on return.
    /// </summary>
    public void AbortLogLines(ref System.Array RetVal, ref System.Array Others, ref System.Array ListLocation)
    {
      if (this.m_AbortLogLinesDelegate != null)
        this.m_AbortLogLinesDelegate(ref RetVal, ref Others, ref ListLocation);
    }

    /// <summary>
    /// Forwards the call only when this sink was created for AbortListLines.
    /// </summary>
    public void AbortListLines(ref System.Array RetVal, ref System.Array Others, ref System.Array ListLocation)
    {
      if (this.m_AbortListLinesDelegate != null)
        this.m_AbortListLinesDelegate(ref RetVal, ref Others, ref ListLocation);
    }

    /// <summary>
    /// Forwards the call only when this sink was created for StepLogLines.
    /// </summary>
    public void StepLogLines(ref System.Array RetVal, ref System.Array Others, ref System.Array ListLocation)
    {
      if (this.m_StepLogLinesDelegate != null)
        this.m_StepLogLinesDelegate(ref RetVal, ref Others, ref ListLocation);
    }

    /// <summary>
    /// Forwards the call only when this sink was created for StepListLines.
    /// </summary>
    public void StepListLines(ref System.Array RetVal, ref System.Array Others, ref System.Array ListLocation)
    {
      if (this.m_StepListLinesDelegate != null)
        this.m_StepListLinesDelegate(ref RetVal, ref Others, ref ListLocation);
    }

    /// <summary>
    /// Internal, so only code in this assembly can create a sink, as the provider does once per
    /// added handler.
    /// </summary>
    internal CILanguageLogEvent_SinkHelper()
    {
    }
  }

  /// <summary>
  /// Provides the language-log events with the same lazy connection, per-handler sink and
  /// shared-list release rules as the file event provider.
  /// </summary>
  internal sealed class CILanguageLogEvent_EventProvider : CILanguageLogEvent_Event, IDisposable
  {
    private void Init()
    {
      System.Runtime.InteropServices.ComTypes.IConnectionPoint comConnectionPoint = default(System.Runtime.InteropServices.ComTypes.IConnectionPoint);
      // Interface ID of the language-log event interface, given as 16 bytes for Guid(byte[]).
      Guid IID_CILanguageLogEvent = new Guid(new byte[]
			{
				187,
				11,
				102,
				102,
				90,
				139,
				208,
				17,
				159,
				62,
				0,
				160,
				36,
				187,
				131,
				12
			});
      // Asks the container for the connection point that sources this event interface.
      this.m_ConnectionPointContainer.FindConnectionPoint(ref IID_CILanguageLogEvent, out comConnectionPoint);
      this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)comConnectionPoint;
      this.m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    /// <summary>
    /// Creates and advises one sink helper for an AbortLogLines handler.
    /// </summary>
    public void add_AbortLogLines(CILanguageLogEvent_AbortLogLinesEventHandler Handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
        {
          this.Init();
        }

        CILanguageLogEvent_SinkHelper sinkHelper = new CILanguageLogEvent_SinkHelper();

        int cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        // Only this delegate field is set, so this sink ignores the other three language-log
        // events.
        sinkHelper.m_AbortLogLinesDelegate = Handler;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Removes the first sink whose AbortLogLines delegate equals Handler and unadvises it.
    /// </summary>
    public void remove_AbortLogLines(CILanguageLogEvent_AbortLogLinesEventHandler Handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers != null)
        {
          int count = this.m_aEventSinkHelpers.Count;

          for (int i = 0; i < count; i++)
          {
            CILanguageLogEvent_SinkHelper sinkHelper = (CILanguageLogEvent_SinkHelper)this.m_aEventSinkHelpers[i];
            if (sinkHelper.m_AbortLogLinesDelegate != null &&
                sinkHelper.m_AbortLogLinesDelegate.Equals(Handler))
            {
              this.m_aEventSinkHelpers.RemoveAt(i);
              this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

              // last event handler removed, let go of the connection point
              if (count <= 1)
              {
                // The count was read before removal. A value of 1 means this sink was the
                // provider's only subscription.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Creates and advises one sink helper for an AbortListLines handler.
    /// </summary>
    public void add_AbortListLines(CILanguageLogEvent_AbortListLinesEventHandler Handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
        {
          this.Init();
        }

        CILanguageLogEvent_SinkHelper sinkHelper = new CILanguageLogEvent_SinkHelper();

        int cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_AbortListLinesDelegate = Handler;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Removes the first matching AbortListLines subscription. Subscriptions of other kinds stay in
    /// place.
    /// </summary>
    public void remove_AbortListLines(CILanguageLogEvent_AbortListLinesEventHandler Handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers != null)
        {
          int count = this.m_aEventSinkHelpers.Count;

          for (int i = 0; i < count; i++)
          {
            CILanguageLogEvent_SinkHelper sinkHelper = (CILanguageLogEvent_SinkHelper)this.m_aEventSinkHelpers[i];
            if (sinkHelper.m_AbortListLinesDelegate != null &&
                sinkHelper.m_AbortListLinesDelegate.Equals(Handler))
            {
              this.m_aEventSinkHelpers.RemoveAt(i);
              this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

              // last event handler removed, let go of the connection point
              if (count <= 1)
              {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Creates and advises one sink helper for a StepLogLines handler.
    /// </summary>
    public void add_StepLogLines(CILanguageLogEvent_StepLogLinesEventHandler Handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
        {
          this.Init();
        }

        CILanguageLogEvent_SinkHelper sinkHelper = new CILanguageLogEvent_SinkHelper();

        int cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_StepLogLinesDelegate = Handler;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Removes the first matching StepLogLines subscription, releasing the connection point if none
    /// remain.
    /// </summary>
    public void remove_StepLogLines(CILanguageLogEvent_StepLogLinesEventHandler Handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers != null)
        {
          int count = this.m_aEventSinkHelpers.Count;

          for (int i = 0; i < count; i++)
          {
            CILanguageLogEvent_SinkHelper sinkHelper = (CILanguageLogEvent_SinkHelper)this.m_aEventSinkHelpers[i];
            if (sinkHelper.m_StepLogLinesDelegate != null &&
                sinkHelper.m_StepLogLinesDelegate.Equals(Handler))
            {
              this.m_aEventSinkHelpers.RemoveAt(i);
              this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

              // last event handler removed, let go of the connection point
              if (count <= 1)
              {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Creates and advises one sink helper for a StepListLines handler.
    /// </summary>
    public void add_StepListLines(CILanguageLogEvent_StepListLinesEventHandler Handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
        {
          this.Init();
        }

        CILanguageLogEvent_SinkHelper sinkHelper = new CILanguageLogEvent_SinkHelper();

        int cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_StepListLinesDelegate = Handler;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Removes the first matching StepListLines subscription, releasing the connection point if
    /// none remain.
    /// </summary>
    public void remove_StepListLines(CILanguageLogEvent_StepListLinesEventHandler Handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers != null)
        {
          int count = this.m_aEventSinkHelpers.Count;

          for (int i = 0; i < count; i++)
          {
            CILanguageLogEvent_SinkHelper sinkHelper = (CILanguageLogEvent_SinkHelper)this.m_aEventSinkHelpers[i];
            if (sinkHelper.m_StepListLinesDelegate != null &&
                sinkHelper.m_StepListLinesDelegate.Equals(Handler))
            {
              this.m_aEventSinkHelpers.RemoveAt(i);
              this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

              // last event handler removed, let go of the connection point
              if (count <= 1)
              {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                // Setting the list to null also makes later remove calls return without searching.
                this.m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Its value is cast from the constructor argument and used only by Init.
    /// </summary>
    private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
    /// <summary>
    /// One list shared by all four language-log event kinds.
    /// </summary>
    private System.Collections.ArrayList m_aEventSinkHelpers;
    /// <summary>
    /// Is null until the first add and again after the last remove.
    /// </summary>
    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Stores the container only. The connection point is found on the first add.
    /// </summary>
    public CILanguageLogEvent_EventProvider(object container)
    {
      this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
    }

    /// <summary>
    /// Performs no Unadvise or release. It only suppresses finalization.
    /// </summary>
    public void Dispose()
    {
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// COM event sink for the library-reference member events. Each of its methods forwards to a
  /// delegate only if that delegate's field is set.
  /// </summary>
  [System.Runtime.InteropServices.TypeLibType(
		System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
  [System.Runtime.InteropServices.ClassInterface(
		System.Runtime.InteropServices.ClassInterfaceType.None)]
  public sealed class CILibrefEvents_SinkHelper : CILibrefEvents
  {
    /// <summary>
    /// These are public so an event provider can set the one delegate that a sink serves. The
    /// fields start as null.
    /// </summary>
    public CILibrefEvents_MemberCreateEventHandler m_MemberCreateDelegate = null;
    public CILibrefEvents_MemberDeleteEventHandler m_MemberDeleteDelegate = null;
    public CILibrefEvents_MemberRenameEventHandler m_MemberRenameDelegate = null;
    public CILibrefEvents_MemberReplaceEventHandler m_MemberReplaceDelegate = null;

    /// <summary>
    /// Holds the Advise cookie that identifies this sink to its connection point.
    /// </summary>
    public int m_dwCookie = 0;

    /// <summary>
    /// Passes the member name through unchanged. It does nothing when no MemberCreate handler is
    /// attached.
    /// </summary>
    public void MemberCreate(string Name)
    {
      if (this.m_MemberCreateDelegate != null)
        this.m_MemberCreateDelegate(Name);
    }

    /// <summary>
    /// Passes the member name to the MemberDelete handler when one is set.
    /// </summary>
    public void MemberDelete(string Name)
    {
      if (this.m_MemberDeleteDelegate != null)
        this.m_MemberDeleteDelegate(Name);
    }

    /// <summary>
    /// Passes the single name received to the MemberRename handler when one is set.
    /// </summary>
    public void MemberRename(string Name)
    {
      if (this.m_MemberRenameDelegate != null)
        this.m_MemberRenameDelegate(Name);
    }

    /// <summary>
    /// Passes the member name to the MemberReplace handler when one is set.
    /// </summary>
    public void MemberReplace(string Name)
    {
      if (this.m_MemberReplaceDelegate != null)
        this.m_MemberReplaceDelegate(Name);
    }

    /// <summary>
    /// Internal, so instances can be created only from within this assembly.
    /// </summary>
    internal CILibrefEvents_SinkHelper()
    {
    }
  }
}
