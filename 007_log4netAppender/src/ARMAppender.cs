using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.InteropServices;
using System.Text;

using log4net.Core;
using log4net.Util;
using log4net.Repository;

namespace log4net.Appender
{
    /// <summary>
    /// Appender that reads a transaction verb from the first word of each message (START, REGISTER,
    /// UPDATE, BLOCK, UNBLOCK, END, DISCARD, REPORT), calls the agent's ARM functions when the
    /// agent library could be loaded, keeps per-thread transaction state in log4net ThreadContext
    /// properties and the "Transactions" stack, and then forwards every event to the attached
    /// appenders. Without an agent the timing and correlator bookkeeping still runs, so the
    /// attached appenders see the same properties.
    /// </summary>
    public class ARMAppender:AppenderSkeleton, IAppenderAttachable
    {
        #region Private Instance Fields

        // ARM API limits
        private const int arm_corr_max_length = 512;
        private const int arm_use_current_time = -1;

        // ARM API status values
        private const int arm_status_good = 0x0;
        private const int arm_status_aborted = 0x1;
        private const int arm_status_failed = 0x2;
        private const int arm_status_unknown = 0x3;

        // ARM API trace flags
        private const int arm_flag_trace_request = 0x1;

        // ARM API character set names
        private const int arm_charset_UTF16LE = 1014;

        private ModuleBuilder dynamicMod;
        private MethodInfo armRegisterApplication;
        private MethodInfo armStartApplication;
        private MethodInfo armRegisterTransaction;
        private MethodInfo armStartTransaction;
        private MethodInfo armStopTransaction;
        private MethodInfo armUpdateTransaction;
        private MethodInfo armBlockTransaction;
        private MethodInfo armUnblockTransaction;
        private MethodInfo armDiscardTransaction;
        private MethodInfo armReportTransaction;
        private MethodInfo armGenerateCorrelator;
        private MethodInfo armDestroyApplication;
        private MethodInfo armGetCorrelatorLength;

        /// <summary>
        /// Two-element ID written by arm_register_application. It is passed to start,
        /// register-transaction and destroy calls.
        /// </summary>
        private long[] m_appId;                 // Handle for current ARM-aware application.
        private long m_appHandle = 0;           // Handle for this ARM application instance
        /// <summary>
        /// Maps transaction name to TransactionIds. It is used without a lock, from whichever
        /// threads log.
        /// </summary>
        private static Hashtable m_tranIds;
        private int m_traceFlag = 0;            // ARM Correlator trace flag. 

        private bool m_agentLoaded = false;     // Are our ARM functions loaded?
        private string m_agentLocation;         // location of the agent (if not in the system path)
        private string m_agent;                 // ARM Agent
        private string m_appName;               // ARM Application name for registration purposes.
        private string m_groupName;             // ARM Transaction group name
        private int m_tranFlags = 0;            // ARM Transaction flags

        private AppenderAttachedImpl m_appenderAttachedImpl; // Implementation of the IAppenderAttachable interface

        #endregion Private Instance Fields

        #region External Native Functions
        
        [DllImport("kernel32.dll")]
        static extern IntPtr LoadLibrary(string lpFileName);
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor for ARMAppender
        /// </summary>
        public ARMAppender()
        {
            // m_tranIds is static but is replaced here. Creating another appender drops the
            // name-to-ID entries registered by earlier instances.
            m_tranIds = new Hashtable();
            m_appId = new long[2];
        }

        #endregion Constructors

        #region Public Instance Methods

        #region Public Instance Properties

        public string ARMAgentLocation
        {
            get { return m_agentLocation; }
            set { m_agentLocation = value; }
        }

        public string AppName
        {
            get { return m_appName; }
            set { m_appName = value; }
        }

        public string Agent
        {
            get { return m_agent; }
            set { m_agent = value; }
        }

        public string GroupName
        {
            get { return m_groupName; }
            set { m_groupName = value; }
        }

        public string TranFlags
        {
            // The getter returns the combined flags in decimal, not in the hex form the setter
            // accepts.
            get { return m_tranFlags.ToString(); }
            set
            {
                string delimiters = " |";

                // Flags are split on single spaces and '|' characters. Two delimiters next to each
                // other produce an empty token, and int.Parse then throws. So "0x1|0x2" parses,
                // but "0x1 | 0x2" does not.
                string[] tokens = value.Split(delimiters.ToCharArray());
                string token;
                int flag;

                foreach (string s in tokens)
                {
                    token = s.Trim();
                    if (token.StartsWith("0x"))
                        token = token.Remove(0, 2);

                    // Each token is read as hex with or without the "0x" prefix. For example,
                    // "0x1|10" gives 0x1 | 0x10 = 0x11.
                    flag = int.Parse(token, NumberStyles.HexNumber);

                    if (flag == arm_flag_trace_request)
                        m_traceFlag = flag; // Trace flag must also go in arm_generate_correlator.
                    // Flags are only ever OR-ed in. Setting the property again adds to the flags
                    // from earlier assignments and never clears them.
                    m_tranFlags |= flag;
                } // foreach
            }
        }
      
        #endregion Public Instance Properties

        #region Public Instance Methods
              
        /// <summary>
        /// Add an appender.
        /// </summary>
        public virtual void AddAppender(IAppender newAppender)
        {
            if (newAppender == null)
            {
                throw new ArgumentNullException("newAppender");
            }
            // The same lock on this instance guards every access to m_appenderAttachedImpl in the
            // attach and remove methods and in OnClose.
            lock (this)
            {
                if (m_appenderAttachedImpl == null)
                {
                    m_appenderAttachedImpl = new AppenderAttachedImpl();
                }
                m_appenderAttachedImpl.AddAppender(newAppender);
            }
        }

        /// <summary>
        /// Gets the list of attached appenders.
        /// </summary>
        public virtual AppenderCollection Appenders
        {
            get
            {
                lock (this)
                {
                    if (m_appenderAttachedImpl == null)
                    {
                        return AppenderCollection.EmptyCollection;
                    }
                    else
                    {
                        return m_appenderAttachedImpl.Appenders;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the appender given a name.
        /// </summary>
        public virtual IAppender GetAppender(string name)
        {
            lock (this)
            {
                if (m_appenderAttachedImpl == null || name == null)
                {
                    return null;
                }
                return m_appenderAttachedImpl.GetAppender(name);
            }
        }
        
        /// <summary>
        /// Removes all appenders.
        /// </summary>
        public virtual void RemoveAllAppenders()
        {
            lock (this)
            {
                if (m_appenderAttachedImpl != null)
                {
                    m_appenderAttachedImpl.RemoveAllAppenders();
                    // Set to null so the next AddAppender creates a new collection. Appenders then
                    // returns the empty collection until that happens.
                    m_appenderAttachedImpl = null;
                }
            }
        }

        /// <summary>
        /// Removes a specified appender from the list.
        /// </summary>
        /// <returns>
        /// The appender removed from the list
        /// </returns>
        public virtual IAppender RemoveAppender(IAppender appender)
        {
            lock (this)
            {
                if (appender != null && m_appenderAttachedImpl != null)
                {
                    return m_appenderAttachedImpl.RemoveAppender(appender);
                }
            }
            return null;
        }

        /// <summary>
        /// Removes a specified appender from the list by name.
        /// </summary>
        /// <returns>
        /// The appender removed from the list
        /// </returns>
        public virtual IAppender RemoveAppender(string name)
        {
            lock (this)
            {
                if (name != null && m_appenderAttachedImpl != null)
                {
                    return m_appenderAttachedImpl.RemoveAppender(name);
                }
            }
            return null;
        }

        #endregion Public Instance Methods
        
        #region Protected Instance Methods
        
        /// <summary>
        /// Override the Appender's default OnClose logic.
        /// </summary>
        /// <remarks>
        /// <para>Removes the attached appenders and cleans up the ThreadContext.</para>
        /// </remarks>
        protected override void OnClose()
        {
            lock (this)
            {
                if (m_appenderAttachedImpl != null)
                {
                    // The collection object is kept, unlike in RemoveAllAppenders, so later
                    // forwarding in Append finds an empty list.
                    m_appenderAttachedImpl.RemoveAllAppenders();
                }
            }

            // Only this thread's properties are removed. Other threads keep their transaction
            // properties after Close.
            ThreadContext.Properties.Remove("Tran.name");
            ThreadContext.Properties.Remove("Tran.state");
            ThreadContext.Properties.Remove("Tran.id");
            ThreadContext.Properties.Remove("Tran.handle");
            ThreadContext.Properties.Remove("Tran.parentCorrelator");
            ThreadContext.Properties.Remove("Tran.currentCorrelator");
            ThreadContext.Properties.Remove("Tran.status");
            ThreadContext.Properties.Remove("Tran.time.tod");
            ThreadContext.Properties.Remove("Tran.time.total_user_cpu");
            ThreadContext.Properties.Remove("Tran.time.total_system_cpu");
            ThreadContext.Properties.Remove("Tran.resp.tod");
            ThreadContext.Properties.Remove("Tran.resp.total_user_cpu");
            ThreadContext.Properties.Remove("Tran.resp.total_system_cpu");

            string tranHandle;
            // Pops handles until Pop returns null or an empty string, which happens once this
            // thread's stack is empty. Each handle is also a property key, so the matching
            // Transaction object is removed as well. Only the thread that calls Close is cleaned here.
            while (!string.IsNullOrEmpty(tranHandle = ThreadContext.Stacks["Transactions"].Pop()))
                ThreadContext.Properties.Remove(tranHandle);

            if (m_agentLoaded)
            {
                // Only reached when the agent was loaded, because the ARM method fields are set
                // only in SetupDynamicArmAssembly.
                armDestroyApplication.Invoke(null, new object[] { m_appId, 0, IntPtr.Zero });
            }
        }

        /// <summary>
        /// Override the Appender's default PreAppendCheck logic.
        /// </summary>
        /// <remarks>
        /// <para>We are overriding this to initialize ARM API functions first use. See private method SetupDynamicArmAssembly.</para>
        /// <para>Special note: We store a boolean value instead of an IntPtr, this is due to both legacy reasons (done once in .NET 1.x)</para>
        /// <para>as well as a quirk I found that the IntPtr handle stays the same after multiple failed loads.</para>
        /// </remarks>
        protected unsafe override bool PreAppendCheck()
        {
            // Setup runs only while no application handle has been obtained and an agent name is
            // configured. When loading fails, false is returned and m_appHandle stays 0, so the
            // next event tries the load again.
            if (m_appHandle == 0 && m_agent != null)
            {
                if (m_agentLocation == null)
                {
                    IntPtr dllLoad = LoadLibrary(m_agent);
                    if (0 == dllLoad.ToInt64())
                        return false;
                    m_agentLoaded = true;
                }
                else
                {
                    // The agent is loaded by full path here, so the P/Invoke methods, which are
                    // bound to the bare name in m_agent, find the module that is already loaded.
                    IntPtr dllLoad = LoadLibrary(m_agentLocation + "\\" + m_agent);
                    if (0 == dllLoad.ToInt64())
                        return false;
                    m_agentLoaded = true;
                }
                if (m_agentLoaded) // Only goes around once.
                {
                    SetupDynamicArmAssembly();

                    arm_subbuffer_charset subbuffer;
                    subbuffer.format = 107;
                    subbuffer.charset = arm_charset_UTF16LE;
                    subbuffer.flags = 0;

                    IntPtr[] formatList = new IntPtr[1];
                    // The sub-buffer and format list describe UTF-16LE strings to the agent. Their
                    // addresses are put into the buffer that is passed as the performance-metrics
                    // argument of arm_register_application.
                    void* pSubbuffer = &subbuffer;
                    formatList[0] = new IntPtr(pSubbuffer);

                    arm_buffer4 armbuffer;
                    armbuffer.count = 1;

                    void* pArmbuffer = null;
                    // The format list stays pinned until the agent has read it.
                    fixed (IntPtr* pFormatList = &(formatList[0]))
                    {
                        armbuffer.subbuffer_array_ptr = new IntPtr(pFormatList);
                        pArmbuffer = &armbuffer;

                        IntPtr performanceMetrics = new IntPtr(pArmbuffer);

                        // Reflection Invoke writes out and ref arguments back into the argument array.
                        // For that reason the by-ref results below are read from the array, not from
                        // the variables that were passed in.
                        armRegisterApplication.Invoke(null, new object[] { m_appName, null, 0, performanceMetrics, m_appId });
                    }
                    object[] tmp = new object[] { m_appId, m_groupName, null, 0, null, m_appHandle };
                    armStartApplication.Invoke(null, tmp);
                    // The last argument is the Int64& out parameter, which holds the application
                    // instance handle.
                    m_appHandle = (long)tmp[tmp.Length - 1];
                }
            }
            // -1 marks setup as finished when no agent is configured or the agent returned handle
            // 0. Without it the setup block would run on every event.
            if (m_appHandle == 0)
                m_appHandle = -1;

            return true;
        }

        protected override void Append(LoggingEvent loggingEvent)
        {
            // Extract transaction operation from first word in rendered message.
            // A message with no blank is all verb.
            int verbEnd = loggingEvent.RenderedMessage.IndexOf(" ");
            string operation = verbEnd < 0 ? loggingEvent.RenderedMessage : loggingEvent.RenderedMessage.Substring(0, verbEnd);
            operation = operation.ToUpper();
            Transaction tran;

            switch (operation)
            {
                case "START":
                    // Time, n', ses OS handles.
                    DateTime startTod = DateTime.UtcNow;
                    // These CPU times cover the whole process, not just this thread. Later deltas
                    // therefore include work done by other threads during the transaction.
                    TimeSpan startUserCpu = System.Diagnostics.Process.GetCurrentProcess().UserProcessorTime;// as recommended in MS API ref 
                    TimeSpan startSystemCpu = System.Diagnostics.Process.GetCurrentProcess().PrivilegedProcessorTime; // system time

                    // Extract transaction name from rendered message.
                    int tranNameIndex = loggingEvent.RenderedMessage.IndexOf(" ") + 1; // Add 1 to skip blank space.
                    int tranNameLength = loggingEvent.RenderedMessage.Length - tranNameIndex;
                    string tranName = loggingEvent.RenderedMessage.Substring(tranNameIndex, tranNameLength);
    
                    // Look-up transaction in table of IDs. If not present, register a new transaction.
                    tran = GetTransaction(tranName);

                    // The parent is the enclosing transaction's correlator, null if none is open.
                    byte[] parentCorrelator = GetEnclosingCorrelator();
                    byte[] currentCorrelator = null;

                    if (m_agentLoaded)
                    {
                        byte[] correlator = new byte[arm_corr_max_length];
                        // The argument order follows the arm_start_transaction signature built in
                        // SetupDynamicArmAssembly. Index 5 is the start handle (out) and index 6
                        // is the correlator buffer (out).
                        object[] args = new object[] { m_appHandle, tran.ArmId, parentCorrelator, m_traceFlag, new IntPtr(0), tran.ArmHandle, correlator };
                        armStartTransaction.Invoke(this, args);
                        tran.ArmHandle = (long)args[5];

                        Int16 correlatorLength = 0;
                        args = new object[] { correlator, correlatorLength};
                        // The agent fills a buffer of the maximum size. arm_get_correlator_length
                        // reads the real length from the correlator, and only that many bytes are
                        // kept.
                        armGetCorrelatorLength.Invoke(this,args);
                        correlatorLength = (Int16)args[1];

                        currentCorrelator = (byte[])Array.CreateInstance(typeof(byte), correlatorLength);
                        Array.Copy(correlator, currentCorrelator, correlatorLength);
                    }
                    else currentCorrelator = GenerateCorrelator();

                    // A new GUID is created on every START, so two open transactions with the same
                    // name still get separate stack entries and property keys. tran.id stays the
                    // same for every transaction of one name.
                    tran.handle = Guid.NewGuid().ToString();
                    tran.name = tranName;
                    tran.state = operation;
                    tran.startTod = startTod;
                    tran.startUserCpu = startUserCpu;
                    tran.startSystemCpu = startSystemCpu;
                    tran.parentCorrelator = parentCorrelator;
                    tran.currentCorrelator = currentCorrelator;

                    // Push the unique transaction handle onto a stack and add it to the property bag.
                    ThreadContext.Stacks["Transactions"].Push(tran.handle);

                    // Add this transaction object to the the ThreadContext properties, using the transaction handle as the key.
                    ThreadContext.Properties[tran.handle] = tran;

                    // Note: If the transaction name is the same as a previous one we are just overwriting the properties for the new one.
                    ThreadContext.Properties["Tran.name"] = tran.name;
                    ThreadContext.Properties["Tran.state"] = tran.state;
                    ThreadContext.Properties["Tran.id"] = tran.id;
                    ThreadContext.Properties["Tran.handle"] = tran.handle;
                    ThreadContext.Properties["Tran.currentCorrelator"] = tran.currentCorrelator;
                    ThreadContext.Properties["Tran.time.tod"] = tran.startTod;
                    // These START values are stored under "Tran.start.*" keys. END, REPORT and
                    // Close use the "Tran.time.*" keys instead.
                    ThreadContext.Properties["Tran.start.total_user_cpu"] = tran.startUserCpu.ToString();
                    ThreadContext.Properties["Tran.start.total_system_cpu"] = tran.startSystemCpu.ToString();
                    ThreadContext.Properties["Tran.parentCorrelator"] = tran.parentCorrelator;
                    break;

                case "REGISTER":
                    // Extract transaction name from rendered message.
                    int registerTranNameIndex = loggingEvent.RenderedMessage.IndexOf(" ") + 1; // Add 1 to skip blank space.
                    int registerTranNameLength = loggingEvent.RenderedMessage.Length - registerTranNameIndex;
                    string registerTranName = loggingEvent.RenderedMessage.Substring(registerTranNameIndex, registerTranNameLength);
    
                    // Register a new transaction. 
                    GetTransaction(registerTranName);
                    break;

                case "END":
                    // Time, n', ses 
                    DateTime endTod = DateTime.UtcNow;
                    TimeSpan endUserCpu = System.Diagnostics.Process.GetCurrentProcess().UserProcessorTime;// as recommended in MS API ref 
                    TimeSpan endSystemCpu = System.Diagnostics.Process.GetCurrentProcess().PrivilegedProcessorTime; // system time

                    String statusString = "unknown";
                    int status;

                    // Message should be in the format of <transaction name> <successful|aborted|failed|unknown>
                    // Extract transaction name and status from rendered message.
                    int endTranNameIndex = loggingEvent.RenderedMessage.IndexOf(" ") + 1; // Add 1 to skip blank space.
                    // IndexOf returns -1 when there is no second space, so tranEndIndex becomes 0.
                    // In that case the whole remainder is the name and the status stays "unknown".
                    int tranEndIndex = loggingEvent.RenderedMessage.IndexOf(" ", endTranNameIndex) + 1;

                    if (tranEndIndex > 0)
                    {
                        // For example, with "END order successful" the first space is at 3, so the
                        // name starts at 4. The second space is at 9, so tranEndIndex is 10. The
                        // name length is 10 - 4 - 1 = 5 ("order") and the status starts at 10.
                        int tranEndNameLength = tranEndIndex - endTranNameIndex - 1;
                        int tranEndLength = loggingEvent.RenderedMessage.Length - tranEndIndex;

                        statusString = loggingEvent.RenderedMessage.Substring(tranEndIndex, tranEndLength);
                        tranName = loggingEvent.RenderedMessage.Substring(endTranNameIndex, tranEndNameLength);
                    }
                    else 
                    {
                        int tranEndNameLength = loggingEvent.RenderedMessage.Length - endTranNameIndex;
                        tranName = loggingEvent.RenderedMessage.Substring(endTranNameIndex, tranEndNameLength);
                    }

                    // Nothing is popped or forwarded when the name does not match the current
                    // transaction. Only the substitute error event from CheckTransactionName
                    // reaches the attached appenders.
                    if (!CheckTransactionName(loggingEvent, tranName, "END")) return;
                    
                    // The END handle is popped and not pushed back. After the event is forwarded,
                    // the block at the end of Append restores the properties of the transaction
                    // beneath it.
                    string tranRespHandle = ThreadContext.Stacks["Transactions"].Pop();
                    tran = (Transaction)ThreadContext.Properties[tranRespHandle];

                    // The status is lower-cased, so END accepts any casing. REPORT below compares
                    // the status case-sensitively.
                    statusString = statusString.ToLower();
                    switch (statusString)
                    {
                        case "successful":
                            status = arm_status_good;
                            tran.status = "GOOD";
                            break;

                        case "aborted":
                            status = arm_status_aborted;
                            tran.status = "ABORTED";
                            break;

                        case "failed":
                            status = arm_status_failed;
                            tran.status = "FAILED";
                            break;

                        default:
                            status = arm_status_unknown;
                            tran.status = "UNKNOWN";
                            break;
                    }

                    if (m_agentLoaded)
                        armStopTransaction.Invoke(this, new object[] { tran.ArmHandle, status, 0, IntPtr.Zero });

                    tran.state = operation;
                    // Blocked time is subtracted from response time. For example, a transaction
                    // that starts at 0 s, blocks from 2 s to 5 s, and ends at 10 s has a response
                    // time of 10 - 0 - 3 = 7 s.
                    tran.respTod = endTod - tran.startTod - tran.TotalBlockTod;
                    tran.respUserCpu = endUserCpu - tran.startUserCpu- tran.TotalBlockUserCpu;
                    tran.respSystemCpu = endSystemCpu - tran.startSystemCpu - tran.TotalBlockSystemCpu;

                    ThreadContext.Properties["Tran.state"] = tran.state;
                    ThreadContext.Properties["Tran.status"] = tran.status;
                    ThreadContext.Properties["Tran.resp.tod"] = tran.respTod;
                    ThreadContext.Properties["Tran.resp.total_user_cpu"] = tran.respUserCpu;
                    ThreadContext.Properties["Tran.resp.total_system_cpu"] = tran.respSystemCpu;

                    // Remove the active transaction handle entry from the property bag.
                    ThreadContext.Properties.Remove(tranRespHandle);
                    break;

                case "UPDATE":
                    // Extract transaction name from rendered message.
                    int updateNameIndex = loggingEvent.RenderedMessage.IndexOf(" ") + 1;
                    int updateNameLength = loggingEvent.RenderedMessage.Length - updateNameIndex;
                    string tranUpdateName = loggingEvent.RenderedMessage.Substring(updateNameIndex, updateNameLength);

                    if (!CheckTransactionName(loggingEvent, tranUpdateName, "UPDATE")) return;

                    // Pop followed by Push reads the top handle without changing the stack.
                    string tranUpdateHandle = ThreadContext.Stacks["Transactions"].Pop();
                    tran = (Transaction)ThreadContext.Properties[tranUpdateHandle];
                    ThreadContext.Stacks["Transactions"].Push(tranUpdateHandle);

                    if (m_agentLoaded)
                        armUpdateTransaction.Invoke(this, new object[] { tran.ArmHandle, 0, IntPtr.Zero });
                    
                    tran.state = operation;
                    ThreadContext.Properties["Tran.state"] = tran.state;
                    break;

                case "BLOCK":
                    // Extract transaction name from rendered message.
                    int tranTotalBlockNameIndex = loggingEvent.RenderedMessage.IndexOf(" ") + 1;
                    int tranTotalBlockNameLength = loggingEvent.RenderedMessage.Length - tranTotalBlockNameIndex;
                    string tranTotalBlockName = loggingEvent.RenderedMessage.Substring(tranTotalBlockNameIndex, tranTotalBlockNameLength);

                    if (!CheckTransactionName(loggingEvent, tranTotalBlockName, "BLOCK")) return;

                    string tranTotalBlockHandle = ThreadContext.Stacks["Transactions"].Pop();
                    tran = (Transaction)ThreadContext.Properties[tranTotalBlockHandle];
                    ThreadContext.Stacks["Transactions"].Push(tranTotalBlockHandle);

                    tran.BlockTod = DateTime.UtcNow;
                    tran.BlockUserCpu = System.Diagnostics.Process.GetCurrentProcess().UserProcessorTime;// as recommended in MS API ref 
                    tran.BlockSystemCpu = System.Diagnostics.Process.GetCurrentProcess().PrivilegedProcessorTime; // system time


                    if (m_agentLoaded)
                    {
                        object[] tmp = new object[] { tran.ArmHandle, 0, IntPtr.Zero, tran.BlockHandle };
                        armBlockTransaction.Invoke(this, tmp);
                        // The block handle comes back through the Int64& out parameter. UNBLOCK
                        // must pass the same value back.
                        tran.BlockHandle = (long)tmp[tmp.Length - 1];
                    }

                    tran.state = operation;
                    ThreadContext.Properties["Tran.state"] = tran.state;
                    break;

                case "UNBLOCK":
                    // Extract transaction name from rendered message.
                    int tranTotalUnblockNameIndex = loggingEvent.RenderedMessage.IndexOf(" ") + 1;
                    int tranTotalUnblockNameLength = loggingEvent.RenderedMessage.Length - tranTotalUnblockNameIndex;
                    string tranTotalUnblockName = loggingEvent.RenderedMessage.Substring(tranTotalUnblockNameIndex, tranTotalUnblockNameLength);

                    if (!CheckTransactionName(loggingEvent, tranTotalUnblockName, "UNBLOCK")) return;

                    string tranTotalUnblockHandle = ThreadContext.Stacks["Transactions"].Pop();
                    tran = (Transaction)ThreadContext.Properties[tranTotalUnblockHandle];
                    ThreadContext.Stacks["Transactions"].Push(tranTotalUnblockHandle);

                    tran.UnblockTod = DateTime.UtcNow;
                    tran.UnblockUserCpu = System.Diagnostics.Process.GetCurrentProcess().UserProcessorTime;// as recommended in MS API ref 
                    tran.UnblockSystemCpu = System.Diagnostics.Process.GetCurrentProcess().PrivilegedProcessorTime; // system time

                    if (m_agentLoaded)
                        armUnblockTransaction.Invoke(this, new object[] { tran.ArmHandle, tran.BlockHandle, 0, IntPtr.Zero });

                    // Each BLOCK/UNBLOCK pair adds to the running total, so repeated blocking
                    // periods add up. An UNBLOCK with no BLOCK before it uses default DateTime and
                    // TimeSpan values in these differences.
                    tran.TotalBlockTod = tran.TotalBlockTod + (tran.UnblockTod - tran.BlockTod);
                    tran.TotalBlockSystemCpu = tran.TotalBlockSystemCpu + (tran.UnblockSystemCpu - tran.BlockSystemCpu);
                    tran.TotalBlockUserCpu = tran.TotalBlockUserCpu + (tran.UnblockUserCpu - tran.BlockUserCpu);

                    tran.state = operation;
                    ThreadContext.Properties["Tran.state"] = tran.state;
                    break;

                case "DISCARD":
                    // Extract transaction name from rendered message.
                    int discardTranNameIndex = loggingEvent.RenderedMessage.IndexOf(" ") + 1;
                    int discardTranNameLength = loggingEvent.RenderedMessage.Length - discardTranNameIndex;
                    string discardTranName = loggingEvent.RenderedMessage.Substring(discardTranNameIndex, discardTranNameLength);

                    if (!CheckTransactionName(loggingEvent, discardTranName, "DISCARD")) return;

                    // DISCARD pops the handle without pushing it back. Like END, it leaves the
                    // earlier transaction on top for the restore step after forwarding.
                    string discardTranHandle = ThreadContext.Stacks["Transactions"].Pop();
                    tran = (Transaction)ThreadContext.Properties[discardTranHandle];

                    if (m_agentLoaded)
                        armDiscardTransaction.Invoke(this, new object[] { tran.ArmHandle, 0, IntPtr.Zero });

                    tran.state = operation;
                    ThreadContext.Properties["Tran.state"] = tran.state;

                    // Remove the active transaction handle entry from the property bag.
                    ThreadContext.Properties.Remove(discardTranHandle);

                    break;

                case "REPORT":
                    /* The ARM report operation is a "one-shot" operation to report a transaction in a single call,
                     * (as opposed to the start, [update|block|unblock], and stop operations).
                     * 
                     * Format of such an incoming logging event is:
                     * 
                     * REPORT <transaction name> <successful|aborted|failed|unknown> <response time>
                     */
                    int reportTranNameIndex = loggingEvent.RenderedMessage.IndexOf(" ") + 1; // Add 1 to skip blank space.
                    // The message needs exactly three fields after the verb. For example, with
                    // "REPORT login successful 2500" the spaces are at 6, 12 and 23. The name is
                    // 7..11 ("login", length 13 - 7 - 1 = 5), the status is 13..22 (length 24 - 13
                    // - 1 = 10) and the duration is "2500". If a space is missing, the lengths go
                    // negative and Substring throws.
                    int reportTranStatusIndex = loggingEvent.RenderedMessage.IndexOf(" ", reportTranNameIndex) + 1;
                    int reportTranResponseIndex = loggingEvent.RenderedMessage.IndexOf(" ", reportTranStatusIndex) + 1;

                    int reportTranNameLength = reportTranStatusIndex - reportTranNameIndex - 1;
                    int reportTranStatusLength = reportTranResponseIndex - reportTranStatusIndex - 1;
                    int reportTranLength = loggingEvent.RenderedMessage.Length - reportTranResponseIndex;

                    string tranReportName = loggingEvent.RenderedMessage.Substring(reportTranNameIndex, reportTranNameLength);
                    string statusReportString = loggingEvent.RenderedMessage.Substring(reportTranStatusIndex, reportTranStatusLength);
                    string tranDuration = loggingEvent.RenderedMessage.Substring(reportTranResponseIndex, reportTranLength);

                    // REPORT registers the name if it has not been seen before. It does not create
                    // a handle and does not touch the transaction stack.
                    tran = GetTransaction(tranReportName);
                    
                    switch(statusReportString)
                    {
                        case "successful":
                            status = arm_status_good;
                            tran.status = "GOOD";
                            break;

                        case "aborted":
                            status = arm_status_aborted;
                            tran.status = "ABORTED";
                            break;

                        case "failed":
                            status = arm_status_failed;
                            tran.status = "FAILED";
                            break;

                        default:
                            status = arm_status_unknown;
                            tran.status = "UNKNOWN";
                            break;
                    }

                    parentCorrelator = GetEnclosingCorrelator();
					byte[] eventCorrelator = null;
					currentCorrelator = null;

                    if (m_agentLoaded)
                    {
                        // A hack to get the CURRENT correlator since the call to arm_report_transaction does not
                        // seem to register correctly (or I am doing something wrong ).
                        eventCorrelator = new byte[arm_corr_max_length];
                        // With the agent, the correlator for the report comes from
                        // arm_generate_correlator, using the same parent and trace flag that START
                        // would use. It is then trimmed to its real length in the same way as in
                        // START.
                        armGenerateCorrelator.Invoke(this, new object[] { m_appHandle, tran.ArmId, parentCorrelator, m_traceFlag, new IntPtr(0), eventCorrelator });

                        Int16 eventCorrelator_length = 0;
                        object[] lengthArgs = new object[] { eventCorrelator, eventCorrelator_length };
                        armGetCorrelatorLength.Invoke(this, lengthArgs);
                        eventCorrelator_length = (Int16)lengthArgs[1];

                        currentCorrelator = (byte[])Array.CreateInstance(typeof(byte), eventCorrelator_length);
                        Array.Copy(eventCorrelator, currentCorrelator, eventCorrelator_length);
                    }
                    else currentCorrelator = GenerateCorrelator();

                    // The duration must be a plain integer. Convert.ToInt64 throws on any other
                    // text, and then nothing is forwarded for this event.
                    long tranTotalRespTime = Convert.ToInt64(tranDuration);
                    if (m_agentLoaded)
                        armReportTransaction.Invoke(this, new object[] { m_appHandle, tran.ArmId, status, tranTotalRespTime, arm_use_current_time, parentCorrelator, eventCorrelator, m_traceFlag, IntPtr.Zero});

                    // Reset the transaction state. The best guess here as to how to handle this report operation, since we currently have no way of knowing is when/where the call to the
                    // arm_start_transaction for the corresponding tran.ArmId occured. Among other things, there is no evidence that the transaction entry is on the top of the stack..??
                    tran.name = tranReportName;
                    tran.state = operation;
                    // TimeSpan counts in 100 ns ticks, so a duration of 2500 becomes 25 ticks,
                    // which is 2.5 microseconds.
                    tran.respTod = new TimeSpan(tranTotalRespTime / 100); // Convert to respTod arbitrarily ??
                    tran.parentCorrelator = parentCorrelator;
                    tran.currentCorrelator = currentCorrelator;

                    ThreadContext.Properties["Tran.name"] = tran.name;
                    ThreadContext.Properties["Tran.state"] = tran.state;
                    ThreadContext.Properties["Tran.id"] = tran.id;
                    ThreadContext.Properties["Tran.parentCorrelator"] = tran.parentCorrelator;
                    ThreadContext.Properties["Tran.currentCorrelator"] = tran.currentCorrelator;
                    ThreadContext.Properties["Tran.resp.tod"] = tran.respTod;
                    ThreadContext.Properties["Tran.status"] = tran.status;

                    // REPORT has no handle and no start or CPU times, so any values left from an
                    // earlier transaction are cleared. Otherwise they would appear on this event.
                    ThreadContext.Properties.Remove("Tran.handle");
                    ThreadContext.Properties.Remove("Tran.time.tod");
                    ThreadContext.Properties.Remove("Tran.time.total_user_cpu");
                    ThreadContext.Properties.Remove("Tran.time.total_system_cpu");
                    ThreadContext.Properties.Remove("Tran.resp.total_user_cpu");
                    ThreadContext.Properties.Remove("Tran.resp.total_system_cpu");

                    break;

                default:
                    break;
            }

            // Append the current log event to the appenders attached to the ARM appender.
            if (m_appenderAttachedImpl != null)
            {
                // Forwarding happens after the state change, so attached appenders see this
                // event's properties, such as the response time on END.
                m_appenderAttachedImpl.AppendLoopOnAppenders(loggingEvent);
            }

            // Once the incoming log event has been logged, we can reset the transaction handle back on the thread properties.
            if (operation.Equals("END") || operation.Equals("DISCARD") || operation.Equals("REPORT"))
            {
                string threadTranHandle = ThreadContext.Stacks["Transactions"].Pop();
                tran = (Transaction)ThreadContext.Properties[threadTranHandle];
                // Null here means the top handle has no object under it, for example because the
                // stack was empty. The summary properties are then left as they are.
                if (tran != null)
                {
                    ThreadContext.Properties["Tran.name"] = tran.name;
                    ThreadContext.Properties["Tran.state"] = tran.state;
                    ThreadContext.Properties["Tran.id"] = tran.id;
                    ThreadContext.Properties["Tran.handle"] = tran.handle;
                    ThreadContext.Properties["Tran.parentCorrelator"] = tran.parentCorrelator;
                    ThreadContext.Properties["Tran.currentCorrelator"] = tran.currentCorrelator;
                    ThreadContext.Properties["Tran.status"] = tran.status;
                    ThreadContext.Properties["Tran.time.tod"] = tran.startTod;
                    ThreadContext.Properties["Tran.time.total_user_cpu"] = tran.startUserCpu;
                    ThreadContext.Properties["Tran.time.total_system_cpu"] = tran.startSystemCpu;
                    ThreadContext.Properties["Tran.resp.tod"] = tran.respTod;
                    ThreadContext.Properties["Tran.resp.total_user_cpu"] = tran.respUserCpu;
                    ThreadContext.Properties["Tran.resp.total_system_cpu"] = tran.respSystemCpu;
                }
                ThreadContext.Stacks["Transactions"].Push(threadTranHandle);
            }

        }

        /// <summary>
        /// This appender does not require a layout.
        /// </summary>
        protected override bool RequiresLayout { get { return false; } }

        #endregion

        #region Private Instance Methods

        /// <summary>
        /// Get a structure that contains the arm_register_transaction ID which is used in all subsequent
        /// arm_start_transaction calls. There are separated by transaction name.
        /// </summary>
        /// <param name="tranName">The name of the transaction.</param>
        /// <returns>Two IDs, one for the arm_register_transaction ID and one for the transaction.id tag</returns>
        private Transaction GetTransaction(string tranName)
        {
            // A new Transaction object is returned on every call. Only the ARM ID and tran.id are
            // shared between calls with the same name, through m_tranIds.
            Transaction tran = new Transaction();

            // The table is keyed by exact transaction name, so names that differ only in case get
            // separate IDs.
            if (!m_tranIds.Contains(tranName))
            {
                TransactionIds idstruct = new TransactionIds();
                if (m_agentLoaded)
                {

                    // Register the transaction and get the transaction handle from ARM. 
                    tran.ArmId = new long[2];
                    
                    // The ARM ID array is filled by the agent through the out parameter. It is a
                    // two-element long array, matching m_appId.
                    armRegisterTransaction.Invoke(this, new object[] { m_appId, tranName, null, 0, null, tran.ArmId });
                    idstruct.ArmTranId = tran.ArmId;
                }

                // Generate a new transaction.id for use in logging tags.
                idstruct.GarretraTranId = tran.id = Guid.NewGuid().ToString();

                // Place the transaction handle, along with the transaction name in a hashtable for later retrieval.
                m_tranIds.Add(tranName, idstruct);
            }
            else
            {
                TransactionIds tranids = (TransactionIds)m_tranIds[tranName];
                tran.ArmId = tranids.ArmTranId;
                tran.id = tranids.GarretraTranId;
            }
            return tran;
        }
        
        /// <summary>
        /// The current correlator of the open transaction whose handle is on top of this thread's
        /// stack (Pop followed by Push reads it without changing the stack), or null when no
        /// transaction is open.
        /// </summary>
        private static byte[] GetEnclosingCorrelator()
        {
            string enclosingHandle = ThreadContext.Stacks["Transactions"].Pop();
            Transaction enclosing = (Transaction)ThreadContext.Properties[enclosingHandle];
            ThreadContext.Stacks["Transactions"].Push(enclosingHandle);
            return enclosing == null ? null : enclosing.currentCorrelator;
        }

        /// <summary>
        /// Generate a transaction correlator for non-ARM GUID.
        /// For the spec., see ARM2.0 Base Specification section on correlator generation
        /// (http://www.opengroup.org/tech/management/arm/ baseframe.htm)
        /// </summary>
        /// <returns></returns>
        private byte[] GenerateCorrelator()
        {
            /*
             * uniqueID       -- output parameter (space allocated by caller)
             * must be 16 bytes (i.e., 128 bits)
             */

            byte[] uniqueID = Guid.NewGuid().ToByteArray();

            // The GUID's 16 bytes are converted as if they were text in the system default code
            // page. The output length therefore depends on that code page and is not fixed at 32
            // bytes.
            byte[] utf16UniqueID = Encoding.Convert(Encoding.Default, Encoding.BigEndianUnicode, uniqueID);
            // The length covers the two length bytes, the two flag bytes and the converted ID.
            // With a 32-byte converted ID it is 36.
            Int16 length = (Int16)(utf16UniqueID.Length + 4);

            // BitConverter gives the bytes in machine order, so on little-endian systems they are
            // reversed to put the length in big-endian order.
            byte[] byteLength = BitConverter.GetBytes(length);
            // .Net is always little endian; opposite of the ARM preferred big endian convention.
            if (BitConverter.IsLittleEndian) Array.Reverse(byteLength);

            // The capacity passed here is only a starting size. ToArray returns only the bytes
            // that were written.
            MemoryStream correlatorStream = new MemoryStream(length);
            // Writing in big endian convention; it gets reversed later if this is a little-endian system.
            correlatorStream.Write(byteLength, 0, byteLength.Length); // correlator version, correlator length. Take length and cast it into the first 2 bytes.
            correlatorStream.WriteByte(255); // Number 2
            // The second flag byte depends on the trace flag taken from TranFlags.
            if (m_traceFlag == arm_flag_trace_request)
                correlatorStream.WriteByte(192); // Number 3
            else
                correlatorStream.WriteByte(0);   // Number 3

            correlatorStream.Write(utf16UniqueID, 0, utf16UniqueID.Length);

            // Generation of correlator for vendor information (size=0; number of optional ARM protocols= 0)
            // not implemented...yet, (not required for our purposes anyways).

            // The final correlator representation in bytes
            return correlatorStream.ToArray();
        }

        /// <summary>
        /// We force loading of actual ARM function calls only when they are needed; not when
        /// the appender is in the config. This was done so we can use log4net without having
        /// have an ARM agent installed.
        /// </summary>
        private void SetupDynamicArmAssembly()
        {
            AssemblyName dynamicAsmName = new AssemblyName();
            dynamicAsmName.Name = "tempAssembly";
            // The dynamic assembly is run-only and in memory. It exists only to hold P/Invoke
            // stubs whose DLL name is known only from configuration at run time.
            AssemblyBuilder dynamicAsm = AppDomain.CurrentDomain.DefineDynamicAssembly(dynamicAsmName, AssemblyBuilderAccess.Run);

            dynamicMod = dynamicAsm.DefineDynamicModule("tempModule");

            string method = "arm_register_application";
            Type[] parameterTypes = new Type[] { typeof(string), typeof(long[]), typeof(int), typeof(IntPtr), typeof(long[]) };

            MethodBuilder methodArmRegApp = CreatePInvokeMethod(method, parameterTypes);
            methodArmRegApp.DefineParameter(1, ParameterAttributes.In, null);
            methodArmRegApp.DefineParameter(2, ParameterAttributes.In, null);
            // The out parameter is where the agent writes the application ID into m_appId.
            methodArmRegApp.DefineParameter(5, ParameterAttributes.Out, null);

            method = "arm_start_application";
            // "System.Int64&" is the by-ref long type, so the agent can write back a handle.
            // By-ref types cannot be written with typeof.
            parameterTypes = new Type[] { typeof(long[]), typeof(string), typeof(string), typeof(int), typeof(IntPtr), System.Type.GetType("System.Int64&")   };

            MethodBuilder methodArmStartApp = CreatePInvokeMethod(method, parameterTypes);
            methodArmStartApp.DefineParameter(1, ParameterAttributes.In, null);
            methodArmStartApp.DefineParameter(6, ParameterAttributes.Out, null);

            method = "arm_register_transaction";
            parameterTypes = new Type[] { typeof(long[]), typeof(string), typeof(long[]), typeof(int), typeof(IntPtr), typeof(long[])  };

            MethodBuilder methodArmRegTran = CreatePInvokeMethod(method, parameterTypes);
            methodArmRegTran.DefineParameter(1, ParameterAttributes.In, null);
            methodArmRegTran.DefineParameter(3, ParameterAttributes.In, null);
            methodArmRegTran.DefineParameter(6, ParameterAttributes.Out, null);

            method = "arm_start_transaction";
            parameterTypes = new Type[] { typeof(long), typeof(long[]), typeof(byte[]), typeof(int), typeof(IntPtr),  System.Type.GetType("System.Int64&"), typeof(byte[])  };

            MethodBuilder methodArmStartTran = CreatePInvokeMethod(method, parameterTypes);
            methodArmStartTran.DefineParameter(2, ParameterAttributes.In, null);
            methodArmStartTran.DefineParameter(3, ParameterAttributes.In, null);
            methodArmStartTran.DefineParameter(6, ParameterAttributes.Out, null);
            methodArmStartTran.DefineParameter(7, ParameterAttributes.Out, null);


            method = "arm_stop_transaction";
            parameterTypes = new Type[] { typeof(long), typeof(int), typeof(int), typeof(IntPtr) };
            MethodBuilder methodArmStopTran = CreatePInvokeMethod(method, parameterTypes);

            method = "arm_update_transaction";
            parameterTypes = new Type[] { typeof(long), typeof(int), typeof(IntPtr) };
            MethodBuilder methodArmUpdateTran = CreatePInvokeMethod(method, parameterTypes);

            method = "arm_block_transaction";
            parameterTypes = new Type[] { typeof(long), typeof(int), typeof(IntPtr), System.Type.GetType("System.Int64&")   };

            MethodBuilder methodArmBlockTran = CreatePInvokeMethod(method, parameterTypes);
            methodArmBlockTran.DefineParameter(4, ParameterAttributes.Out, null);

            method = "arm_unblock_transaction";
            parameterTypes = new Type[] { typeof(long), typeof(long), typeof(int), typeof(IntPtr) };
            MethodBuilder methodArmUnblockTran = CreatePInvokeMethod(method, parameterTypes);

            method = "arm_discard_transaction";
            parameterTypes = new Type[] { typeof(long), typeof(int), typeof(IntPtr) };
            MethodBuilder methodArmDiscardTran = CreatePInvokeMethod(method, parameterTypes);

            method = "arm_report_transaction";
            parameterTypes = new Type[] { typeof(long), typeof(long[]), typeof(int), typeof(long), typeof(long), typeof(byte[]), typeof(byte[]), typeof(int), typeof(IntPtr) };

            MethodBuilder methodArmReportTran = CreatePInvokeMethod(method, parameterTypes);
            methodArmReportTran.DefineParameter(2, ParameterAttributes.In, null);
            methodArmReportTran.DefineParameter(6, ParameterAttributes.In, null);
            methodArmReportTran.DefineParameter(7, ParameterAttributes.In, null);

            method = "arm_generate_correlator";
            parameterTypes = new Type[] { typeof(long), typeof(long[]), typeof(byte[]), typeof(int), typeof(IntPtr), typeof(byte[])  };

            MethodBuilder methodArmGenerateCorrelator = CreatePInvokeMethod(method, parameterTypes);
            methodArmGenerateCorrelator.DefineParameter(2, ParameterAttributes.In, null);
            methodArmGenerateCorrelator.DefineParameter(3, ParameterAttributes.In, null);
            methodArmGenerateCorrelator.DefineParameter(6, ParameterAttributes.Out, null);

            method = "arm_destroy_application";
            parameterTypes = new Type[] { typeof(long[]), typeof(int), typeof(IntPtr) };
            MethodBuilder methodArmDestroyApp = CreatePInvokeMethod(method, parameterTypes);

            method = "arm_get_correlator_length";
            // The correlator length comes back through a by-ref Int16.
            parameterTypes = new Type[] { typeof(byte[]), System.Type.GetType("System.Int16&")  };

            MethodBuilder methodArmGetCorrelatorLength = CreatePInvokeMethod(method, parameterTypes);
            methodArmGetCorrelatorLength.DefineParameter(1, ParameterAttributes.In, null);
            methodArmGetCorrelatorLength.DefineParameter(2, ParameterAttributes.Out, null);

            // The stubs are created here. After this call, GetMethod can return them, but the
            // module accepts no new global methods, so this setup can run only once per module.
            dynamicMod.CreateGlobalFunctions();

            armRegisterApplication = dynamicMod.GetMethod("arm_register_application");
            armStartApplication = dynamicMod.GetMethod("arm_start_application");
            armRegisterTransaction = dynamicMod.GetMethod("arm_register_transaction");
            armStartTransaction = dynamicMod.GetMethod("arm_start_transaction");
            armStopTransaction = dynamicMod.GetMethod("arm_stop_transaction");
            armUpdateTransaction = dynamicMod.GetMethod("arm_update_transaction");
            armBlockTransaction = dynamicMod.GetMethod("arm_block_transaction");
            armUnblockTransaction = dynamicMod.GetMethod("arm_unblock_transaction");
            armDiscardTransaction = dynamicMod.GetMethod("arm_discard_transaction");
            armReportTransaction = dynamicMod.GetMethod("arm_report_transaction");
            armGenerateCorrelator = dynamicMod.GetMethod("arm_generate_correlator");
            armDestroyApplication = dynamicMod.GetMethod("arm_destroy_application");
            armGetCorrelatorLength = dynamicMod.GetMethod("arm_get_correlator_length");
        }

        /// <summary>
        /// Method sets up the RFC ARM parameters to allow native code access to the 
        /// dynamically generated the ARM functions by setting up the method name and return value.
        /// </summary>
        /// <param name="entryPoint">the RFC ARM method name</param>
        /// <param name="parameterTypes">the supporting RFC data types.</param>
        /// <returns></returns>
        private MethodBuilder CreatePInvokeMethod(string entryPoint, Type[] parameterTypes )
        {
            // Every stub returns an int status from the agent. The callers in this class never
            // read that return value. Strings are marshalled as UTF-16, the charset that the
            // application registers with the agent, and the library is the one named by m_agent.
            return (dynamicMod.DefinePInvokeMethod(
                entryPoint, 
                m_agent,
                System.Reflection.MethodAttributes.Static | System.Reflection.MethodAttributes.PinvokeImpl | System.Reflection.MethodAttributes.FamANDAssem | System.Reflection.MethodAttributes.Family,
                CallingConventions.Standard,
                typeof (int), 
                parameterTypes,
                CallingConvention.Winapi,
                CharSet.Unicode ));
        }

        /// <summary>
        /// This function will validate that the transaction name being checked matches that of the current context
        /// transaction operation.
        /// </summary>
        /// <param name="loggingEvent">the incoming LoggingEvent for error reporting purposes</param>
        /// <param name="tranName">The name of the transaction to validate</param>
        /// <param name="action">The operation we are performing (end|update|block|unblock|discard)</param>
        /// <returns>false if the transaction name being compared does not correspond to the current context transaction, else true.</returns>
        private bool CheckTransactionName(LoggingEvent loggingEvent, string tranName, String action)
        {
            // The check only compares names with the current "Tran.name" on this thread. It does
            // not check the stack, so two nested transactions with the same name cannot be told
            // apart.
            if (!tranName.Equals((string) ThreadContext.Properties["Tran.name"]))
            {
                LoggingEventData newLogData = loggingEvent.GetLoggingEventData();

                // The replacement event keeps the original event's data, such as level, logger and
                // time, and only changes the message.
                newLogData.Message = String.Format("Transaction {0} {1} does not correspond to current transaction {2}", tranName, action, ThreadContext.Properties["Tran.name"]);
                LoggingEvent supplementLoggingEvent = new LoggingEvent(newLogData);

                if (m_appenderAttachedImpl != null)
                {
                    m_appenderAttachedImpl.AppendLoopOnAppenders(supplementLoggingEvent);
                }
                return false;
            }
            return true;
        }
        #endregion Private Instance Methods

        /// <summary>
        /// A convenience class for maintaining a transaction context on the Stack.
        /// </summary>
        protected class Transaction
        {
            private long[] armId;
            private long armHandle;
            public string name;
            public string state;

            public string id;
            public string handle;
            public string status;
            public DateTime startTod;
            public TimeSpan startUserCpu; // user CPU    
            public TimeSpan startSystemCpu; // system CPU
            /// <summary>
            /// Response values are set by END after subtracting blocked time, and by REPORT from
            /// the reported duration.
            /// </summary>
            public TimeSpan respTod;
            public TimeSpan respUserCpu; // user CPU    
            public TimeSpan respSystemCpu; // system CPU
            public byte[] parentCorrelator;
            public byte[] currentCorrelator;
            private long blockHandle;
            private DateTime blockTod;
            private DateTime unblockTod;
            private TimeSpan totalBlockTod ;
            private TimeSpan blockUserCpu; // user CPU   
            private TimeSpan unblockUserCpu;
            private TimeSpan totalBlockUserCpu; // user CPU    
            private TimeSpan blockSystemCpu; // system CPU
            private TimeSpan unblockSystemCpu; 
            private TimeSpan totalBlockSystemCpu; // system CPU

            public long[] ArmId
            {
                get { return armId; }
                set { this.armId = value; }
            }

            public long ArmHandle
            {
                get { return armHandle; }
                set { this.armHandle = value; }
            }

            public long BlockHandle
            {
                get { return blockHandle; }
                set { this.blockHandle = value; }
            }

            public DateTime BlockTod
            {
                get { return blockTod; }
                set { this.blockTod = value; }
            }

            public DateTime UnblockTod
            {
                get { return unblockTod; }
                set { this.unblockTod = value; }
            }

            public TimeSpan TotalBlockTod
            {
                get { return totalBlockTod; }
                set { this.totalBlockTod = value; }
            }

            public TimeSpan BlockUserCpu
            {
                get { return blockUserCpu; }
                set { this.blockUserCpu = value; }
            }

            public TimeSpan UnblockUserCpu
            {
                get { return unblockUserCpu; }
                set { this.unblockUserCpu = value; }
            }

            public TimeSpan TotalBlockUserCpu
            {
                get { return totalBlockUserCpu; }
                set { this.totalBlockUserCpu = value; }
            }

            public TimeSpan BlockSystemCpu
            {
                get { return blockSystemCpu; }
                set { this.blockSystemCpu = value; }
            }

            public TimeSpan UnblockSystemCpu
            {
                get { return unblockSystemCpu; }
                set { this.unblockSystemCpu = value; }
            }

            public TimeSpan TotalBlockSystemCpu
            {
                get { return totalBlockSystemCpu; }
                set { this.totalBlockSystemCpu = value; }
            }
        }

        /// <summary>
        /// A convienece structure
        /// </summary>
        protected struct TransactionIds
        {
            long[] armTranId;
            string garretraTranId;

            public long[] ArmTranId
            {
                get { return armTranId; }
                set { armTranId = value; }
            }

            public string GarretraTranId
            {
                get { return garretraTranId; }
                set { garretraTranId = value; }
            }
        }
        #endregion Public Instance Methods
    } // public class ARMAppender
} // namespace log4net.Appender
