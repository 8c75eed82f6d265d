namespace GARRETRA
{
    using System;

    /// <summary>
    /// The workspace: Close ends it on the server; LanguageService runs submitted programs.
    /// </summary>
    public interface IWorkspace
    {
        void Close();

        LanguageService LanguageService { get; }
    }

    /// <summary>
    /// The workspace's language service: Submit runs a program, raising the language events as its
    /// steps run; FlushLog and FlushList return (and remove) up to numchars of the log and of the
    /// listing output.
    /// </summary>
    public interface ILanguageService
    {
        void Submit(string Pgm);

        string FlushLog(int numchars);

        string FlushList(int numchars);
    }

    public interface LanguageService : ILanguageService, CILanguageEvents_Event { }

    /// <summary>The language service's event source.</summary>
    public interface CILanguageEvents_Event
    {
        event CILanguageEvents_DatastepStartEventHandler DatastepStart;
        event CILanguageEvents_DatastepCompleteEventHandler DatastepComplete;
        event CILanguageEvents_ProcStartEventHandler ProcStart;
        event CILanguageEvents_ProcCompleteEventHandler ProcComplete;
        event CILanguageEvents_StepErrorEventHandler StepError;
        event CILanguageEvents_SubmitCompleteEventHandler SubmitComplete;
    }

    public delegate void CILanguageEvents_DatastepStartEventHandler();
    public delegate void CILanguageEvents_DatastepCompleteEventHandler();
    public delegate void CILanguageEvents_ProcStartEventHandler(string Procname);
    public delegate void CILanguageEvents_ProcCompleteEventHandler(string Procname);
    public delegate void CILanguageEvents_StepErrorEventHandler();
    public delegate void CILanguageEvents_SubmitCompleteEventHandler(int Sasrc);

    /// <summary>
    /// The workspace interface of Workspace_1_3Class and later, which adds
    /// CreateSTPContextFromWorkspace to IWorkspace.
    /// </summary>
    public interface IWorkspace_1_1 : IWorkspace { }

    public interface IDataSet_1_3 { }
    public interface IDataSet_1_4 { }
    public interface IExtendedAttributeSearch { }
    public interface ExtendedAttributes { }

    /// <summary>
    /// The coclass interfaces of the type library: each names a coclass (the matching ...Class) by
    /// its default interface.
    /// </summary>
    public interface Workspace : IWorkspace { }
    public interface Workspace_1_1 : IWorkspace { }
    public interface Workspace_1_2 : IWorkspace { }
    public interface Workspace_1_3 : IWorkspace_1_1 { }
    public interface Workspace_1_4 : IWorkspace_1_1 { }
    public interface DataSet_1_3 : IDataSet_1_3 { }
    public interface DataSet_1_4 : IDataSet_1_4 { }
    public interface ExtendedAttributeSearch : IExtendedAttributeSearch { }

    /// <summary>
    /// The event source interfaces, which the ..._SinkHelper classes implement, and the interfaces
    /// of their event providers.
    /// </summary>
    public interface CIODSFileEvents { }
    public interface CIODSFileEvents_Event { }
    public interface CIODSFileEvents_1_1 { }
    public interface CIODSFileEvents_1_1_Event { }
    public interface CILanguageLogEvent { }
    public interface CILanguageLogEvent_Event { }
    public interface CILibrefEvents { }
    public interface CILibrefEvents_Event { }
    public interface CIDataServiceEvents { }
    public interface CIDataServiceEvents_Event { }

    // The event delegates, as the sink helpers invoke them.
    public delegate void CIODSFileEvents_FileOpenEventHandler(string bstrLocation, string Filename, short Options, string StarURL);
    public delegate void CIODSFileEvents_FileCloseEventHandler(string bstrLocation, string Filename, short Options, string StarURL);
    public delegate void CIODSFileEvents_DirectoryBeginEventHandler(int TOCID, int ParentID, string Text, string StarURL);
    public delegate void CIODSFileEvents_DirectoryEndEventHandler(int TOCID);
    public delegate void CIODSFileEvents_OutputElementEventHandler(int TOCID, string TagName, string Data, short NumOfAttributes, string StarURL);
    public delegate void CIODSFileEvents_AnchorElementEventHandler(string Data, string Name, int TOCID, string Href, string StarURL);

    public delegate void CIODSFileEvents_FileOpenEventHandler_2(string bstrLocation, string Filename, short Options, string StarURL);
    public delegate void CIODSFileEvents_FileCloseEventHandler_2(string bstrLocation, string Filename, short Options, string StarURL);
    public delegate void CIODSFileEvents_DirectoryBeginEventHandler_2(int TOCID, int ParentID, string Text, string StarURL);
    public delegate void CIODSFileEvents_DirectoryEndEventHandler_2(int TOCID);
    public delegate void CIODSFileEvents_OutputElementEventHandler_2(int TOCID, string TagName, string Data, short NumOfAttributes, string StarURL);
    public delegate void CIODSFileEvents_AnchorElementEventHandler_2(string Data, string Name, int TOCID, string Href, string StarURL);
    public delegate void CIODSFileEvents_1_1_ODSCompleteEventHandler();

    public delegate void CILanguageLogEvent_AbortLogLinesEventHandler(ref Array RetVal, ref Array Others, ref Array ListLocation);
    public delegate void CILanguageLogEvent_AbortListLinesEventHandler(ref Array RetVal, ref Array Others, ref Array ListLocation);
    public delegate void CILanguageLogEvent_StepLogLinesEventHandler(ref Array RetVal, ref Array Others, ref Array ListLocation);
    public delegate void CILanguageLogEvent_StepListLinesEventHandler(ref Array RetVal, ref Array Others, ref Array ListLocation);

    public delegate void CILibrefEvents_MemberCreateEventHandler(string Name);
    public delegate void CILibrefEvents_MemberDeleteEventHandler(string Name);
    public delegate void CILibrefEvents_MemberRenameEventHandler(string Name);
    public delegate void CILibrefEvents_MemberReplaceEventHandler(string Name);

    public delegate void CIDataServiceEvents_LibraryAssignEventHandler(string LibraryName);
    public delegate void CIDataServiceEvents_LibraryDeassignEventHandler(string LibraryName);
}
