namespace BRATALIA.Itconfig.Library.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BRATALIA.Itconfig.Library.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        internal static string AuthenticationClearSettingsPage {
            get {
                return ResourceManager.GetString("AuthenticationClearSettingsPage", resourceCulture);
            }
        }
        internal static string AuthenticationInfoPage {
            get {
                return ResourceManager.GetString("AuthenticationInfoPage", resourceCulture);
            }
        }
        internal static string AuthenticationUserPage {
            get {
                return ResourceManager.GetString("AuthenticationUserPage", resourceCulture);
            }
        }
        internal static string ERR_COMEXCEPTION {
            get {
                return ResourceManager.GetString("ERR_COMEXCEPTION", resourceCulture);
            }
        }
        internal static string ERR_DEBUG {
            get {
                return ResourceManager.GetString("ERR_DEBUG", resourceCulture);
            }
        }
        internal static string ERR_ERROR {
            get {
                return ResourceManager.GetString("ERR_ERROR", resourceCulture);
            }
        }
        internal static string ERR_EVENTS {
            get {
                return ResourceManager.GetString("ERR_EVENTS", resourceCulture);
            }
        }
        internal static string ERR_FATAL {
            get {
                return ResourceManager.GetString("ERR_FATAL", resourceCulture);
            }
        }
        internal static string ERR_HANDLED_EXCEPTION {
            get {
                return ResourceManager.GetString("ERR_HANDLED_EXCEPTION", resourceCulture);
            }
        }
        internal static string ERR_INFO {
            get {
                return ResourceManager.GetString("ERR_INFO", resourceCulture);
            }
        }
        internal static string ERR_LOGGERS_INVALID {
            get {
                return ResourceManager.GetString("ERR_LOGGERS_INVALID", resourceCulture);
            }
        }
        internal static string ERR_LOGGERS_NOTFOUND {
            get {
                return ResourceManager.GetString("ERR_LOGGERS_NOTFOUND", resourceCulture);
            }
        }
        internal static string ERR_NOEVENTS {
            get {
                return ResourceManager.GetString("ERR_NOEVENTS", resourceCulture);
            }
        }
        internal static string ERR_OBJECTFACTORYMULTI {
            get {
                return ResourceManager.GetString("ERR_OBJECTFACTORYMULTI", resourceCulture);
            }
        }
        internal static string ERR_ODDVERSIONNUMBER {
            get {
                return ResourceManager.GetString("ERR_ODDVERSIONNUMBER", resourceCulture);
            }
        }
        internal static string ERR_REINSTALL_CLIENT {
            get {
                return ResourceManager.GetString("ERR_REINSTALL_CLIENT", resourceCulture);
            }
        }
        internal static string ERR_WARN {
            get {
                return ResourceManager.GetString("ERR_WARN", resourceCulture);
            }
        }
        internal static string HowTestPage {
            get {
                return ResourceManager.GetString("HowTestPage", resourceCulture);
            }
        }
        internal static string IDS_ADD {
            get {
                return ResourceManager.GetString("IDS_ADD", resourceCulture);
            }
        }
        internal static string IDS_ADDALL {
            get {
                return ResourceManager.GetString("IDS_ADDALL", resourceCulture);
            }
        }
        internal static string IDS_ALGORITHM_3DES {
            get {
                return ResourceManager.GetString("IDS_ALGORITHM_3DES", resourceCulture);
            }
        }
        internal static string IDS_ALGORITHM_AES {
            get {
                return ResourceManager.GetString("IDS_ALGORITHM_AES", resourceCulture);
            }
        }
        internal static string IDS_ALGORITHM_DES {
            get {
                return ResourceManager.GetString("IDS_ALGORITHM_DES", resourceCulture);
            }
        }
        internal static string IDS_ALGORITHM_RC2 {
            get {
                return ResourceManager.GetString("IDS_ALGORITHM_RC2", resourceCulture);
            }
        }
        internal static string IDS_ALGORITHM_RC4 {
            get {
                return ResourceManager.GetString("IDS_ALGORITHM_RC4", resourceCulture);
            }
        }
        internal static string IDS_ALGORITHM_SASP {
            get {
                return ResourceManager.GetString("IDS_ALGORITHM_SASP", resourceCulture);
            }
        }
        internal static string IDS_ALREADYENABLED {
            get {
                return ResourceManager.GetString("IDS_ALREADYENABLED", resourceCulture);
            }
        }
        internal static string IDS_APPENDER_UNSUPPORTED {
            get {
                return ResourceManager.GetString("IDS_APPENDER_UNSUPPORTED", resourceCulture);
            }
        }
        internal static string IDS_AUTH_CALL {
            get {
                return ResourceManager.GetString("IDS_AUTH_CALL", resourceCulture);
            }
        }
        internal static string IDS_AUTH_CONNECT {
            get {
                return ResourceManager.GetString("IDS_AUTH_CONNECT", resourceCulture);
            }
        }
        internal static string IDS_AUTH_INTEGRITY {
            get {
                return ResourceManager.GetString("IDS_AUTH_INTEGRITY", resourceCulture);
            }
        }
        internal static string IDS_AUTH_NONE {
            get {
                return ResourceManager.GetString("IDS_AUTH_NONE", resourceCulture);
            }
        }
        internal static string IDS_AUTH_PACKET {
            get {
                return ResourceManager.GetString("IDS_AUTH_PACKET", resourceCulture);
            }
        }
        internal static string IDS_AUTH_PRIVACY {
            get {
                return ResourceManager.GetString("IDS_AUTH_PRIVACY", resourceCulture);
            }
        }
        internal static string IDS_AUTH_SAVEFAIL {
            get {
                return ResourceManager.GetString("IDS_AUTH_SAVEFAIL", resourceCulture);
            }
        }
        internal static string IDS_AUTH_SAVESUCCESS {
            get {
                return ResourceManager.GetString("IDS_AUTH_SAVESUCCESS", resourceCulture);
            }
        }
        internal static string IDS_BRIDGE_ACCESSDENIED {
            get {
                return ResourceManager.GetString("IDS_BRIDGE_ACCESSDENIED", resourceCulture);
            }
        }
        internal static string IDS_CLASSID {
            get {
                return ResourceManager.GetString("IDS_CLASSID", resourceCulture);
            }
        }
        internal static string IDS_CLIENTUSERID {
            get {
                return ResourceManager.GetString("IDS_CLIENTUSERID", resourceCulture);
            }
        }
        internal static string IDS_COMEXCEPTION {
            get {
                return ResourceManager.GetString("IDS_COMEXCEPTION", resourceCulture);
            }
        }
        internal static string IDS_CONGRATULATIONS {
            get {
                return ResourceManager.GetString("IDS_CONGRATULATIONS", resourceCulture);
            }
        }
        internal static string IDS_CONNECTED {
            get {
                return ResourceManager.GetString("IDS_CONNECTED", resourceCulture);
            }
        }
        internal static string IDS_CONNECTIONFAILED {
            get {
                return ResourceManager.GetString("IDS_CONNECTIONFAILED", resourceCulture);
            }
        }
        internal static string IDS_CORRECTERROR {
            get {
                return ResourceManager.GetString("IDS_CORRECTERROR", resourceCulture);
            }
        }
        internal static string IDS_CORRECTERROR_CAPTION {
            get {
                return ResourceManager.GetString("IDS_CORRECTERROR_CAPTION", resourceCulture);
            }
        }
        internal static string IDS_DATASTEP_COMPLETE {
            get {
                return ResourceManager.GetString("IDS_DATASTEP_COMPLETE", resourceCulture);
            }
        }
        internal static string IDS_DATASTEP_ERROR {
            get {
                return ResourceManager.GetString("IDS_DATASTEP_ERROR", resourceCulture);
            }
        }
        internal static string IDS_DATASTEP_START {
            get {
                return ResourceManager.GetString("IDS_DATASTEP_START", resourceCulture);
            }
        }
        internal static string IDS_DCOM_AUTHLEVEL {
            get {
                return ResourceManager.GetString("IDS_DCOM_AUTHLEVEL", resourceCulture);
            }
        }
        internal static string IDS_DCOM_DISABLED {
            get {
                return ResourceManager.GetString("IDS_DCOM_DISABLED", resourceCulture);
            }
        }
        internal static string IDS_DCOM_ENABLED {
            get {
                return ResourceManager.GetString("IDS_DCOM_ENABLED", resourceCulture);
            }
        }
        internal static string IDS_DCOM_IMPLEVEL {
            get {
                return ResourceManager.GetString("IDS_DCOM_IMPLEVEL", resourceCulture);
            }
        }
        internal static string IDS_DCOM_SASAUTHLEVEL {
            get {
                return ResourceManager.GetString("IDS_DCOM_SASAUTHLEVEL", resourceCulture);
            }
        }
        internal static string IDS_DCOM_SETTINGS {
            get {
                return ResourceManager.GetString("IDS_DCOM_SETTINGS", resourceCulture);
            }
        }
        internal static string IDS_DEFAULT {
            get {
                return ResourceManager.GetString("IDS_DEFAULT", resourceCulture);
            }
        }
        internal static string IDS_DESCRIPTION {
            get {
                return ResourceManager.GetString("IDS_DESCRIPTION", resourceCulture);
            }
        }
        internal static string IDS_DIAGNOSTIC_CURVERSION {
            get {
                return ResourceManager.GetString("IDS_DIAGNOSTIC_CURVERSION", resourceCulture);
            }
        }
        internal static string IDS_DIAGNOSTIC_VERSIONS {
            get {
                return ResourceManager.GetString("IDS_DIAGNOSTIC_VERSIONS", resourceCulture);
            }
        }
        internal static string IDS_DOMAINNAME {
            get {
                return ResourceManager.GetString("IDS_DOMAINNAME", resourceCulture);
            }
        }
        internal static string IDS_ENCRYPT_ALL {
            get {
                return ResourceManager.GetString("IDS_ENCRYPT_ALL", resourceCulture);
            }
        }
        internal static string IDS_ENCRYPT_CREDENTIALS {
            get {
                return ResourceManager.GetString("IDS_ENCRYPT_CREDENTIALS", resourceCulture);
            }
        }
        internal static string IDS_ENCRYPT_NONE {
            get {
                return ResourceManager.GetString("IDS_ENCRYPT_NONE", resourceCulture);
            }
        }
        internal static string IDS_ENCRYPTIONALGORITHM {
            get {
                return ResourceManager.GetString("IDS_ENCRYPTIONALGORITHM", resourceCulture);
            }
        }
        internal static string IDS_ENCRYPTIONLEVEL {
            get {
                return ResourceManager.GetString("IDS_ENCRYPTIONLEVEL", resourceCulture);
            }
        }
        internal static string IDS_ERROR_BLANKREPOSITORY {
            get {
                return ResourceManager.GetString("IDS_ERROR_BLANKREPOSITORY", resourceCulture);
            }
        }
        internal static string IDS_ERROR_DCOM {
            get {
                return ResourceManager.GetString("IDS_ERROR_DCOM", resourceCulture);
            }
        }
        internal static string IDS_ERROR_IOMADMIN {
            get {
                return ResourceManager.GetString("IDS_ERROR_IOMADMIN", resourceCulture);
            }
        }
        internal static string IDS_ERROR_JNLACCESS {
            get {
                return ResourceManager.GetString("IDS_ERROR_JNLACCESS", resourceCulture);
            }
        }
        internal static string IDS_ERROR_METADATAPARMS {
            get {
                return ResourceManager.GetString("IDS_ERROR_METADATAPARMS", resourceCulture);
            }
        }
        internal static string IDS_ERROR_METADATAPARMS_TITLE {
            get {
                return ResourceManager.GetString("IDS_ERROR_METADATAPARMS_TITLE", resourceCulture);
            }
        }
        internal static string IDS_ERROR_REPOSNOTFOUND {
            get {
                return ResourceManager.GetString("IDS_ERROR_REPOSNOTFOUND", resourceCulture);
            }
        }
        internal static string IDS_ERROR_TESTOMR {
            get {
                return ResourceManager.GetString("IDS_ERROR_TESTOMR", resourceCulture);
            }
        }
        internal static string IDS_ERRORCODE {
            get {
                return ResourceManager.GetString("IDS_ERRORCODE", resourceCulture);
            }
        }
        internal static string IDS_EVENT_OUTPUT {
            get {
                return ResourceManager.GetString("IDS_EVENT_OUTPUT", resourceCulture);
            }
        }
        internal static string IDS_EVENTS_ERRORS {
            get {
                return ResourceManager.GetString("IDS_EVENTS_ERRORS", resourceCulture);
            }
        }
        internal static string IDS_EVENTS_EXPECTED {
            get {
                return ResourceManager.GetString("IDS_EVENTS_EXPECTED", resourceCulture);
            }
        }
        internal static string IDS_EVENTS_TOTAL {
            get {
                return ResourceManager.GetString("IDS_EVENTS_TOTAL", resourceCulture);
            }
        }
        internal static string IDS_EXCEPTION {
            get {
                return ResourceManager.GetString("IDS_EXCEPTION", resourceCulture);
            }
        }
        internal static string IDS_EXCEPTIONMESSAGE {
            get {
                return ResourceManager.GetString("IDS_EXCEPTIONMESSAGE", resourceCulture);
            }
        }
        internal static string IDS_EXIT {
            get {
                return ResourceManager.GetString("IDS_EXIT", resourceCulture);
            }
        }
        internal static string IDS_FAILEDTOSTARTSERVER {
            get {
                return ResourceManager.GetString("IDS_FAILEDTOSTARTSERVER", resourceCulture);
            }
        }
        internal static string IDS_FILENOEXIST {
            get {
                return ResourceManager.GetString("IDS_FILENOEXIST", resourceCulture);
            }
        }
        internal static string IDS_FUNC_DEBUG {
            get {
                return ResourceManager.GetString("IDS_FUNC_DEBUG", resourceCulture);
            }
        }
        internal static string IDS_FUNC_ERROR {
            get {
                return ResourceManager.GetString("IDS_FUNC_ERROR", resourceCulture);
            }
        }
        internal static string IDS_FUNC_FATAL {
            get {
                return ResourceManager.GetString("IDS_FUNC_FATAL", resourceCulture);
            }
        }
        internal static string IDS_FUNC_INFO {
            get {
                return ResourceManager.GetString("IDS_FUNC_INFO", resourceCulture);
            }
        }
        internal static string IDS_FUNC_KERBEROS {
            get {
                return ResourceManager.GetString("IDS_FUNC_KERBEROS", resourceCulture);
            }
        }
        internal static string IDS_FUNC_NEGOTIATE {
            get {
                return ResourceManager.GetString("IDS_FUNC_NEGOTIATE", resourceCulture);
            }
        }
        internal static string IDS_FUNC_NONE {
            get {
                return ResourceManager.GetString("IDS_FUNC_NONE", resourceCulture);
            }
        }
        internal static string IDS_FUNC_NTLM {
            get {
                return ResourceManager.GetString("IDS_FUNC_NTLM", resourceCulture);
            }
        }
        internal static string IDS_FUNC_ROOT {
            get {
                return ResourceManager.GetString("IDS_FUNC_ROOT", resourceCulture);
            }
        }
        internal static string IDS_FUNC_WARN {
            get {
                return ResourceManager.GetString("IDS_FUNC_WARN", resourceCulture);
            }
        }
        internal static string IDS_GETREPOSITORIES {
            get {
                return ResourceManager.GetString("IDS_GETREPOSITORIES", resourceCulture);
            }
        }
        internal static string IDS_HELPLINK {
            get {
                return ResourceManager.GetString("IDS_HELPLINK", resourceCulture);
            }
        }
        internal static string IDS_ID {
            get {
                return ResourceManager.GetString("IDS_ID", resourceCulture);
            }
        }
        internal static string IDS_IMP_ANONYMOUS {
            get {
                return ResourceManager.GetString("IDS_IMP_ANONYMOUS", resourceCulture);
            }
        }
        internal static string IDS_IMP_DELEGATE {
            get {
                return ResourceManager.GetString("IDS_IMP_DELEGATE", resourceCulture);
            }
        }
        internal static string IDS_IMP_IDENTIFY {
            get {
                return ResourceManager.GetString("IDS_IMP_IDENTIFY", resourceCulture);
            }
        }
        internal static string IDS_IMP_IMPERSONATE {
            get {
                return ResourceManager.GetString("IDS_IMP_IMPERSONATE", resourceCulture);
            }
        }
        internal static string IDS_INTRO {
            get {
                return ResourceManager.GetString("IDS_INTRO", resourceCulture);
            }
        }
        internal static string IDS_INVALID_INTEGER {
            get {
                return ResourceManager.GetString("IDS_INVALID_INTEGER", resourceCulture);
            }
        }
        internal static string IDS_INVALID_INTEGER_CAPTION {
            get {
                return ResourceManager.GetString("IDS_INVALID_INTEGER_CAPTION", resourceCulture);
            }
        }
        internal static string IDS_INVALID_MACHINENAME {
            get {
                return ResourceManager.GetString("IDS_INVALID_MACHINENAME", resourceCulture);
            }
        }
        internal static string IDS_INVALID_TCPPORT {
            get {
                return ResourceManager.GetString("IDS_INVALID_TCPPORT", resourceCulture);
            }
        }
        internal static string IDS_INVALID_TCPPORT_CAPTION {
            get {
                return ResourceManager.GetString("IDS_INVALID_TCPPORT_CAPTION", resourceCulture);
            }
        }
        internal static string IDS_IOMLOG_FIRST {
            get {
                return ResourceManager.GetString("IDS_IOMLOG_FIRST", resourceCulture);
            }
        }
        internal static string IDS_JOBORPROCESSID {
            get {
                return ResourceManager.GetString("IDS_JOBORPROCESSID", resourceCulture);
            }
        }
        internal static string IDS_LOG4NETSITE_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_LOG4NETSITE_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_LOGGER {
            get {
                return ResourceManager.GetString("IDS_LOGGER", resourceCulture);
            }
        }
        internal static string IDS_LOGGING_DISABLED {
            get {
                return ResourceManager.GetString("IDS_LOGGING_DISABLED", resourceCulture);
            }
        }
        internal static string IDS_LOGGING_DISABLED_TITLE {
            get {
                return ResourceManager.GetString("IDS_LOGGING_DISABLED_TITLE", resourceCulture);
            }
        }
        internal static string IDS_LOGGING_INITERROR {
            get {
                return ResourceManager.GetString("IDS_LOGGING_INITERROR", resourceCulture);
            }
        }
        internal static string IDS_LOGGING_NODEFAULT {
            get {
                return ResourceManager.GetString("IDS_LOGGING_NODEFAULT", resourceCulture);
            }
        }
        internal static string IDS_LOGGING_RESTART {
            get {
                return ResourceManager.GetString("IDS_LOGGING_RESTART", resourceCulture);
            }
        }
        internal static string IDS_LOGGING_SAVEFAIL {
            get {
                return ResourceManager.GetString("IDS_LOGGING_SAVEFAIL", resourceCulture);
            }
        }
        internal static string IDS_LOGGING_SAVESUCCESS {
            get {
                return ResourceManager.GetString("IDS_LOGGING_SAVESUCCESS", resourceCulture);
            }
        }
        internal static string IDS_LOGICALNAME {
            get {
                return ResourceManager.GetString("IDS_LOGICALNAME", resourceCulture);
            }
        }
        internal static string IDS_LOGSERVERDEFINITION {
            get {
                return ResourceManager.GetString("IDS_LOGSERVERDEFINITION", resourceCulture);
            }
        }
        internal static string IDS_MACHINEDNSNAME {
            get {
                return ResourceManager.GetString("IDS_MACHINEDNSNAME", resourceCulture);
            }
        }
        internal static string IDS_META_CONNECTSUCCESS {
            get {
                return ResourceManager.GetString("IDS_META_CONNECTSUCCESS", resourceCulture);
            }
        }
        internal static string IDS_META_CONNECTSUCCESS_TITLE {
            get {
                return ResourceManager.GetString("IDS_META_CONNECTSUCCESS_TITLE", resourceCulture);
            }
        }
        internal static string IDS_METADATA_SAVEFAIL {
            get {
                return ResourceManager.GetString("IDS_METADATA_SAVEFAIL", resourceCulture);
            }
        }
        internal static string IDS_METADATA_SAVESUCCESS {
            get {
                return ResourceManager.GetString("IDS_METADATA_SAVESUCCESS", resourceCulture);
            }
        }
        internal static string IDS_MODELNAME {
            get {
                return ResourceManager.GetString("IDS_MODELNAME", resourceCulture);
            }
        }
        internal static string IDS_MODELNUMBER {
            get {
                return ResourceManager.GetString("IDS_MODELNUMBER", resourceCulture);
            }
        }
        internal static string IDS_NO_CURRENT_VERSION {
            get {
                return ResourceManager.GetString("IDS_NO_CURRENT_VERSION", resourceCulture);
            }
        }
        internal static string IDS_NO_GARRETRA {
            get {
                return ResourceManager.GetString("IDS_NO_GARRETRA", resourceCulture);
            }
        }
        internal static string IDS_NO_TYPELIB {
            get {
                return ResourceManager.GetString("IDS_NO_TYPELIB", resourceCulture);
            }
        }
        internal static string IDS_NOFILESPECIFIED {
            get {
                return ResourceManager.GetString("IDS_NOFILESPECIFIED", resourceCulture);
            }
        }
        internal static string IDS_NOFILESPECIFIED_CAPTION {
            get {
                return ResourceManager.GetString("IDS_NOFILESPECIFIED_CAPTION", resourceCulture);
            }
        }
        internal static string IDS_NOFILETODISABLE {
            get {
                return ResourceManager.GetString("IDS_NOFILETODISABLE", resourceCulture);
            }
        }
        internal static string IDS_NOFILETOENABLE {
            get {
                return ResourceManager.GetString("IDS_NOFILETOENABLE", resourceCulture);
            }
        }
        internal static string IDS_NOHELP {
            get {
                return ResourceManager.GetString("IDS_NOHELP", resourceCulture);
            }
        }
        internal static string IDS_NOLOG {
            get {
                return ResourceManager.GetString("IDS_NOLOG", resourceCulture);
            }
        }
        internal static string IDS_NOLOGICALNAMES {
            get {
                return ResourceManager.GetString("IDS_NOLOGICALNAMES", resourceCulture);
            }
        }
        internal static string IDS_NOLOGICALNAMES_CAPTION {
            get {
                return ResourceManager.GetString("IDS_NOLOGICALNAMES_CAPTION", resourceCulture);
            }
        }
        internal static string IDS_NOPERMISSION {
            get {
                return ResourceManager.GetString("IDS_NOPERMISSION", resourceCulture);
            }
        }
        internal static string IDS_NOTSPECIFIED {
            get {
                return ResourceManager.GetString("IDS_NOTSPECIFIED", resourceCulture);
            }
        }
        internal static string IDS_OBSKEYS_CLEAN_FAILED {
            get {
                return ResourceManager.GetString("IDS_OBSKEYS_CLEAN_FAILED", resourceCulture);
            }
        }
        internal static string IDS_OBSKEYS_CLEAN_FAILED_TITLE {
            get {
                return ResourceManager.GetString("IDS_OBSKEYS_CLEAN_FAILED_TITLE", resourceCulture);
            }
        }
        internal static string IDS_OBSKEYS_EXIST {
            get {
                return ResourceManager.GetString("IDS_OBSKEYS_EXIST", resourceCulture);
            }
        }
        internal static string IDS_OBSKEYS_EXIST_TITLE {
            get {
                return ResourceManager.GetString("IDS_OBSKEYS_EXIST_TITLE", resourceCulture);
            }
        }
        internal static string IDS_OPENSAVE_FILTER {
            get {
                return ResourceManager.GetString("IDS_OPENSAVE_FILTER", resourceCulture);
            }
        }
        internal static string IDS_OSFAMILY {
            get {
                return ResourceManager.GetString("IDS_OSFAMILY", resourceCulture);
            }
        }
        internal static string IDS_OSNAME {
            get {
                return ResourceManager.GetString("IDS_OSNAME", resourceCulture);
            }
        }
        internal static string IDS_OSVERSION {
            get {
                return ResourceManager.GetString("IDS_OSVERSION", resourceCulture);
            }
        }
        internal static string IDS_OVERWRITE_CURRENT {
            get {
                return ResourceManager.GetString("IDS_OVERWRITE_CURRENT", resourceCulture);
            }
        }
        internal static string IDS_OVERWRITE_CURRENT_TITLE {
            get {
                return ResourceManager.GetString("IDS_OVERWRITE_CURRENT_TITLE", resourceCulture);
            }
        }
        internal static string IDS_PORT {
            get {
                return ResourceManager.GetString("IDS_PORT", resourceCulture);
            }
        }
        internal static string IDS_PROC_COMPLETE {
            get {
                return ResourceManager.GetString("IDS_PROC_COMPLETE", resourceCulture);
            }
        }
        internal static string IDS_PROC_START {
            get {
                return ResourceManager.GetString("IDS_PROC_START", resourceCulture);
            }
        }
        internal static string IDS_PROCESSOR_INFO {
            get {
                return ResourceManager.GetString("IDS_PROCESSOR_INFO", resourceCulture);
            }
        }
        internal static string IDS_PROGID {
            get {
                return ResourceManager.GetString("IDS_PROGID", resourceCulture);
            }
        }
        internal static string IDS_PROTOCOL {
            get {
                return ResourceManager.GetString("IDS_PROTOCOL", resourceCulture);
            }
        }
        internal static string IDS_PROTOCOL_COM {
            get {
                return ResourceManager.GetString("IDS_PROTOCOL_COM", resourceCulture);
            }
        }
        internal static string IDS_PROTOCOL_DCOM {
            get {
                return ResourceManager.GetString("IDS_PROTOCOL_DCOM", resourceCulture);
            }
        }
        internal static string IDS_PROTOCOL_IOMBRIDGE {
            get {
                return ResourceManager.GetString("IDS_PROTOCOL_IOMBRIDGE", resourceCulture);
            }
        }
        internal static string IDS_PROTOCOL_IOMSBRIDGE {
            get {
                return ResourceManager.GetString("IDS_PROTOCOL_IOMSBRIDGE", resourceCulture);
            }
        }
        internal static string IDS_REDIRECTED {
            get {
                return ResourceManager.GetString("IDS_REDIRECTED", resourceCulture);
            }
        }
        internal static string IDS_REMOVE {
            get {
                return ResourceManager.GetString("IDS_REMOVE", resourceCulture);
            }
        }
        internal static string IDS_REMOVEALL {
            get {
                return ResourceManager.GetString("IDS_REMOVEALL", resourceCulture);
            }
        }
        internal static string IDS_GARRETRA {
            get {
                return ResourceManager.GetString("IDS_GARRETRA", resourceCulture);
            }
        }
        internal static string IDS_GARRETRA9_SERVERLOG {
            get {
                return ResourceManager.GetString("IDS_GARRETRA9_SERVERLOG", resourceCulture);
            }
        }
        internal static string IDS_GARRETRA9_SERVERSTATUS {
            get {
                return ResourceManager.GetString("IDS_GARRETRA9_SERVERSTATUS", resourceCulture);
            }
        }
        internal static string IDS_SASLIST_OUTPUT {
            get {
                return ResourceManager.GetString("IDS_SASLIST_OUTPUT", resourceCulture);
            }
        }
        internal static string IDS_SASLOG_OUTPUT {
            get {
                return ResourceManager.GetString("IDS_SASLOG_OUTPUT", resourceCulture);
            }
        }
        internal static string IDS_SASUSER {
            get {
                return ResourceManager.GetString("IDS_SASUSER", resourceCulture);
            }
        }
        internal static string IDS_SASUSER_FULLPATH {
            get {
                return ResourceManager.GetString("IDS_SASUSER_FULLPATH", resourceCulture);
            }
        }
        internal static string IDS_SASVERSION {
            get {
                return ResourceManager.GetString("IDS_SASVERSION", resourceCulture);
            }
        }
        internal static string IDS_SASVERSIONLONG {
            get {
                return ResourceManager.GetString("IDS_SASVERSIONLONG", resourceCulture);
            }
        }
        internal static string IDS_SAVE {
            get {
                return ResourceManager.GetString("IDS_SAVE", resourceCulture);
            }
        }
        internal static string IDS_SAVEFAILCAPTION {
            get {
                return ResourceManager.GetString("IDS_SAVEFAILCAPTION", resourceCulture);
            }
        }
        internal static string IDS_SAVESUCCESSCAPTION {
            get {
                return ResourceManager.GetString("IDS_SAVESUCCESSCAPTION", resourceCulture);
            }
        }
        internal static string IDS_SERIALNUMBER {
            get {
                return ResourceManager.GetString("IDS_SERIALNUMBER", resourceCulture);
            }
        }
        internal static string IDS_SERVER_METADATA {
            get {
                return ResourceManager.GetString("IDS_SERVER_METADATA", resourceCulture);
            }
        }
        internal static string IDS_SERVER_NOTADMIN {
            get {
                return ResourceManager.GetString("IDS_SERVER_NOTADMIN", resourceCulture);
            }
        }
        internal static string IDS_SERVER_OLAP {
            get {
                return ResourceManager.GetString("IDS_SERVER_OLAP", resourceCulture);
            }
        }
        internal static string IDS_SERVER_POOLEDWS {
            get {
                return ResourceManager.GetString("IDS_SERVER_POOLEDWS", resourceCulture);
            }
        }
        internal static string IDS_SERVER_SCHEDULING {
            get {
                return ResourceManager.GetString("IDS_SERVER_SCHEDULING", resourceCulture);
            }
        }
        internal static string IDS_SERVER_SPAWNER {
            get {
                return ResourceManager.GetString("IDS_SERVER_SPAWNER", resourceCulture);
            }
        }
        internal static string IDS_SERVER_TABLE {
            get {
                return ResourceManager.GetString("IDS_SERVER_TABLE", resourceCulture);
            }
        }
        internal static string IDS_SERVER_STP {
            get {
                return ResourceManager.GetString("IDS_SERVER_STP", resourceCulture);
            }
        }
        internal static string IDS_SERVER_WORKSPACE {
            get {
                return ResourceManager.GetString("IDS_SERVER_WORKSPACE", resourceCulture);
            }
        }
        internal static string IDS_SERVEREXECUTIONFAILED {
            get {
                return ResourceManager.GetString("IDS_SERVEREXECUTIONFAILED", resourceCulture);
            }
        }
        internal static string IDS_SERVERINFO_CATEGORY {
            get {
                return ResourceManager.GetString("IDS_SERVERINFO_CATEGORY", resourceCulture);
            }
        }
        internal static string IDS_SERVERINFO_INTRO {
            get {
                return ResourceManager.GetString("IDS_SERVERINFO_INTRO", resourceCulture);
            }
        }
        internal static string IDS_SERVERINFO_NOVALUES {
            get {
                return ResourceManager.GetString("IDS_SERVERINFO_NOVALUES", resourceCulture);
            }
        }
        internal static string IDS_SERVERNAME {
            get {
                return ResourceManager.GetString("IDS_SERVERNAME", resourceCulture);
            }
        }
        internal static string IDS_SERVERTYPE {
            get {
                return ResourceManager.GetString("IDS_SERVERTYPE", resourceCulture);
            }
        }
        internal static string IDS_SERVERUSERID {
            get {
                return ResourceManager.GetString("IDS_SERVERUSERID", resourceCulture);
            }
        }
        internal static string IDS_SERVICENAME {
            get {
                return ResourceManager.GetString("IDS_SERVICENAME", resourceCulture);
            }
        }
        internal static string IDS_SERVICEPACK {
            get {
                return ResourceManager.GetString("IDS_SERVICEPACK", resourceCulture);
            }
        }
        internal static string IDS_SOURCE {
            get {
                return ResourceManager.GetString("IDS_SOURCE", resourceCulture);
            }
        }
        internal static string IDS_SPAWNER_DEFINED {
            get {
                return ResourceManager.GetString("IDS_SPAWNER_DEFINED", resourceCulture);
            }
        }
        internal static string IDS_SPAWNER_LAUNCHED {
            get {
                return ResourceManager.GetString("IDS_SPAWNER_LAUNCHED", resourceCulture);
            }
        }
        internal static string IDS_SPAWNER_LOGICALNAME {
            get {
                return ResourceManager.GetString("IDS_SPAWNER_LOGICALNAME", resourceCulture);
            }
        }
        internal static string IDS_SPAWNER_NONEDEFINED {
            get {
                return ResourceManager.GetString("IDS_SPAWNER_NONEDEFINED", resourceCulture);
            }
        }
        internal static string IDS_SPAWNER_NONELAUNCHED {
            get {
                return ResourceManager.GetString("IDS_SPAWNER_NONELAUNCHED", resourceCulture);
            }
        }
        internal static string IDS_SPAWNER_PROCESSOWNER {
            get {
                return ResourceManager.GetString("IDS_SPAWNER_PROCESSOWNER", resourceCulture);
            }
        }
        internal static string IDS_STACKTRACE {
            get {
                return ResourceManager.GetString("IDS_STACKTRACE", resourceCulture);
            }
        }
        internal static string IDS_STATUS_CONNECTED {
            get {
                return ResourceManager.GetString("IDS_STATUS_CONNECTED", resourceCulture);
            }
        }
        internal static string IDS_STATUS_CONNECTING {
            get {
                return ResourceManager.GetString("IDS_STATUS_CONNECTING", resourceCulture);
            }
        }
        internal static string IDS_STATUS_GETREPOSITORIES {
            get {
                return ResourceManager.GetString("IDS_STATUS_GETREPOSITORIES", resourceCulture);
            }
        }
        internal static string IDS_STATUS_TESTWORKSPACE {
            get {
                return ResourceManager.GetString("IDS_STATUS_TESTWORKSPACE", resourceCulture);
            }
        }
        internal static string IDS_SUBMIT_COMPLETE {
            get {
                return ResourceManager.GetString("IDS_SUBMIT_COMPLETE", resourceCulture);
            }
        }
        internal static string IDS_SUBMIT_SASRC {
            get {
                return ResourceManager.GetString("IDS_SUBMIT_SASRC", resourceCulture);
            }
        }
        internal static string IDS_TEST {
            get {
                return ResourceManager.GetString("IDS_TEST", resourceCulture);
            }
        }
        internal static string IDS_TEST_FAILED {
            get {
                return ResourceManager.GetString("IDS_TEST_FAILED", resourceCulture);
            }
        }
        internal static string IDS_TEST_SUCCESSFUL {
            get {
                return ResourceManager.GetString("IDS_TEST_SUCCESSFUL", resourceCulture);
            }
        }
        internal static string IDS_TYPELIB_NOTFOUND {
            get {
                return ResourceManager.GetString("IDS_TYPELIB_NOTFOUND", resourceCulture);
            }
        }
        internal static string IDS_UNAUTHORIZED_ACCESS {
            get {
                return ResourceManager.GetString("IDS_UNAUTHORIZED_ACCESS", resourceCulture);
            }
        }
        internal static string IDS_UNKNOWN {
            get {
                return ResourceManager.GetString("IDS_UNKNOWN", resourceCulture);
            }
        }
        internal static string IDS_UNSUPPORTED {
            get {
                return ResourceManager.GetString("IDS_UNSUPPORTED", resourceCulture);
            }
        }
        internal static string IDS_WIZARD_CANCEL {
            get {
                return ResourceManager.GetString("IDS_WIZARD_CANCEL", resourceCulture);
            }
        }
        internal static string IDS_WIZARD_CANCEL_TITLE {
            get {
                return ResourceManager.GetString("IDS_WIZARD_CANCEL_TITLE", resourceCulture);
            }
        }
        internal static string IDS_WIZARD_EXIT {
            get {
                return ResourceManager.GetString("IDS_WIZARD_EXIT", resourceCulture);
            }
        }
        internal static string IDS_WIZARD_EXIT_TITLE {
            get {
                return ResourceManager.GetString("IDS_WIZARD_EXIT_TITLE", resourceCulture);
            }
        }
        internal static string IDS_WIZARD_PAGENOTFOUND {
            get {
                return ResourceManager.GetString("IDS_WIZARD_PAGENOTFOUND", resourceCulture);
            }
        }
        internal static string IDS_WORKSPACEINFO {
            get {
                return ResourceManager.GetString("IDS_WORKSPACEINFO", resourceCulture);
            }
        }
        internal static string IDS_XML_ERROR {
            get {
                return ResourceManager.GetString("IDS_XML_ERROR", resourceCulture);
            }
        }
        internal static string IDS_XML_ERROR_COM {
            get {
                return ResourceManager.GetString("IDS_XML_ERROR_COM", resourceCulture);
            }
        }
        internal static string IDS_XML_ERROR_LDAP {
            get {
                return ResourceManager.GetString("IDS_XML_ERROR_LDAP", resourceCulture);
            }
        }
        internal static string IDS_XML_ERROR_NOLOGINDOMAIN {
            get {
                return ResourceManager.GetString("IDS_XML_ERROR_NOLOGINDOMAIN", resourceCulture);
            }
        }
        internal static string IDS_XML_ERROR_SERVERCOMPONENT {
            get {
                return ResourceManager.GetString("IDS_XML_ERROR_SERVERCOMPONENT", resourceCulture);
            }
        }
        internal static string IDS_XML_ERROR_TOOMANYLOGINS {
            get {
                return ResourceManager.GetString("IDS_XML_ERROR_TOOMANYLOGINS", resourceCulture);
            }
        }
        internal static string LOG_CREATEFOLDER {
            get {
                return ResourceManager.GetString("LOG_CREATEFOLDER", resourceCulture);
            }
        }
        internal static string LOG_CREATEFOLDER_FAILED {
            get {
                return ResourceManager.GetString("LOG_CREATEFOLDER_FAILED", resourceCulture);
            }
        }
        internal static string LOG_OBSOLETE_CLEANUP {
            get {
                return ResourceManager.GetString("LOG_OBSOLETE_CLEANUP", resourceCulture);
            }
        }
        internal static string LOG_OBSOLETE_CLEANUP_FAILED {
            get {
                return ResourceManager.GetString("LOG_OBSOLETE_CLEANUP_FAILED", resourceCulture);
            }
        }
        internal static string LOG_OBSOLETE_CLEANUP_NEEDED {
            get {
                return ResourceManager.GetString("LOG_OBSOLETE_CLEANUP_NEEDED", resourceCulture);
            }
        }
        internal static string LOG_TYPELIB_CLEANUP_FAILED {
            get {
                return ResourceManager.GetString("LOG_TYPELIB_CLEANUP_FAILED", resourceCulture);
            }
        }
        internal static string LOG_TYPELIB_CLEANUP_NEEDED {
            get {
                return ResourceManager.GetString("LOG_TYPELIB_CLEANUP_NEEDED", resourceCulture);
            }
        }
        internal static string LOG_TYPELIB_CLEANUP_SUCCESSFUL {
            get {
                return ResourceManager.GetString("LOG_TYPELIB_CLEANUP_SUCCESSFUL", resourceCulture);
            }
        }
        internal static string LOG_UPDATE_IOMAPPID {
            get {
                return ResourceManager.GetString("LOG_UPDATE_IOMAPPID", resourceCulture);
            }
        }
        internal static string LOG_UPDATE_IOMAPPID_FAILED {
            get {
                return ResourceManager.GetString("LOG_UPDATE_IOMAPPID_FAILED", resourceCulture);
            }
        }
        internal static string LOG_UPDATE_IOMAPPID_NEW {
            get {
                return ResourceManager.GetString("LOG_UPDATE_IOMAPPID_NEW", resourceCulture);
            }
        }
        internal static string LOG_UPDATE_IOMAPPID_OLD {
            get {
                return ResourceManager.GetString("LOG_UPDATE_IOMAPPID_OLD", resourceCulture);
            }
        }
        internal static string LoggingAppendersPage {
            get {
                return ResourceManager.GetString("LoggingAppendersPage", resourceCulture);
            }
        }
        internal static string LoggingLoggersPage {
            get {
                return ResourceManager.GetString("LoggingLoggersPage", resourceCulture);
            }
        }
        internal static string LoggingSettingsPage {
            get {
                return ResourceManager.GetString("LoggingSettingsPage", resourceCulture);
            }
        }
        internal static string LoggingUserPage {
            get {
                return ResourceManager.GetString("LoggingUserPage", resourceCulture);
            }
        }
        internal static string LoggingWizardMainPage {
            get {
                return ResourceManager.GetString("LoggingWizardMainPage", resourceCulture);
            }
        }
        internal static string LogicalHowTestPage {
            get {
                return ResourceManager.GetString("LogicalHowTestPage", resourceCulture);
            }
        }
        internal static string LogicalTestPage {
            get {
                return ResourceManager.GetString("LogicalTestPage", resourceCulture);
            }
        }
        internal static string MainPage {
            get {
                return ResourceManager.GetString("MainPage", resourceCulture);
            }
        }
        internal static string ManualTestPage {
            get {
                return ResourceManager.GetString("ManualTestPage", resourceCulture);
            }
        }
        internal static string MetadataClearSettingsPage {
            get {
                return ResourceManager.GetString("MetadataClearSettingsPage", resourceCulture);
            }
        }
        internal static string MetadataInfoPage {
            get {
                return ResourceManager.GetString("MetadataInfoPage", resourceCulture);
            }
        }
        internal static string MetadataUserPage {
            get {
                return ResourceManager.GetString("MetadataUserPage", resourceCulture);
            }
        }
        internal static string MSG_SECPOLICY_CAPTION {
            get {
                return ResourceManager.GetString("MSG_SECPOLICY_CAPTION", resourceCulture);
            }
        }
        internal static string MSG_SECPOLICY_USER_DELETED {
            get {
                return ResourceManager.GetString("MSG_SECPOLICY_USER_DELETED", resourceCulture);
            }
        }
        internal static string MSG_SERVER_VER_CAPTION {
            get {
                return ResourceManager.GetString("MSG_SERVER_VER_CAPTION", resourceCulture);
            }
        }
        internal static string MSG_SERVER_VER_WARNING {
            get {
                return ResourceManager.GetString("MSG_SERVER_VER_WARNING", resourceCulture);
            }
        }
        internal static string TestFinishedPage {
            get {
                return ResourceManager.GetString("TestFinishedPage", resourceCulture);
            }
        }
        internal static System.Drawing.Bitmap wizardBanner {
            get {
                object obj = ResourceManager.GetObject("wizardBanner", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap wizardSidebar {
            get {
                object obj = ResourceManager.GetObject("wizardSidebar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
