/*
 * Forwards COM file events to .NET delegates: the event source calls one of the six
 * CIODSFileEvents methods on this sink, and that method invokes its matching public delegate field
 * if the field is set, or else returns without effect. The delegate fields and m_dwCookie are
 * public fields set from outside the class, and the internal constructor limits creating sinks to
 * this assembly.
 */
namespace GARRETRA
{
    using System;

    /// <summary>
    /// Sink for the file events of CIODSFileEvents_EventProvider. Each instance serves one handler
    /// of one event; calls for the other five events are dropped.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class CIODSFileEvents_SinkHelper : CIODSFileEvents
    {
        /// <summary>
        /// Each field stays null until assigned, and a null field makes its event method return
        /// without calling anything.
        /// </summary>
        public CIODSFileEvents_FileOpenEventHandler m_FileOpenDelegate = null;
        public CIODSFileEvents_FileCloseEventHandler m_FileCloseDelegate = null;
        public CIODSFileEvents_DirectoryBeginEventHandler m_DirectoryBeginDelegate = null;
        public CIODSFileEvents_DirectoryEndEventHandler m_DirectoryEndDelegate = null;
        public CIODSFileEvents_OutputElementEventHandler m_OutputElementDelegate = null;
        public CIODSFileEvents_AnchorElementEventHandler m_AnchorElementDelegate = null;
        /// <summary>
        /// Starts at 0 and is neither read nor written by this class's methods; only code outside
        /// the class sets or reads it.
        /// </summary>
        public int m_dwCookie = 0;

        internal CIODSFileEvents_SinkHelper()
        {
        }

        /// <summary>
        /// The four arguments reach the delegate unchanged and in the order the event source
        /// supplied them.
        /// </summary>
        public void FileOpen(string bstrLocation, string Filename, Int16 Options, string StarURL)
        {
            if (this.m_FileOpenDelegate != null)
                this.m_FileOpenDelegate(bstrLocation, Filename, Options, StarURL);
        }

        public void FileClose(string bstrLocation, string Filename, Int16 Options, string StarURL)
        {
            if (this.m_FileCloseDelegate != null)
                this.m_FileCloseDelegate(bstrLocation, Filename, Options, StarURL);
        }

        public void DirectoryBegin(int TOCID, int ParentID, string Text, string StarURL)
        {
            if (this.m_DirectoryBeginDelegate != null)
                this.m_DirectoryBeginDelegate(TOCID, ParentID, Text, StarURL);
        }

        public void DirectoryEnd(int TOCID)
        {
            if (this.m_DirectoryEndDelegate != null)
                this.m_DirectoryEndDelegate(TOCID);
        }

        public void OutputElement(int TOCID, string TagName, string Data, Int16 NumOfAttributes, string StarURL)
        {
            if (this.m_OutputElementDelegate != null)
                this.m_OutputElementDelegate(TOCID, TagName, Data, NumOfAttributes, StarURL);
        }

        public void AnchorElement(string Data, string Name, int TOCID, string Href, string StarURL)
        {
            if (this.m_AnchorElementDelegate != null)
                this.m_AnchorElementDelegate(Data, Name, TOCID, Href, StarURL);
        }
    }
}
