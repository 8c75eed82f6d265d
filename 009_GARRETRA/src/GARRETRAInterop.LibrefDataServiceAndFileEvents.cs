/*
 * Bridges COM connection-point events to .NET events for three outgoing interfaces: library
 * reference events, data service events and ODS file events. Each provider wraps an object's
 * IConnectionPointContainer and finds the connection point for its interface only when a handler
 * is first added. For every added handler it creates a fresh sink object, advises it, and keeps
 * the sink with its cookie in a list. Removing a handler finds its sink by delegate equality and
 * unadvises it; when that was the last sink, the provider releases the connection point so the
 * next add looks it up again. The sink helpers implement the interfaces the COM source calls, and
 * each method forwards to its delegate when one is set.
 */
namespace GARRETRA
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Exposes the COM source's library reference events as four .NET events. One instance serves
    /// all four, so they share a single connection point, a single sink list and a single lock on
    /// the instance.
    /// </summary>
    internal sealed class CILibrefEvents_EventProvider : GARRETRA.CILibrefEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once in the constructor and kept for the provider's life, so the connection point
        /// can be found again after it has been released.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink per added handler, for any of the four events, in the order they were
        /// added. It is null before the first add, and again after the last removal or Dispose.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means no sink is advised. Each add accessor calls Init when it sees null, and
        /// Dispose skips all release work when it sees null.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs under the provider lock from an add accessor whenever no connection point is held.
        /// It assigns the connection point and a new empty sink list together, so the two fields
        /// become non-null at the same time.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint ConnectionPoint;

            // Find the connection point for the event interface.
            ConnectionPoint = null;
            // Names the outgoing event interface whose connection point is requested. The
            // interface the sinks implement must match it, or the source cannot call them.
            System.Guid InterfaceID = new System.Guid(new byte[] { 24, 90, 0, 4, 158, 164, 209, 17, 159, 130, 0, 96, 151, 14, 119, 233 });
            // The container looks up its connection point for that interface. If the lookup fails,
            // the exception passes out of the add accessor after the lock is released, and no sink
            // is advised.
            m_ConnectionPointContainer.FindConnectionPoint(ref InterfaceID, out ConnectionPoint);

            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) ConnectionPoint;

            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each add advises a new sink for the handler, so a delegate added twice gets two sinks
        /// and two cookies and runs twice per event. Each remove takes out only one of them.
        /// </summary>
        public event GARRETRA.CILibrefEvents_MemberCreateEventHandler MemberCreate
        {
            add
            {
                // Locks on the provider itself so that adds, removes and Dispose on any thread
                // cannot interleave over the shared connection point and list.
                System.Threading.Monitor.Enter(this);
                try
                {
                    // Covers the first add after construction, after the last removal, or after
                    // Dispose: the connection point is looked up again and a new list is started.
                    if (m_ConnectionPoint == null)
                        Init();

                    // Only the MemberCreate slot is filled in on this sink below. The source's
                    // calls for the other three events reach the sink, but they have no delegate
                    // here to go to.
                    GARRETRA.CILibrefEvents_SinkHelper oEventSink = new GARRETRA.CILibrefEvents_SinkHelper();

                    int Cookie = 0;
                    // Advise hands the sink to the COM source, which can call it from this point
                    // on. The returned cookie is the only handle for unadvising it later.
                    m_ConnectionPoint.Advise(oEventSink, out Cookie);

                    // The cookie is kept on the sink itself, so remove and Dispose can unadvise it
                    // by walking the list without a separate map.
                    oEventSink.m_dwCookie = Cookie;
                    oEventSink.m_MemberCreateDelegate = value;
                    // The sink joins the list only after Advise succeeds, so a failing Advise
                    // leaves the list as it was.
                    m_aEventSinkHelpers.Add(oEventSink);
                }
                finally
                {
                    // The finally releases the lock even when Init or Advise throws, so a failed
                    // add does not block later adds, removes or Dispose.
                    System.Threading.Monitor.Exit(this);
                }
            }
            // Does nothing when no sinks are held or when no sink carries an equal MemberCreate
            // delegate. Delegate equality compares target and method, so a new delegate built for
            // the same method on the same object matches the one that was added.
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    { 
                        // Count is read before anything is removed. Count == 1 below therefore
                        // means the sink just removed was the only one left for all four events.
                        int Count = m_aEventSinkHelpers.Count;

                        int i;
                        for (i = 0; i < Count; i++)
                        {
                            GARRETRA.CILibrefEvents_SinkHelper oEventSink = (GARRETRA.CILibrefEvents_SinkHelper)m_aEventSinkHelpers[i];

                            // Sinks created by the other three add accessors leave this slot null,
                            // so only MemberCreate sinks can match here.
                            if (oEventSink.m_MemberCreateDelegate != null && oEventSink.m_MemberCreateDelegate.Equals(value) == true)
                            {
                                // The sink leaves the list before Unadvise runs. If Unadvise
                                // throws, the sink is already gone from the list, and the
                                // exception reaches the caller once the lock is released.
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oEventSink.m_dwCookie);

                                // Example: with one MemberCreate and one MemberDelete handler
                                // added, removing either one sees Count 2 and keeps the connection
                                // point. Removing the other afterwards sees Count 1 and releases
                                // it.
                                if (Count == 1)
                                {
                                    // Drops this runtime's reference to the connection point.
                                    // Nulling both fields afterwards makes the next add go through
                                    // Init again.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                // Stops at the first match, so one remove undoes exactly one add
                                // even if the delegate was added several times. It also keeps the
                                // loop from indexing past the list, which RemoveAt has just
                                // shortened.
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Uses the same add and remove scheme as MemberCreate but matches sinks on the
        /// MemberDelete slot. Its sinks sit in the same list as those of the other three events.
        /// </summary>
        public event GARRETRA.CILibrefEvents_MemberDeleteEventHandler MemberDelete
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    // Init runs here when no sink of any of the four events is currently advised.
                    if (m_ConnectionPoint == null)
                        Init();

                    GARRETRA.CILibrefEvents_SinkHelper oEventSink = new GARRETRA.CILibrefEvents_SinkHelper();

                    int Cookie = 0;
                    m_ConnectionPoint.Advise(oEventSink, out Cookie);

                    oEventSink.m_dwCookie = Cookie;
                    // Only the MemberDelete slot is filled in, so this sink forwards nothing for
                    // the other events.
                    oEventSink.m_MemberDeleteDelegate = value;
                    m_aEventSinkHelpers.Add(oEventSink);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        // Counts sinks of all four events. Count == 1 below means the connection
                        // point is released only when the last sink of any kind goes.
                        int Count = m_aEventSinkHelpers.Count;

                        int i;
                        for (i = 0; i < Count; i++)
                        {
                            GARRETRA.CILibrefEvents_SinkHelper oEventSink = (GARRETRA.CILibrefEvents_SinkHelper)m_aEventSinkHelpers[i];

                            // A MemberDelete handler that was never added, or was already removed,
                            // finds no match, and the loop ends without changes.
                            if (oEventSink.m_MemberDeleteDelegate != null && oEventSink.m_MemberDeleteDelegate.Equals(value) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                // Unadvise uses the cookie that this sink's add stored, so the COM
                                // source stops calling exactly this sink.
                                m_ConnectionPoint.Unadvise(oEventSink.m_dwCookie);

                                if (Count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                break;
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// MemberRename follows the same per-handler sink scheme and matches on the MemberRename
        /// slot.
        /// </summary>
        public event GARRETRA.CILibrefEvents_MemberRenameEventHandler MemberRename
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                        Init();

                    GARRETRA.CILibrefEvents_SinkHelper oEventSink = new GARRETRA.CILibrefEvents_SinkHelper();

                    int Cookie = 0;
                    m_ConnectionPoint.Advise(oEventSink, out Cookie);

                    oEventSink.m_dwCookie = Cookie;
                    // The delegate is assigned after Advise, so a MemberRename call that arrives
                    // before this line finds the slot null and is not forwarded.
                    oEventSink.m_MemberRenameDelegate = value;
                    m_aEventSinkHelpers.Add(oEventSink);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        // Taken before removal so the last-sink test below sees the size that
                        // included this sink.
                        int Count = m_aEventSinkHelpers.Count;

                        int i;
                        for (i = 0; i < Count; i++)
                        {
                            GARRETRA.CILibrefEvents_SinkHelper oEventSink = (GARRETRA.CILibrefEvents_SinkHelper)m_aEventSinkHelpers[i];

                            // The null check skips sinks created for other events, whose
                            // MemberRename slot was never set.
                            if (oEventSink.m_MemberRenameDelegate != null && oEventSink.m_MemberRenameDelegate.Equals(value) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oEventSink.m_dwCookie);

                                // Releases only when no sink of any library reference event
                                // remains.
                                if (Count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                break;
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// MemberReplace follows the same per-handler sink scheme and matches on the MemberReplace
        /// slot.
        /// </summary>
        public event GARRETRA.CILibrefEvents_MemberReplaceEventHandler MemberReplace
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                        Init();

                    GARRETRA.CILibrefEvents_SinkHelper oEventSink = new GARRETRA.CILibrefEvents_SinkHelper();

                    int Cookie = 0;
                    m_ConnectionPoint.Advise(oEventSink, out Cookie);

                    oEventSink.m_dwCookie = Cookie;
                    // This sink forwards only MemberReplace calls to the handler.
                    oEventSink.m_MemberReplaceDelegate = value;
                    m_aEventSinkHelpers.Add(oEventSink);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int Count = m_aEventSinkHelpers.Count;

                        int i;
                        for (i = 0; i < Count; i++)
                        {
                            GARRETRA.CILibrefEvents_SinkHelper oEventSink = (GARRETRA.CILibrefEvents_SinkHelper)m_aEventSinkHelpers[i];

                            // The first sink holding an equal MemberReplace delegate is the one
                            // removed.
                            if (oEventSink.m_MemberReplaceDelegate != null && oEventSink.m_MemberReplaceDelegate.Equals(value) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oEventSink.m_dwCookie);

                                // The connection point is released only when this was the
                                // provider's last sink.
                                if (Count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                break;
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// The cast throws when the object does not implement IConnectionPointContainer. No
        /// connection point is looked up here; that waits for the first add.
        /// </summary>
        public CILibrefEvents_EventProvider(Object ObjectWithConnectionPoints)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)ObjectWithConnectionPoints;
        }

        /// <summary>
        /// Unadvises every remaining sink and releases the connection point, so a later add looks
        /// it up again.
        /// </summary>
        public void Dispose()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // There is nothing to release if no handler was ever added or the last one has
                // already been removed.
                if (m_ConnectionPoint != null)
                {
                    try
                    {
                        // The list is non-null here because Init and every release step set or
                        // clear it together with the connection point.
                        int Count = m_aEventSinkHelpers.Count;
                        int i;
                        for (i = 0; i < Count; i++)
                        {
                            GARRETRA.CILibrefEvents_SinkHelper oEventSink = (GARRETRA.CILibrefEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // Each remaining sink is unadvised with its own cookie, in the order
                            // the handlers were added.
                            m_ConnectionPoint.Unadvise(oEventSink.m_dwCookie);
                        }
                    }
                    finally
                    {
                        // The finally releases the connection point and clears both fields even if
                        // an Unadvise call throws partway through the loop.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            // Runs after the lock is released. A second Dispose finds the connection point null
            // and only repeats this call.
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// FHidden marks the type hidden in type libraries. ClassInterface None means COM sees only the
    /// implemented event interface and no class interface. The provider creates one instance per
    /// added handler, and the COM source calls its methods.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class CIDataServiceEvents_SinkHelper : GARRETRA.CIDataServiceEvents
    {
        /// <summary>
        /// Only code in this assembly creates sinks. The cookie and both delegates start empty
        /// until the provider fills in the cookie and the one delegate for its event.
        /// </summary>
        internal CIDataServiceEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_LibraryAssignDelegate = null;
            m_LibraryDeassignDelegate = null;
        }
        /// <summary>
        /// The provider sets exactly one of these two delegates on each sink, so every sink
        /// forwards a single event kind.
        /// </summary>
        public GARRETRA.CIDataServiceEvents_LibraryAssignEventHandler m_LibraryAssignDelegate;
        public GARRETRA.CIDataServiceEvents_LibraryDeassignEventHandler m_LibraryDeassignDelegate;
        /// <summary>
        /// Holds the cookie from Advise. The provider's remove and Dispose read it to unadvise this
        /// sink.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Passes the library name to the handler unchanged. On sinks made for LibraryDeassign this
        /// slot is null and the call does nothing.
        /// </summary>
        public void LibraryAssign(string LibraryName)
        {
            if (m_LibraryAssignDelegate != null)
            {
                m_LibraryAssignDelegate(LibraryName);
                return;
            }
        }

        /// <summary>
        /// Passes the library name on in the same way. Sinks made for LibraryAssign ignore this
        /// call.
        /// </summary>
        public void LibraryDeassign(string LibraryName)
        {
            if (m_LibraryDeassignDelegate != null)
            {
                m_LibraryDeassignDelegate(LibraryName);
                return;
            }
        }
    }

    /// <summary>
    /// Exposes the data service events LibraryAssign and LibraryDeassign as .NET events. Both share
    /// one connection point, one sink list and the lock on this instance.
    /// </summary>
    internal sealed class CIDataServiceEvents_EventProvider : GARRETRA.CIDataServiceEvents_Event, IDisposable
    {
        /// <summary>
        /// Kept from construction so the connection point can be found again after a release.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds the sinks of both events. It is null whenever no connection point is held.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called under the lock when no connection point is held. It sets the connection point and
        /// a new empty list together.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint ConnectionPoint;

            // Find the connection point for the event interface.
            ConnectionPoint = null;
            // Names the data service event interface. CIDataServiceEvents_SinkHelper implements
            // this interface, so the sinks advised here must match it.
            System.Guid InterfaceID = new System.Guid(new byte[] { 96, 68, 21, 166, 131, 147, 210, 17, 185, 77, 0, 192, 79, 129, 152, 198 });
            m_ConnectionPointContainer.FindConnectionPoint(ref InterfaceID, out ConnectionPoint);

            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) ConnectionPoint;

            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each add advises a separate sink carrying only the LibraryAssign delegate. Each remove
        /// takes out the first sink whose delegate equals the given one.
        /// </summary>
        public event GARRETRA.CIDataServiceEvents_LibraryAssignEventHandler LibraryAssign
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    // A null connection point means no sink of either event is advised, so Init
                    // looks it up and starts a new list.
                    if (m_ConnectionPoint == null)
                        Init();

                    GARRETRA.CIDataServiceEvents_SinkHelper oEventSink = new GARRETRA.CIDataServiceEvents_SinkHelper();

                    int Cookie = 0;
                    // From this call on, the source may invoke the sink's methods. The cookie
                    // returned here is needed to unadvise it.
                    m_ConnectionPoint.Advise(oEventSink, out Cookie);

                    oEventSink.m_dwCookie = Cookie;
                    oEventSink.m_LibraryAssignDelegate = value;
                    // The sink is listed only after Advise succeeds.
                    m_aEventSinkHelpers.Add(oEventSink);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        // Counts LibraryAssign and LibraryDeassign sinks together, before removal.
                        int Count = m_aEventSinkHelpers.Count;

                        int i;
                        for (i = 0; i < Count; i++)
                        {
                            GARRETRA.CIDataServiceEvents_SinkHelper oEventSink = (GARRETRA.CIDataServiceEvents_SinkHelper)m_aEventSinkHelpers[i];

                            // LibraryDeassign sinks have this slot null and are skipped.
                            if (oEventSink.m_LibraryAssignDelegate != null && oEventSink.m_LibraryAssignDelegate.Equals(value) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oEventSink.m_dwCookie);

                                // Example: with one handler for each event, removing one sees
                                // Count 2 and keeps the connection point. Removing the other then
                                // sees Count 1 and releases it.
                                if (Count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                // Stops after one removal so duplicate adds need matching removes,
                                // and so the shortened list is not indexed with the old Count.
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same scheme as LibraryAssign, matching sinks on the LibraryDeassign slot.
        /// </summary>
        public event GARRETRA.CIDataServiceEvents_LibraryDeassignEventHandler LibraryDeassign
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                        Init();

                    GARRETRA.CIDataServiceEvents_SinkHelper oEventSink = new GARRETRA.CIDataServiceEvents_SinkHelper();

                    int Cookie = 0;
                    m_ConnectionPoint.Advise(oEventSink, out Cookie);

                    oEventSink.m_dwCookie = Cookie;
                    // Only the LibraryDeassign slot is set on this sink.
                    oEventSink.m_LibraryDeassignDelegate = value;
                    m_aEventSinkHelpers.Add(oEventSink);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int Count = m_aEventSinkHelpers.Count;

                        int i;
                        for (i = 0; i < Count; i++)
                        {
                            GARRETRA.CIDataServiceEvents_SinkHelper oEventSink = (GARRETRA.CIDataServiceEvents_SinkHelper)m_aEventSinkHelpers[i];

                            // The first sink holding an equal LibraryDeassign delegate is removed.
                            // If none matches, nothing changes.
                            if (oEventSink.m_LibraryDeassignDelegate != null && oEventSink.m_LibraryDeassignDelegate.Equals(value) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oEventSink.m_dwCookie);

                                // The connection point is released only when the removed sink was
                                // the last of either event.
                                if (Count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                break;
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Stores the container as it is given. The cast fails at once if the object does not
        /// implement IConnectionPointContainer.
        /// </summary>
        public CIDataServiceEvents_EventProvider(Object ObjectWithConnectionPoints)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)ObjectWithConnectionPoints;
        }

        /// <summary>
        /// Unadvises every remaining sink and releases the connection point.
        /// </summary>
        public void Dispose()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Nothing to do when no sink is advised.
                if (m_ConnectionPoint != null)
                {
                    try
                    {
                        int Count = m_aEventSinkHelpers.Count;
                        int i;
                        for (i = 0; i < Count; i++)
                        {
                            GARRETRA.CIDataServiceEvents_SinkHelper oEventSink = (GARRETRA.CIDataServiceEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // Each listed sink is unadvised by its stored cookie.
                            m_ConnectionPoint.Unadvise(oEventSink.m_dwCookie);
                        }
                    }
                    finally
                    {
                        // Runs even if an Unadvise throws. The connection point is still released
                        // and both fields are reset, so a later add starts over through Init.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            // Called whether or not anything was released. A repeated Dispose does only this.
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Implements the ODS file event interface with seven methods, each passing its arguments
    /// unchanged to one delegate. The provider creates one instance per added handler and fills in
    /// the delegate for that handler's event.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class CIODSFileEvents_1_1_SinkHelper : GARRETRA.CIODSFileEvents_1_1
    {
        /// <summary>
        /// All seven delegates start null and the cookie starts at 0. The provider fills in the
        /// cookie and one delegate after Advise.
        /// </summary>
        internal CIODSFileEvents_1_1_SinkHelper()
        {
            m_dwCookie = 0;
            m_FileOpenDelegate = null;
            m_FileCloseDelegate = null;
            m_DirectoryBeginDelegate = null;
            m_DirectoryEndDelegate = null;
            m_OutputElementDelegate = null;
            m_AnchorElementDelegate = null;
            m_ODSCompleteDelegate = null;
        }
        /// <summary>
        /// These delegate types are the same types the provider's events use, so a handler is
        /// stored here exactly as it was added.
        /// </summary>
        public GARRETRA.CIODSFileEvents_FileOpenEventHandler_2 m_FileOpenDelegate;
        public GARRETRA.CIODSFileEvents_FileCloseEventHandler_2 m_FileCloseDelegate;
        public GARRETRA.CIODSFileEvents_DirectoryBeginEventHandler_2 m_DirectoryBeginDelegate;
        public GARRETRA.CIODSFileEvents_DirectoryEndEventHandler_2 m_DirectoryEndDelegate;
        public GARRETRA.CIODSFileEvents_OutputElementEventHandler_2 m_OutputElementDelegate;
        public GARRETRA.CIODSFileEvents_AnchorElementEventHandler_2 m_AnchorElementDelegate;
        public GARRETRA.CIODSFileEvents_1_1_ODSCompleteEventHandler m_ODSCompleteDelegate;
        /// <summary>
        /// Cookie from Advise, used by the provider to unadvise this sink.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Passes location, file name, options and StarURL to the handler in the same order. The
        /// call does nothing when this sink was made for another event.
        /// </summary>
        public void FileOpen(string bstrLocation, string Filename, Int16 Options, string StarURL)
        {
            if (m_FileOpenDelegate != null)
            {
                m_FileOpenDelegate(bstrLocation, Filename, Options, StarURL);
                return;
            }
        }

        /// <summary>
        /// Passes the same four arguments as FileOpen on to the FileClose handler, if this sink has
        /// one.
        /// </summary>
        public void FileClose(string bstrLocation, string Filename, Int16 Options, string StarURL)
        {
            if (m_FileCloseDelegate != null)
            {
                m_FileCloseDelegate(bstrLocation, Filename, Options, StarURL);
                return;
            }
        }

        /// <summary>
        /// Passes TOCID, ParentID, Text and StarURL through unchanged.
        /// </summary>
        public void DirectoryBegin(int TOCID, int ParentID, string Text, string StarURL)
        {
            if (m_DirectoryBeginDelegate != null)
            {
                m_DirectoryBeginDelegate(TOCID, ParentID, Text, StarURL);
                return;
            }
        }

        /// <summary>
        /// Passes only the TOCID on to the handler.
        /// </summary>
        public void DirectoryEnd(int TOCID)
        {
            if (m_DirectoryEndDelegate != null)
            {
                m_DirectoryEndDelegate(TOCID);
                return;
            }
        }

        /// <summary>
        /// Forwards all five values as received. NumOfAttributes is passed through and not checked
        /// here.
        /// </summary>
        public void OutputElement(int TOCID, string TagName, string Data, Int16 NumOfAttributes, string StarURL)
        {
            if (m_OutputElementDelegate != null)
            {
                m_OutputElementDelegate(TOCID, TagName, Data, NumOfAttributes, StarURL);
                return;
            }
        }

        /// <summary>
        /// The argument order here differs from DirectoryBegin and OutputElement: Data and Name
        /// come before TOCID. The delegate receives them in this same order.
        /// </summary>
        public void AnchorElement(string Data, string Name, int TOCID, string Href, string StarURL)
        {
            if (m_AnchorElementDelegate != null)
            {
                m_AnchorElementDelegate(Data, Name, TOCID, Href, StarURL);
                return;
            }
        }

        /// <summary>
        /// Takes no arguments and runs the handler only when this sink was made for ODSComplete.
        /// </summary>
        public void ODSComplete()
        {
            if (m_ODSCompleteDelegate != null)
            {
                m_ODSCompleteDelegate();
                return;
            }
        }
    }

    /// <summary>
    /// Exposes the seven ODS file events as .NET events over one connection point. Sinks of all
    /// seven share the list, so Count == 1 in any remove means no sink of any of the seven remains.
    /// </summary>
    internal sealed class CIODSFileEvents_1_1_EventProvider : GARRETRA.CIODSFileEvents_1_1_Event, IDisposable
    {
        /// <summary>
        /// Kept so the connection point can be found again after it has been released.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink per added handler across all seven events, and is null while no
        /// connection point is held.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs under the lock from any of the seven add accessors when no connection point is
        /// held, and sets both fields together.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint ConnectionPoint;

            // Find the connection point for the event interface.
            ConnectionPoint = null;
            // Names the ODS file event interface that CIODSFileEvents_1_1_SinkHelper implements.
            System.Guid InterfaceID = new System.Guid(new byte[] { 163, 227, 31, 137, 42, 231, 61, 64, 173, 223, 105, 64, 69, 0, 162, 172 });
            m_ConnectionPointContainer.FindConnectionPoint(ref InterfaceID, out ConnectionPoint);

            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) ConnectionPoint;

            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each add advises a new sink holding only the FileOpen delegate. Each remove takes out
        /// the first sink with an equal delegate.
        /// </summary>
        public event GARRETRA.CIODSFileEvents_FileOpenEventHandler_2 FileOpen
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                        Init();

                    GARRETRA.CIODSFileEvents_1_1_SinkHelper oEventSink = new GARRETRA.CIODSFileEvents_1_1_SinkHelper();

                    int Cookie = 0;
                    // Advise lets the source start calling this sink, and returns the cookie that
                    // unadvises it.
                    m_ConnectionPoint.Advise(oEventSink, out Cookie);

                    oEventSink.m_dwCookie = Cookie;
                    // The sink forwards only FileOpen to this handler. The source's six other
                    // calls on this sink are not forwarded.
                    oEventSink.m_FileOpenDelegate = value;
                    m_aEventSinkHelpers.Add(oEventSink);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {

                        // Counts sinks of all seven events before removal.
                        int Count = m_aEventSinkHelpers.Count;

                        int i;
                        for (i = 0; i < Count; i++)
                        {
                            GARRETRA.CIODSFileEvents_1_1_SinkHelper oEventSink = (GARRETRA.CIODSFileEvents_1_1_SinkHelper)m_aEventSinkHelpers[i];

                            // Sinks created for the other six events leave this slot null and
                            // never match here.
                            if (oEventSink.m_FileOpenDelegate != null && oEventSink.m_FileOpenDelegate.Equals(value) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oEventSink.m_dwCookie);

                                // Releases the connection point only when the removed sink was the
                                // last one of any ODS file event.
                                if (Count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                // One removal per call keeps duplicate adds balanced and avoids
                                // indexing past the shortened list.
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// FileClose follows the same scheme and matches on the FileClose slot.
        /// </summary>
        public event GARRETRA.CIODSFileEvents_FileCloseEventHandler_2 FileClose
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                        Init();

                    GARRETRA.CIODSFileEvents_1_1_SinkHelper oEventSink = new GARRETRA.CIODSFileEvents_1_1_SinkHelper();

                    int Cookie = 0;
                    m_ConnectionPoint.Advise(oEventSink, out Cookie);

                    oEventSink.m_dwCookie = Cookie;
                    // Only FileClose is forwarded by this sink.
                    oEventSink.m_FileCloseDelegate = value;
                    m_aEventSinkHelpers.Add(oEventSink);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {

                        int Count = m_aEventSinkHelpers.Count;

                        int i;
                        for (i = 0; i < Count; i++)
                        {
                            GARRETRA.CIODSFileEvents_1_1_SinkHelper oEventSink = (GARRETRA.CIODSFileEvents_1_1_SinkHelper)m_aEventSinkHelpers[i];

                            // The first sink with an equal FileClose delegate is unadvised and
                            // removed.
                            if (oEventSink.m_FileCloseDelegate != null && oEventSink.m_FileCloseDelegate.Equals(value) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oEventSink.m_dwCookie);

                                if (Count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                break;
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// DirectoryBegin follows the same scheme and matches on the DirectoryBegin slot.
        /// </summary>
        public event GARRETRA.CIODSFileEvents_DirectoryBeginEventHandler_2 DirectoryBegin
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                        Init();

                    GARRETRA.CIODSFileEvents_1_1_SinkHelper oEventSink = new GARRETRA.CIODSFileEvents_1_1_SinkHelper();

                    int Cookie = 0;
                    m_ConnectionPoint.Advise(oEventSink, out Cookie);

                    oEventSink.m_dwCookie = Cookie;
                    // Only DirectoryBegin is forwarded by this sink.
                    oEventSink.m_DirectoryBeginDelegate = value;
                    m_aEventSinkHelpers.Add(oEventSink);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {

                        int Count = m_aEventSinkHelpers.Count;

                        int i;
                        for (i = 0; i < Count; i++)
                        {
                            GARRETRA.CIODSFileEvents_1_1_SinkHelper oEventSink = (GARRETRA.CIODSFileEvents_1_1_SinkHelper)m_aEventSinkHelpers[i];

                            if (oEventSink.m_DirectoryBeginDelegate != null && oEventSink.m_DirectoryBeginDelegate.Equals(value) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oEventSink.m_dwCookie);

                                // The connection point is kept while sinks of other events remain.
                                if (Count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                break;
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// DirectoryEnd follows the same scheme and matches on the DirectoryEnd slot.
        /// </summary>
        public event GARRETRA.CIODSFileEvents_DirectoryEndEventHandler_2 DirectoryEnd
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                        Init();

                    GARRETRA.CIODSFileEvents_1_1_SinkHelper oEventSink = new GARRETRA.CIODSFileEvents_1_1_SinkHelper();

                    int Cookie = 0;
                    m_ConnectionPoint.Advise(oEventSink, out Cookie);

                    oEventSink.m_dwCookie = Cookie;
                    // Only DirectoryEnd is forwarded by this sink.
                    oEventSink.m_DirectoryEndDelegate = value;
                    m_aEventSinkHelpers.Add(oEventSink);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {

                        int Count = m_aEventSinkHelpers.Count;

                        int i;
                        for (i = 0; i < Count; i++)
                        {
                            GARRETRA.CIODSFileEvents_1_1_SinkHelper oEventSink = (GARRETRA.CIODSFileEvents_1_1_SinkHelper)m_aEventSinkHelpers[i];

                            if (oEventSink.m_DirectoryEndDelegate != null && oEventSink.m_DirectoryEndDelegate.Equals(value) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oEventSink.m_dwCookie);

                                if (Count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                break;
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// OutputElement follows the same scheme and matches on the OutputElement slot.
        /// </summary>
        public event GARRETRA.CIODSFileEvents_OutputElementEventHandler_2 OutputElement
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                        Init();

                    GARRETRA.CIODSFileEvents_1_1_SinkHelper oEventSink = new GARRETRA.CIODSFileEvents_1_1_SinkHelper();

                    int Cookie = 0;
                    m_ConnectionPoint.Advise(oEventSink, out Cookie);

                    oEventSink.m_dwCookie = Cookie;
                    // Only OutputElement is forwarded by this sink.
                    oEventSink.m_OutputElementDelegate = value;
                    m_aEventSinkHelpers.Add(oEventSink);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {

                        int Count = m_aEventSinkHelpers.Count;

                        int i;
                        for (i = 0; i < Count; i++)
                        {
                            GARRETRA.CIODSFileEvents_1_1_SinkHelper oEventSink = (GARRETRA.CIODSFileEvents_1_1_SinkHelper)m_aEventSinkHelpers[i];

                            if (oEventSink.m_OutputElementDelegate != null && oEventSink.m_OutputElementDelegate.Equals(value) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oEventSink.m_dwCookie);

                                if (Count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                break;
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// AnchorElement follows the same scheme and matches on the AnchorElement slot.
        /// </summary>
        public event GARRETRA.CIODSFileEvents_AnchorElementEventHandler_2 AnchorElement
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                        Init();

                    GARRETRA.CIODSFileEvents_1_1_SinkHelper oEventSink = new GARRETRA.CIODSFileEvents_1_1_SinkHelper();

                    int Cookie = 0;
                    m_ConnectionPoint.Advise(oEventSink, out Cookie);

                    oEventSink.m_dwCookie = Cookie;
                    // Only AnchorElement is forwarded by this sink.
                    oEventSink.m_AnchorElementDelegate = value;
                    m_aEventSinkHelpers.Add(oEventSink);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {

                        int Count = m_aEventSinkHelpers.Count;

                        int i;
                        for (i = 0; i < Count; i++)
                        {
                            GARRETRA.CIODSFileEvents_1_1_SinkHelper oEventSink = (GARRETRA.CIODSFileEvents_1_1_SinkHelper)m_aEventSinkHelpers[i];

                            if (oEventSink.m_AnchorElementDelegate != null && oEventSink.m_AnchorElementDelegate.Equals(value) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oEventSink.m_dwCookie);

                                if (Count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                break;
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// ODSComplete follows the same scheme and matches on the ODSComplete slot.
        /// </summary>
        public event GARRETRA.CIODSFileEvents_1_1_ODSCompleteEventHandler ODSComplete
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                        Init();

                    GARRETRA.CIODSFileEvents_1_1_SinkHelper oEventSink = new GARRETRA.CIODSFileEvents_1_1_SinkHelper();

                    int Cookie = 0;
                    m_ConnectionPoint.Advise(oEventSink, out Cookie);

                    oEventSink.m_dwCookie = Cookie;
                    // Only ODSComplete is forwarded by this sink.
                    oEventSink.m_ODSCompleteDelegate = value;
                    m_aEventSinkHelpers.Add(oEventSink);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {

                        int Count = m_aEventSinkHelpers.Count;

                        int i;
                        for (i = 0; i < Count; i++)
                        {
                            GARRETRA.CIODSFileEvents_1_1_SinkHelper oEventSink = (GARRETRA.CIODSFileEvents_1_1_SinkHelper)m_aEventSinkHelpers[i];

                            if (oEventSink.m_ODSCompleteDelegate != null && oEventSink.m_ODSCompleteDelegate.Equals(value) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oEventSink.m_dwCookie);

                                // Example: with FileOpen and ODSComplete handlers added, removing
                                // ODSComplete first sees Count 2 and keeps the connection point.
                                // Removing FileOpen afterwards sees Count 1 and releases it.
                                if (Count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                break;
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Only stores the container. The connection point is not looked up until the first add.
        /// </summary>
        public CIODSFileEvents_1_1_EventProvider(Object ObjectWithConnectionPoints)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)ObjectWithConnectionPoints;
        }

        /// <summary>
        /// Unadvises every remaining sink and releases the connection point.
        /// </summary>
        public void Dispose()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Skips all release work when nothing is advised.
                if (m_ConnectionPoint != null)
                {
                    try
                    {
                        // The list is non-null because it is always set and cleared together with
                        // the connection point.
                        int Count = m_aEventSinkHelpers.Count;
                        int i;
                        for (i = 0; i < Count; i++)
                        {
                            GARRETRA.CIODSFileEvents_1_1_SinkHelper oEventSink = (GARRETRA.CIODSFileEvents_1_1_SinkHelper)m_aEventSinkHelpers[i];
                            // Unadvises the sinks of all seven events in the order they were
                            // added.
                            m_ConnectionPoint.Unadvise(oEventSink.m_dwCookie);
                        }
                    }
                    finally
                    {
                        // Runs even if an Unadvise throws. Both fields are cleared, so a later add
                        // goes through Init again.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            // Runs after the lock is released. A repeated Dispose does nothing else.
            System.GC.SuppressFinalize(this);
        }
    }
}
