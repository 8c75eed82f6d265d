/*
 * Collects a text report on the local GARRETRA installs and the machine's DCOM security settings,
 * and can find and remove stale COM registry entries. The constructor runs
 * GetGarretraVersionInformation and then GetDcomInformation. These read the registry through
 * Microsoft.Win32, and through direct advapi32 calls for the 64-bit view, and store either results
 * or error text in instance fields that the ClientDiagnostics property formats later. Version
 * discovery sends every candidate install directory through CheckGARRETRAInstallExists, which
 * fills the version list, rewrites the active version and sets m_v9found. RegistryCleanupNeeded
 * and CleanupRegistry read m_v9found to choose which obsolete-key list applies, so they rely on
 * the constructor's scan having run first.
 */
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Management;
using System.Resources;
using System.Runtime.InteropServices;
using System.Text;

namespace BRATALIA.Itconfig.Library.Utilities
{
    /// <summary>
    /// Summary description for ClientDiagnostics.
    /// </summary>
    internal class GARRETRAClientDiagnostics
    {
        /// <summary>
        /// Display strings, one per install whose garretra.exe was found on disk. Only
        /// CheckGARRETRAInstallExists fills it, and the same version can appear twice.
        /// </summary>
        private ArrayList m_garretraVersions;
        /// <summary>
        /// Type library version read from the TypeLib key; it falls back to "1.0" when no Version
        /// value exists and is used to build the Typelib\{id}\{version}\0\win32 path.
        /// </summary>
        private string m_garretraTlbVersion;
        /// <summary>
        /// Starts as the raw CurrentVersion value (for example "9.4") or a not-found message. It is
        /// replaced by readable version text once an install whose subkey name matches it is
        /// confirmed on disk.
        /// </summary>
        private string m_garretraActiveVersion;
        /// <summary>
        /// When non-empty, the report prints this text in place of the version list and the active
        /// version.
        /// </summary>
        private string m_versionErrorMessage;

        /// <summary>
        /// When non-empty, the report prints this text in place of all DCOM settings.
        /// </summary>
        private string m_dcomErrorMessage;

        /// <summary>
        /// Becomes true once the active version or any confirmed install has a major number of 9 or
        /// more; it selects the shorter obsolete-key list in both cleanup methods.
        /// </summary>
        private bool m_v9found;
        /// <summary>
        /// Holds the enabled or disabled resource text, not the raw EnableDCOM value.
        /// </summary>
        private string m_isDcomEnabled;
        /// <summary>
        /// This field and the next two hold localized resource strings looked up from numeric
        /// registry levels, or a not-specified or default text when the value is absent.
        /// </summary>
        private string m_legacyAuthenticationLevel;
        private string m_legacyImpersonationLevel;
        private string m_garretraAuthenticationLevel;

        /// <summary>
        /// Predefined HKEY_LOCAL_MACHINE handle value for the native Reg* calls, which take a raw
        /// handle rather than a RegistryKey.
        /// </summary>
        static private UIntPtr HKEY_LOCAL_MACHINE = (UIntPtr)(0x80000002);
        private const int KEY_QUERY_VALUE = 0x0001;
        private const int KEY_ENUMERATE_SUB_KEYS = 0x0008;
        /// <summary>
        /// Asks for the 64-bit registry view, so a 32-bit process reads the native keys instead of
        /// the WOW6432Node copies.
        /// </summary>
        private const int KEY_WOW64_64KEY = 0x0100;
        /// <summary>
        /// Returned by RegEnumKeyEx once the index passes the last subkey; it ends the enumeration
        /// loop.
        /// </summary>
        private const int ERROR_NO_MORE_ITEMS = 0x00000103;
        /// <summary>
        /// Returned by RegQueryValueEx when the buffer is too small; each caller then clears the
        /// buffer, doubles it and retries.
        /// </summary>
        private const int ERROR_MORE_DATA = 234;

        /// <summary>
        /// This is the only import that sets CharSet.Auto, so it binds to the Unicode form; the
        /// value and enumeration imports use the default ANSI binding.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "RegOpenKeyEx", CharSet = CharSet.Auto)]
        private static extern uint RegOpenKeyEx(
            UIntPtr hKey,
            string subKey,
            int options,
            int sam,
            out UIntPtr phkResult);

        /// <summary>
        /// lpcbData works both ways: on entry it gives the buffer size, and on return it holds the
        /// size the value needs or wrote. That is why callers reset it from the capacity before
        /// each retry.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "RegQueryValueEx")]
        private static extern uint RegQueryValueEx(
            UIntPtr hKey,
            string lpValueName,
            int lpReserved,
            out uint lpType,
            System.Text.StringBuilder lpData,
            ref int lpcbData);

        /// <summary>
        /// lpcbName works both ways like lpcbData, so it is reset to the buffer capacity before
        /// every call; otherwise a shorter earlier name would limit the next one.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "RegEnumKeyEx")]
        private static extern uint RegEnumKeyEx(
            UIntPtr hkey,
            int index,
            System.Text.StringBuilder lpName,
            ref int lpcbName,
            IntPtr reserved,
            IntPtr lpClass,
            IntPtr lpcbClass,
            IntPtr lpftLastWriteTime);

        [DllImport("advapi32.dll", EntryPoint = "RegCloseKey")]
        static extern uint RegCloseKey(UIntPtr hkey);

        /// <summary>
        /// Used by the cleanup methods to record each key found, deleted or updated, and each
        /// failure.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Keys under HKEY_CLASSES_ROOT that count as obsolete when no version 9 or later was seen.
        /// CleanupRegistry deletes each one that exists, together with its whole subtree.
        /// </summary>
        private string[] m_arrObsoleteRegistryKeys =
            {@"SASCMAPI.CMAPI",
             @"SASCMAPI.CMAPI.1",
             @"APPID\{2F3088FA-71ED-11D3-8784-00C04F38F33D}",
             @"CLSID\{2F3088FA-71ED-11D3-8784-00C04F38F33D}",
             @"APPID\{9C186A64-83E4-11D2-B956-00C04F81993C}",
             @"APPID\{8D9EF489-8D1E-11D2-B94F-00C04F8198C0}",
             @"APPID\{2887E7D7-4780-11D4-879F-00C04F38F0DB}",
             @"APPID\{997BECBB-1293-11D2-9F7E-00A024BB83OC}"};


        /// <summary>
        /// Version 9 variant of the list: the same entries without three of the APPID keys, which
        /// are kept when m_v9found is true.
        /// </summary>
        private string[] m_arrObsoleteRegistryKeysV9 =
            {@"SASCMAPI.CMAPI",
             @"SASCMAPI.CMAPI.1",
             @"APPID\{2F3088FA-71ED-11D3-8784-00C04F38F33D}",
             @"CLSID\{2F3088FA-71ED-11D3-8784-00C04F38F33D}",
             @"APPID\{997BECBB-1293-11D2-9F7E-00A024BB83OC}"};

        /// <summary>
        /// CLSID keys whose AppID value CleanupRegistry overwrites with m_strSASIOMAppID, for each
        /// key that exists.
        /// </summary>
        private string[] m_arrRegistryKeysNewAppIDs =
            {@"CLSID\{8D9EF489-8D1E-11D2-B94F-00C04F8198C0}",
             @"CLSID\{9C186A64-83E4-11D2-B956-00C04F81993C}",
             @"CLSID\{A18FB580-317C-11D0-A908-0020AFCEF803}"};

        /// <summary>
        /// Type library IDs looked up under HKEY_CLASSES_ROOT\TypeLib by CheckForMissingTypelibs;
        /// the win32 file of each registered version must exist on disk.
        /// </summary>
        private string[] m_arrRegistryKeysToVerify =
            {@"{03B1E875-7CF4-4F5F-9F78-ECA0BE87C07B}",
             @"{15931E28-667F-11D5-8804-00C04F35AC8C}",
             @"{1A00F9E0-5C69-11D2-B94B-00C04F81993C}",
             @"{2887E7D6-4780-11D4-879F-00C04F38F0DB}",
             @"{2A216780-BC52-11D2-B94F-00C04F81B63A}",
             @"{2D91F006-62A7-11D0-9F3D-00A024BB830C}",
             @"{7ED37EA0-ECAE-11D4-87AC-00C04F35B280}",
             @"{8D9EF480-8D1E-11D2-B94F-00C04F8198C0}",
             @"{8ED8A250-3384-11D2-B933-00C04F81D4D8}",
             @"{9C186A60-83E4-11D2-B956-00C04F81993C}",
             @"{DEF79723-2526-11D5-883F-00C04F48BC53}",
             @"{F534C420-1D65-11D5-87C2-00C04F38F9F6}",
             @"{8209BE0D-C3F9-4757-870C-83DCFE975E09}",
             @"{4C02988E-C691-4BEB-A954-3F451A6DA0C1}",
             @"{59A3AF20-4358-11D2-B944-00C04F81993C}"};

        /// <summary>
        /// AppID whose AuthenticationLevel GetDcomInformation reports; CleanupRegistry also writes
        /// it into the CLSID keys listed above.
        /// </summary>
        private string m_strSASIOMAppID = @"{440196D4-90F0-11D0-9F41-00A024BB830C}";

        /// <summary>
        /// All discovery happens here, so later property reads and cleanup calls see a snapshot
        /// taken at construction time.
        /// </summary>
        public GARRETRAClientDiagnostics()
        {
            // Must be created before version discovery, because CheckGARRETRAInstallExists adds to
            // it during that call.
            m_garretraVersions = new ArrayList();
            GetGarretraVersionInformation();
            // Runs even when version discovery failed, since the two parts of the report keep
            // separate error fields.
            GetDcomInformation();
        }

        /// <summary>
        /// Follows the interface's registered type library to its file on disk, then opens the
        /// product's setup key and records the active version and every confirmed install. Every
        /// exception is caught and turned into m_versionErrorMessage, so construction continues.
        /// </summary>
        private void GetGarretraVersionInformation()
        {
            // get typelib information
            Microsoft.Win32.RegistryKey hkey_classes_roots = Microsoft.Win32.Registry.ClassesRoot;

            // Despite the name, this is the managed LocalMachine key, opened in whatever view the
            // process gets by default; the 64-bit view comes only from the native handle below.
            Microsoft.Win32.RegistryKey x64_hkey_local_machine = Microsoft.Win32.Registry.LocalMachine;
            Microsoft.Win32.RegistryKey hkey_temp = null;
            Microsoft.Win32.RegistryKey hkey_temp2 = null;
            // Declared at method level and passed by ref, so the finally block can close it if an
            // exception stops the install scan partway.
            Microsoft.Win32.RegistryKey hkey_612 = null;
            Microsoft.Win32.RegistryKey hkey_garretra = null;
            // Stays zero unless the native open succeeds, so a zero value means the 64-bit view is
            // not in use.
            UIntPtr hkey_garretra_x64 = new UIntPtr(0);

            string hkey_typelib = null;
            string hkey_typelib_child = null;
            string fullpath_typelib = null;

            // check to see if V9 is installed
            m_v9found = false;

            try
            {
                // first check to see if TypeLib registry entry is OK
                hkey_temp = hkey_classes_roots.OpenSubKey(@"Interface\{440196D0-90F0-11D0-9F41-00A024BB830C}\TypeLib", false);
                // A missing key, an empty default value, a missing win32 key, an empty path or a
                // path whose file is absent all lead to the same no-typelib message; in the last
                // case the path is appended.
                if (hkey_temp == null)
                {
                    m_versionErrorMessage = Properties.Resources.IDS_NO_TYPELIB + Environment.NewLine + Environment.NewLine;
                    return;
                }

                // The default value holds the type library ID used to build the Typelib path
                // below.
                hkey_typelib = (string)hkey_temp.GetValue(null);

                if (hkey_typelib == null || hkey_typelib.Length == 0)
                {
                    m_versionErrorMessage = Properties.Resources.IDS_NO_TYPELIB + Environment.NewLine + Environment.NewLine;
                    return;
                }

                // With no Version value the code assumes "1.0", giving a path such as
                // Typelib\{id}\1.0\0\win32.
                m_garretraTlbVersion = (string)hkey_temp.GetValue("Version", "1.0");
                hkey_temp.Close();
                hkey_temp = null;

                //open typelib subkey to find path of exe, to be sure that it exists.
                hkey_typelib_child = string.Format(CultureInfo.InvariantCulture, @"Typelib\{0}\{1}\0\win32", hkey_typelib, m_garretraTlbVersion);
                hkey_temp = hkey_classes_roots.OpenSubKey(hkey_typelib_child);
                if (hkey_temp == null)
                {
                    m_versionErrorMessage = Properties.Resources.IDS_NO_TYPELIB + Environment.NewLine + Environment.NewLine;
                    return;
                }

                fullpath_typelib = (string)hkey_temp.GetValue(null);

                if (fullpath_typelib == null || fullpath_typelib.Length == 0)
                {
                    m_versionErrorMessage = Properties.Resources.IDS_NO_TYPELIB + Environment.NewLine + Environment.NewLine;
                    return;
                }

                if (!File.Exists(fullpath_typelib))
                {
                    m_versionErrorMessage = Properties.Resources.IDS_NO_TYPELIB + Environment.NewLine + Environment.NewLine + fullpath_typelib;
                    return;
                }

                hkey_temp.Close();
                hkey_temp = null;

                // HKEY_CLASSES_ROOT is no longer needed; setting it to null keeps the finally
                // block from closing it a second time.
                hkey_classes_roots.Close();
                hkey_classes_roots = null;

                // now open the setup key, check to see if it exists.
                hkey_garretra = x64_hkey_local_machine.OpenSubKey(@"SOFTWARE\GARRETRA Institute Inc.\The GARRETRA System");
                // Is64BitMachine runs a WMI query. When it returns false, or the native open
                // fails, only the managed key is used.
                if (Is64BitMachine)
                {
                    // On 64-bit hardware also open the key in the 64-bit registry view.
                    uint retVal = RegOpenKeyEx(HKEY_LOCAL_MACHINE, @"SOFTWARE\GARRETRA Institute Inc.\The GARRETRA System", 0, KEY_QUERY_VALUE | KEY_ENUMERATE_SUB_KEYS | KEY_WOW64_64KEY, out hkey_garretra_x64);
                }
                // Either view is enough to continue; the product is reported as absent only when
                // both opens failed.
                if (hkey_garretra_x64 == UIntPtr.Zero && hkey_garretra == null)
                {
                    m_versionErrorMessage = Properties.Resources.IDS_NO_GARRETRA + Environment.NewLine + Environment.NewLine;
                    return;
                }

                // The 64-bit handle wins whenever it opened, even if the managed key opened too,
                // so on 64-bit machines the native path decides what gets listed.
                if (hkey_garretra_x64 != UIntPtr.Zero)
                {
                    UIntPtr hkey_current;
                    // The return code is kept because the CurrentVersion value is queried only
                    // when this open reported success.
                    uint retVal = RegOpenKeyEx(hkey_garretra_x64, "CurrentVersion", 0, KEY_QUERY_VALUE | KEY_ENUMERATE_SUB_KEYS | KEY_WOW64_64KEY, out hkey_current);
                    if (hkey_current == UIntPtr.Zero)
                    {
                        m_garretraActiveVersion = Properties.Resources.IDS_NO_CURRENT_VERSION + Environment.NewLine + Environment.NewLine;
                    }
                    else
                    {
                        // get the current version
                        uint lpType;
                        // Starts at the default StringBuilder capacity. The loop below doubles it,
                        // for example 16 to 32 to 64, until RegQueryValueEx stops returning
                        // ERROR_MORE_DATA.
                        StringBuilder lpData = new System.Text.StringBuilder();
                        int cbData = lpData.Capacity;
                        // If the handle is non-zero but the open reported an error, neither branch
                        // runs and m_garretraActiveVersion keeps its previous value.
                        if (retVal == 0)
                        {
                            retVal = RegQueryValueEx(hkey_current, "CurrentVersion", 0, out lpType, lpData, ref cbData);
                            while (retVal == ERROR_MORE_DATA)
                            {
                                // Old contents are cleared before growing, so the retried query
                                // writes into an empty buffer.
                                lpData.Remove(0, lpData.Length);
                                lpData.Capacity = lpData.Capacity * 2;
                                cbData = lpData.Capacity;
                                retVal = RegQueryValueEx(hkey_current, "CurrentVersion", 0, out lpType, lpData, ref cbData);
                            }
                            if (retVal == 0)
                            {
                                String tempStr = lpData.ToString();
                                // Can throw FormatException when the major part is not a number;
                                // the FormatException handler below then appends the exception
                                // text to m_versionErrorMessage.
                                ParseActiveVersionValue(tempStr);
                            }
                            else
                            {
                                m_garretraActiveVersion = Properties.Resources.IDS_NO_CURRENT_VERSION + Environment.NewLine + Environment.NewLine;
                            }
                        }
                    }

                    // Now enumerate the subkeys to find all the versions
                    FindAll64BitGarretraInstalls(hkey_garretra_x64, hkey_current);
                    // Only the parent handle is closed here; FindAll64BitGarretraInstalls closes
                    // each version subkey handle it opens.
                    RegCloseKey(hkey_garretra_x64);
                }
                else
                {
                    // Reuses the managed setup key through hkey_temp, so the install scan below
                    // walks that same key.
                    hkey_temp = hkey_garretra;
                    // get the current version
                    hkey_temp2 = hkey_temp.OpenSubKey("CurrentVersion");
                    if (hkey_temp2 == null)
                    {
                        m_garretraActiveVersion = Properties.Resources.IDS_NO_CURRENT_VERSION + Environment.NewLine + Environment.NewLine;
                    }
                    else
                    {
                        // The value is read before the CurrentVersion subkey is closed; if it is
                        // absent, the not-found message is stored instead.
                        object oCurrentVersion = hkey_temp2.GetValue("CurrentVersion");
                        hkey_temp2.Close();
                        hkey_temp2 = null;
                        if (oCurrentVersion == null)
                        {
                            m_garretraActiveVersion = Properties.Resources.IDS_NO_CURRENT_VERSION + Environment.NewLine + Environment.NewLine;
                        }
                        else
                        {
                            // A non-string value becomes null through the as cast;
                            // ParseActiveVersionValue then fails on it, and the general handler
                            // below stores the exception message.
                            string strCurrentVersion = oCurrentVersion as string;
                            ParseActiveVersionValue(strCurrentVersion);
                        }
                    }

                    // Now enumerate the subkeys to find all the versions
                    FindAllGarretraInstalls(hkey_temp, ref hkey_temp2, ref hkey_612);
                }
                return;
            }
            catch (System.Security.SecurityException se)
            {
                // Security and format failures are appended to any message already set, keeping
                // the earlier text; any other exception, below, replaces the message with its own
                // text.
                StringBuilder versionErrorBuilder = new StringBuilder(m_versionErrorMessage);
                versionErrorBuilder.Append(Properties.Resources.IDS_EXCEPTION);
                versionErrorBuilder.Append(Environment.NewLine);
                versionErrorBuilder.Append(se.ToString());
                m_versionErrorMessage = versionErrorBuilder.ToString();
                return;
            }
            catch (System.FormatException fe)
            {
                StringBuilder versionErrorBuilder = new StringBuilder(m_versionErrorMessage);
                versionErrorBuilder.Append(Properties.Resources.IDS_EXCEPTION);
                versionErrorBuilder.Append(Environment.NewLine);
                versionErrorBuilder.Append(fe.ToString());
                m_versionErrorMessage = versionErrorBuilder.ToString();
                return;
            }
            catch (System.Exception e)
            {
                m_versionErrorMessage = e.Message;
                return;
            }
            finally
            {
                // close open keys
                if (hkey_classes_roots != null) hkey_classes_roots.Close();
                // Runs on every exit, including the early error returns above, so the keys still
                // held in these variables get closed.
                if (x64_hkey_local_machine != null) x64_hkey_local_machine.Close();
                if (hkey_temp != null) hkey_temp.Close();
                if (hkey_temp2 != null) hkey_temp2.Close();
                if (hkey_garretra != null) hkey_garretra.Close();
                if (hkey_612 != null) hkey_612.Close();
            }
        }// GetGarretraVersionInformation

        /// <summary>
        /// Returns true only when the first Win32_Processor row reports an AddressWidth of 64. If
        /// there are no rows or WMI throws, it returns false. Each read runs a new query.
        /// </summary>
        public static bool Is64BitMachine
        {
            get
            {
                try
                {
                    ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT AddressWidth FROM Win32_Processor");
                    ManagementObjectCollection managementObjectCollection = searcher.Get();

                    foreach (ManagementObject mo in managementObjectCollection)
                    {
                        // Returns from inside the loop, so only the first processor is examined.
                        return (ushort)mo["AddressWidth"] == 64;
                    }
                }
                catch (Exception)
                {
                    // By default return false, if any error raised
                }

                return false;
            }

        }

        /// <summary>
        /// Scans the managed setup key. Every subkey other than CurrentVersion and External Setups
        /// is treated as a version key, and up to two candidate directories per version go to
        /// CheckGARRETRAInstallExists. The ref parameters let the caller's finally block close
        /// these keys if an exception stops the scan.
        /// </summary>
        private void FindAllGarretraInstalls(Microsoft.Win32.RegistryKey hkey_temp, ref Microsoft.Win32.RegistryKey hkey_temp2,
                                        ref Microsoft.Win32.RegistryKey hkey_612)
        {
            string[] keys = hkey_temp.GetSubKeyNames();
            foreach (string s in keys)
            {
                if (!s.Equals("CurrentVersion") && !s.Equals("External Setups")) // v6.12+ only
                {
                    hkey_temp2 = hkey_temp.OpenSubKey(s);
                    // UpdateVersion and ServicePack may be absent and so null; which of them
                    // exists decides how the version text is built.
                    string updateVersion = (string)hkey_temp2.GetValue("UpdateVersion");
                    string servicePack = (string)hkey_temp2.GetValue("ServicePack");
                    string pathVal = null;
                    // try to get the configuration location
                    // There are typically three different locations and we need to check for all of them.
                    if (hkey_temp2 != null)
                    {
                        // Setup\Globals may be missing; the DefaultRoot check below runs either
                        // way.
                        Microsoft.Win32.RegistryKey hkey_setup = hkey_temp2.OpenSubKey(@"Setup\Globals");

                        if (hkey_setup != null)
                        {
                            // Version 6.12 keeps its path as the default value of a szCoreRoot
                            // subkey rather than in szGARRETRACfg.
                            if (s.Equals("6.12")) // special case for 6.12, just because
                            {
                                hkey_612 = hkey_setup.OpenSubKey("szCoreRoot");

                                if (hkey_612 != null)
                                {
                                    pathVal = (string)hkey_612.GetValue(null);
                                    hkey_612.Close();
                                    hkey_612 = null;
                                }
                            }
                            else
                            {
                                pathVal = (string)hkey_setup.GetValue("szGARRETRACfg");
                            }

                            // Empty or missing paths are skipped without any disk check.
                            if (pathVal != null && pathVal.Length > 0)
                            {
                                this.CheckGARRETRAInstallExists(s, updateVersion, servicePack, pathVal);
                            }
                            // close hkey_setup
                            hkey_setup.Close();
                            hkey_setup = null;
                        }

                        // DefaultRoot is checked as well, so one version can be recorded twice
                        // when both locations hold garretra.exe.
                        pathVal = (string)hkey_temp2.GetValue("DefaultRoot");
                        // check to see if directory exists
                        if (pathVal != null && pathVal.Length > 0)
                        {
                            this.CheckGARRETRAInstallExists(s, updateVersion, servicePack, pathVal);
                        }
                        // Set to null after closing, so the caller's finally block does not close
                        // it again.
                        hkey_temp2.Close();
                        hkey_temp2 = null;
                    }
                }
            }
        } // FindAllGarretraInstalls

        /// <summary>
        /// Find all 64bit GARRETRA installs on a 64bit O/S machine.
        /// </summary>
        /// <param name="hkey_temp">GARRETRA main registry base point.</param>
        /// <param name="hkey_temp2">GARRETRA current version registry base point.</param>
        private void FindAll64BitGarretraInstalls(UIntPtr hkey_temp, UIntPtr hkey_temp2)
        {

            // Room for 128 characters per subkey name; the size passed to RegEnumKeyEx is reset to
            // this capacity at the end of every pass.
            StringBuilder lpName = new StringBuilder(128);
            int index = 0;
            int lpcbNameSize = lpName.Capacity;
            uint enumRetVal = 0;
            uint retVal = 0;

            // Enumerates by index from 0 until ERROR_NO_MORE_ITEMS; any other error just moves on
            // to the next index.
            while (enumRetVal != ERROR_NO_MORE_ITEMS)
            {
                enumRetVal = RegEnumKeyEx(hkey_temp, index, lpName, ref lpcbNameSize, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);

                if (enumRetVal == 0)
                {
                    // Same exclusions as the managed scan. The name buffer and its size are reset
                    // here because continue skips the reset at the bottom of the loop.
                    if (lpName.ToString().Equals("CurrentVersion") || lpName.ToString().Equals("External Setups"))
                    {
                        index++;
                        lpName.Remove(0, lpName.Length);
                        lpcbNameSize = lpName.Capacity;
                        continue;
                    }

                    // hkey_temp2 is reused as the handle for each version subkey, so the handle
                    // the caller passed in is overwritten and never used.
                    retVal = RegOpenKeyEx(hkey_temp, lpName.ToString(), 0, KEY_QUERY_VALUE | KEY_ENUMERATE_SUB_KEYS | KEY_WOW64_64KEY, out hkey_temp2);
                    if (retVal == 0 && hkey_temp2 != UIntPtr.Zero)
                    {
                        uint lpType;
                        // One 512-character buffer is reused for every value of this subkey and
                        // grows when a value needs more room.
                        StringBuilder lpData = new System.Text.StringBuilder(512);
                        int cbData = lpData.Capacity;

                        retVal = RegQueryValueEx(hkey_temp2, "UpdateVersion", 0, out lpType, lpData, ref cbData);

                        while (retVal == ERROR_MORE_DATA)
                        {
                            lpData.Remove(0, lpData.Length);
                            lpData.Capacity = lpData.Capacity * 2;
                            cbData = lpData.Capacity;
                            retVal = RegQueryValueEx(hkey_temp2, "UpdateVersion", 0, out lpType, lpData, ref cbData);
                        }

                        string updateVersion = null;
                        // An empty buffer after the query, whether the value is missing or empty,
                        // is treated as null, matching the managed scan's result for a missing
                        // value.
                        if (lpData.Length > 0)
                            updateVersion = lpData.ToString();

                        // Clears the contents and resets the size, so the next value is read into
                        // an empty buffer of full capacity.
                        lpData.Remove(0, lpData.Length);
                        cbData = lpData.Capacity;

                        retVal = RegQueryValueEx(hkey_temp2, "ServicePack", 0, out lpType, lpData, ref cbData);
                        while (retVal == ERROR_MORE_DATA)
                        {
                            lpData.Remove(0, lpData.Length);
                            lpData.Capacity = lpData.Capacity * 2;
                            cbData = lpData.Capacity;
                            retVal = RegQueryValueEx(hkey_temp2, "ServicePack", 0, out lpType, lpData, ref cbData);
                        }

                        string servicePack = null;
                        if (lpData.Length > 0)
                            servicePack = lpData.ToString();

                        lpData.Remove(0, lpData.Length);
                        cbData = lpData.Capacity;

                        string pathVal = null;
                        UIntPtr hkey_setup;
                        // Opened separately, so a missing Setup\Globals key skips only the
                        // szGARRETRACfg check and not the DefaultRoot check.
                        retVal = RegOpenKeyEx(hkey_temp2, @"Setup\Globals", 0, KEY_QUERY_VALUE | KEY_ENUMERATE_SUB_KEYS | KEY_WOW64_64KEY, out hkey_setup);
                        if (hkey_setup != UIntPtr.Zero)
                        {
                            retVal = RegQueryValueEx(hkey_setup, "szGARRETRACfg", 0, out lpType, lpData, ref cbData);
                            while (retVal == ERROR_MORE_DATA)
                            {
                                lpData.Remove(0, lpData.Length);
                                lpData.Capacity = lpData.Capacity * 2;
                                cbData = lpData.Capacity;
                                retVal = RegQueryValueEx(hkey_setup, "szGARRETRACfg", 0, out lpType, lpData, ref cbData);
                            }
                            // ToString never returns null, so an absent szGARRETRACfg shows up as an
                            // empty string and is skipped by the length check.
                            pathVal = lpData.ToString();
                            if (pathVal != null && pathVal.Length > 0)
                            {
                                // lpName still holds this subkey's name, which
                                // CheckGARRETRAInstallExists compares with the active version.
                                this.CheckGARRETRAInstallExists(lpName.ToString(), updateVersion, servicePack, pathVal);
                            }
                            RegCloseKey(hkey_setup);
                        }
                        // cbData is not reset after the szGARRETRACfg query, so this query starts with
                        // the size left by that call.
                        pathVal = null;
                        retVal = RegQueryValueEx(hkey_temp2, "DefaultRoot", 0, out lpType, lpData, ref cbData);
                        while (retVal == ERROR_MORE_DATA)
                        {
                            lpData.Remove(0, lpData.Length);
                            lpData.Capacity = lpData.Capacity * 2;
                            cbData = lpData.Capacity;
                            retVal = RegQueryValueEx(hkey_temp2, "DefaultRoot", 0, out lpType, lpData, ref cbData);
                        }
                        pathVal = lpData.ToString();
                        // check to see if directory exists
                        if (pathVal != null && pathVal.Length > 0)
                        {
                            this.CheckGARRETRAInstallExists(lpName.ToString(), updateVersion, servicePack, pathVal);
                        }
                        // Closes the version subkey; the index then advances for the next
                        // RegEnumKeyEx call.
                        RegCloseKey(hkey_temp2);
                    }
                }
                index++;
                lpName.Remove(0, lpName.Length);
                lpcbNameSize = lpName.Capacity;
            }
        } // Find all 64bit GARRETRA installs

        /// <summary>
        /// Check to see if GARRETRA install exists on disk
        /// </summary>
        /// <param name="subKeyName"></param>
        /// <param name="updateVersion"></param>
        /// <param name="servicePack"></param>
        /// <param name="strPath"></param>
        private void CheckGARRETRAInstallExists(string subKeyName, string updateVersion, string servicePack, string strPath)
        {
            // A version counts only when garretra.exe exists in the given directory; registry entries
            // with no executable are ignored.
            if (File.Exists(strPath + @"\garretra.exe"))
            {
                // The entry depends on which values exist. "9.4" with service pack "1" gives
                // "9.4", the service pack text, then "1"; "9.4" alone gives "9.4"; with neither
                // value nothing is added to the list.
                if (servicePack != null)
                {
                    m_garretraVersions.Add(updateVersion + " " + Properties.Resources.IDS_SERVICEPACK + " " + servicePack);
                }
                else if (updateVersion != null)
                {
                    m_garretraVersions.Add(updateVersion);
                }

                // m_garretraActiveVersion holds the raw CurrentVersion value until a matching subkey
                // name is found, then it is replaced by the readable version text. After that it
                // no longer equals a subkey name, so later matches leave it alone.
                if (subKeyName.Equals(m_garretraActiveVersion))
                {
                    if (servicePack != null)
                    {
                        m_garretraActiveVersion = updateVersion + " " + Properties.Resources.IDS_SERVICEPACK + " " + servicePack;
                    }
                    else if (updateVersion != null)
                    {
                        m_garretraActiveVersion = updateVersion;
                    }
                    else
                    {
                        // With no readable version text, the raw active value is added to the list
                        // instead, and m_garretraActiveVersion keeps the subkey name.
                        m_garretraVersions.Add(m_garretraActiveVersion);
                    }
                }

                // Checked for each install until a version 9 or later is seen. For "10.2" the text
                // before the first dot is "10", and 10 >= 9 sets m_v9found; "6.12" gives 6 and
                // leaves it false.
                if (!m_v9found && updateVersion != null)
                {
                    int pos = updateVersion.IndexOf(@".");
                    string majorVersion = null;
                    if (pos > 0)
                    {
                        majorVersion = updateVersion.Substring(0, pos);
                    }
                    else
                    {
                        majorVersion = updateVersion;
                    }

                    // A non-numeric major part throws FormatException here, which ends the whole
                    // version scan in the caller's handler.
                    if (Int32.Parse(majorVersion, CultureInfo.InvariantCulture) >= 9)
                    {
                        m_v9found = true;
                    }
                }
            }
        }

        /// <summary>
        /// Stores the CurrentVersion value as the active version and sets m_v9found from its major
        /// number; it never sets the flag back to false. For "9.4" the first dot is at index 1,
        /// giving "9" and true. A value with no dot, such as "9", is parsed whole. A leading dot,
        /// as in ".5", also makes the whole string the major part, and Int32.Parse throws
        /// FormatException.
        /// </summary>
        private void ParseActiveVersionValue(string activeVersion)
        {
            // establish the m_garretraActiveVersion (if we can)
            m_garretraActiveVersion = activeVersion;

            int pos = m_garretraActiveVersion.IndexOf(@".");
            string majorVersion = null;
            if (pos > 0)
            {
                majorVersion = m_garretraActiveVersion.Substring(0, pos);
            }
            else
            {
                majorVersion = m_garretraActiveVersion;
            }

            if (Int32.Parse(majorVersion, CultureInfo.InvariantCulture) >= 9)
            {
                m_v9found = true;
            }
        }

        /// <summary>
        /// Reads the machine-wide DCOM switch and the legacy security levels from
        /// SOFTWARE\Microsoft\Ole, then the AuthenticationLevel of m_strSASIOMAppID, storing
        /// resource text for each. Only SecurityException is handled here; any other exception
        /// passes through the finally block to the constructor's caller.
        /// </summary>
        private void GetDcomInformation()
        {
            Microsoft.Win32.RegistryKey hkey_classes_roots = Microsoft.Win32.Registry.ClassesRoot;

            Microsoft.Win32.RegistryKey hkey_local_machine = Microsoft.Win32.Registry.LocalMachine;
            Microsoft.Win32.RegistryKey hkey_temp = null;

            try
            {
                // first check to see if dcom isn't disabled
                hkey_temp = hkey_local_machine.OpenSubKey(@"SOFTWARE\Microsoft\ole");
                // Without the Ole key nothing else is read, and the DCOM part of the report shows
                // only the error.
                if (hkey_temp == null)
                {
                    m_dcomErrorMessage = Properties.Resources.IDS_ERROR_DCOM + Environment.NewLine + Environment.NewLine;
                    return;
                }

                string enableDcom = (string)hkey_temp.GetValue("EnableDCOM");

                if (enableDcom != null && enableDcom.Length > 0)
                {
                    // The comparison is exact and case-sensitive: only "Y" counts as enabled, and
                    // any other non-empty text, including "y", is reported as disabled.
                    if (enableDcom.Equals("Y"))
                    {
                        m_isDcomEnabled = Properties.Resources.IDS_DCOM_ENABLED;
                    }
                    else
                    {
                        m_isDcomEnabled = Properties.Resources.IDS_DCOM_DISABLED;
                    }
                }
                else
                {
                    // A missing or empty EnableDCOM value stops the method before the legacy
                    // levels are read.
                    m_dcomErrorMessage = Properties.Resources.IDS_ERROR_DCOM + Environment.NewLine + Environment.NewLine;
                    return;
                }

                enableDcom = null;

                // The cast needs a registry DWORD, which comes back as int; the number is mapped
                // to a resource name and then looked up as localized text.
                object intAuthLevel = hkey_temp.GetValue("LegacyAuthenticationLevel");
                if (intAuthLevel != null)
                {
                    string strAuth = GetAuthString((int)intAuthLevel);
                    m_legacyAuthenticationLevel = Properties.Resources.ResourceManager.GetString(strAuth);
                }
                else
                {
                    // An absent legacy level reads as not specified, while an absent AppID level
                    // further down reads as default.
                    m_legacyAuthenticationLevel = Properties.Resources.IDS_NOTSPECIFIED;
                }
                intAuthLevel = null;

                intAuthLevel = hkey_temp.GetValue("LegacyImpersonationLevel");
                if (intAuthLevel != null)
                {
                    string strImp = GetImpString((int)intAuthLevel);
                    m_legacyImpersonationLevel = Properties.Resources.ResourceManager.GetString(strImp);
                }
                else
                {
                    m_legacyImpersonationLevel = Properties.Resources.IDS_NOTSPECIFIED;
                }
                intAuthLevel = null;

                hkey_temp.Close();
                hkey_temp = null;

                // now get the garretra-specific authenticationlevel, if set overrides legacyauthenticationlevel
                hkey_temp = hkey_classes_roots.OpenSubKey(@"AppID\" + m_strSASIOMAppID);
                if (hkey_temp == null)
                {
                    m_dcomErrorMessage = Properties.Resources.IDS_ERROR_DCOM + Environment.NewLine + Environment.NewLine;
                    return;
                }

                intAuthLevel = hkey_temp.GetValue("AuthenticationLevel");
                if (intAuthLevel != null)
                {
                    string strAuth = GetAuthString((int)intAuthLevel);
                    m_garretraAuthenticationLevel = Properties.Resources.ResourceManager.GetString(strAuth);
                }
                else
                {
                    m_garretraAuthenticationLevel = Properties.Resources.IDS_DEFAULT;
                }

                hkey_temp.Close();
                hkey_temp = null;
                return;
            }
            catch (System.Security.SecurityException se)
            {
                // Appends to any earlier DCOM message, so the report shows the DCOM error text
                // together with the exception message.
                StringBuilder dcomErrorBuilder = new StringBuilder(m_dcomErrorMessage);
                dcomErrorBuilder.Append(Properties.Resources.IDS_ERROR_DCOM);
                dcomErrorBuilder.Append(Environment.NewLine + Environment.NewLine);
                dcomErrorBuilder.Append(Properties.Resources.IDS_EXCEPTION);
                dcomErrorBuilder.Append(se.Message);
                m_dcomErrorMessage = dcomErrorBuilder.ToString();
                return;
            }
            finally
            {
                // close open keys
                if (hkey_classes_roots != null) hkey_classes_roots.Close();
                if (hkey_local_machine != null) hkey_local_machine.Close();
                if (hkey_temp != null) hkey_temp.Close();
            }
        }

        // Check for first time GARRETRA registry cleanup
        public bool RegistryCleanupNeeded()
        {
            // Reports whether CleanupRegistry has anything to do and stops at the first reason
            // found. A missing type library file is checked first, then any existing key from the
            // obsolete list that m_v9found selects.
            Microsoft.Win32.RegistryKey tmpkey;
            // does the user have an ineffectual, but innocuous sascmapi appid/clsid key?
            Microsoft.Win32.RegistryKey hkey_classes_roots = Microsoft.Win32.Registry.ClassesRoot;

            // check for missing typelibs first
            bool needCleanup = CheckForMissingTypelibs(false);

            if (needCleanup)
            {
                return true;
            }

            // m_v9found comes from the constructor's version scan, so the answer depends on which
            // installs were found at that time.
            if (m_v9found)
            {
                for (int i = 0; i < m_arrObsoleteRegistryKeysV9.Length; i++)
                {
                    tmpkey = hkey_classes_roots.OpenSubKey(m_arrObsoleteRegistryKeysV9[i]);
                    if (tmpkey != null)
                    {
                        // RegistryKey.Name includes the root, for example HKEY_CLASSES_ROOT\...,
                        // so the log shows exactly which key triggered the cleanup.
                        log.Debug(Properties.Resources.LOG_OBSOLETE_CLEANUP_NEEDED + tmpkey.Name);
                        tmpkey.Close();
                        return true;
                    }
                }
            }
            else
            {
                for (int i = 0; i < m_arrObsoleteRegistryKeys.Length; i++)
                {
                    tmpkey = hkey_classes_roots.OpenSubKey(m_arrObsoleteRegistryKeys[i]);
                    if (tmpkey != null)
                    {
                        log.Debug(Properties.Resources.LOG_OBSOLETE_CLEANUP_NEEDED + tmpkey.Name);
                        tmpkey.Close();
                        return true;
                    }
                }
            }

            // close open keys
            hkey_classes_roots.Close();

            return false;
        }

        // Perform first time GARRETRA registry cleanup
        public bool CleanupRegistry()
        {
            // Deletes stale type library versions and obsolete keys, then points the listed CLSIDs
            // at m_strSASIOMAppID. Returns true only when no type library delete and no
            // obsolete-key delete failed; a failed AppID update is logged but does not change the
            // result.
            Microsoft.Win32.RegistryKey hkey_temp;
            // does the user have an ineffectual, but innocuous sascmapi appid/clsid key?
            Microsoft.Win32.RegistryKey hkey_classes_roots = Microsoft.Win32.Registry.ClassesRoot;
            bool bretval = false;
            bool bcleanup = true;

            // check for missing typelibs first
            bretval = CheckForMissingTypelibs(true);

            // With clean set, CheckForMissingTypelibs returns true only when a delete was refused,
            // so a true bretval means a type library cleanup failed. The obsolete keys are still
            // processed.
            if (m_v9found)
            {
                for (int i = 0; i < m_arrObsoleteRegistryKeysV9.Length; i++)
                {
                    hkey_temp = hkey_classes_roots.OpenSubKey(m_arrObsoleteRegistryKeysV9[i]);
                    if (hkey_temp != null)
                    {
                        // The full name is taken before closing the key, so it can be logged after
                        // the delete.
                        string keyName = hkey_temp.Name;
                        hkey_temp.Close();

                        try
                        {
                            // Deletes the key and everything under it. A failure is logged and
                            // recorded in bcleanup, and the loop still tries the remaining keys.
                            hkey_classes_roots.DeleteSubKeyTree(m_arrObsoleteRegistryKeysV9[i]);
                            log.Debug(Properties.Resources.LOG_OBSOLETE_CLEANUP + keyName);
                        }
                        catch (Exception e)
                        {
                            // Any exception type is caught here, unlike the branch used when no
                            // version 9 install was found.
                            log.Debug(Properties.Resources.LOG_OBSOLETE_CLEANUP_FAILED + keyName, e);
                            bcleanup = false;
                        }
                    }
                }
            }
            else
            {
                // This branch catches SecurityException and UnauthorizedAccessException from a
                // delete, logging each like the version 9 branch.
                for (int i = 0; i < m_arrObsoleteRegistryKeys.Length; i++)
                {
                    hkey_temp = hkey_classes_roots.OpenSubKey(m_arrObsoleteRegistryKeys[i]);
                    if (hkey_temp != null)
                    {

                        string keyName = hkey_temp.Name;
                        hkey_temp.Close();
                        try
                        {
                            hkey_classes_roots.DeleteSubKeyTree(m_arrObsoleteRegistryKeys[i]);
                            log.Debug(Properties.Resources.LOG_OBSOLETE_CLEANUP + keyName);
                        }
                        catch (System.Security.SecurityException se)
                        {
                            log.Debug(Properties.Resources.LOG_OBSOLETE_CLEANUP_FAILED + keyName, se);
                            bcleanup = false;
                        }
                        catch (UnauthorizedAccessException ue)
                        {
                            log.Debug(Properties.Resources.LOG_OBSOLETE_CLEANUP_FAILED + keyName, ue);
                            bcleanup = false;
                        }
                    }
                }
            }

            for (int i = 0; i < m_arrRegistryKeysNewAppIDs.Length; i++)
            {
                try
                {
                    // Opened writable so the value can be changed; a key that does not exist is
                    // skipped without a log entry.
                    hkey_temp = hkey_classes_roots.OpenSubKey(m_arrRegistryKeysNewAppIDs[i], true);
                    if (hkey_temp != null)
                    {
                        // The old value is read only for the log line and is null when the key has
                        // no AppID value.
                        string oldAppidValue = (string)hkey_temp.GetValue("AppID");

                        // Overwrites the value whatever it was, so running the cleanup again just
                        // writes the same AppID.
                        hkey_temp.SetValue("AppID", m_strSASIOMAppID);
                        log.Debug(Properties.Resources.LOG_UPDATE_IOMAPPID + hkey_temp.Name + Environment.NewLine
                            + Properties.Resources.LOG_UPDATE_IOMAPPID_OLD + oldAppidValue + Environment.NewLine
                            + Properties.Resources.LOG_UPDATE_IOMAPPID_NEW + m_strSASIOMAppID);
                        hkey_temp.Close();
                    }
                }
                catch (System.Security.SecurityException se)
                {
                    log.Debug(Properties.Resources.LOG_UPDATE_IOMAPPID_FAILED + m_arrRegistryKeysNewAppIDs[i], se);
                }
            }
            hkey_classes_roots.Close();

            // A refused type library delete gives false even when every obsolete key was removed;
            // the method returns true only when there were no failures at all.
            if (bretval)
                return false;
            if (!bcleanup)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// For each listed type library ID, checks the \0\win32 default value of every version
        /// subkey against the disk. With clean false it returns true at the first missing file.
        /// With clean true it deletes that version subtree and continues, returning true only when
        /// a delete is refused, and false otherwise.
        /// </summary>
        private bool CheckForMissingTypelibs(bool clean)
        {
            Microsoft.Win32.RegistryKey hkey_temp;
            Microsoft.Win32.RegistryKey hkey_temp2;
            Microsoft.Win32.RegistryKey hkey_temp3;
            Microsoft.Win32.RegistryKey hkey_classes_roots = Microsoft.Win32.Registry.ClassesRoot;

            string hkeyTypelibValue;
            FileInfo fileInfo;

            for (int i = 0; i < m_arrRegistryKeysToVerify.Length; i++)
            {
                string keyToVerify = @"TypeLib\" + m_arrRegistryKeysToVerify[i];

                // IDs that are not registered on this machine are skipped.
                hkey_temp = hkey_classes_roots.OpenSubKey(keyToVerify);
                if (hkey_temp != null)
                {
                    // The subkey names are read up front, so deleting a version subtree during the
                    // loop does not disturb the iteration.
                    string[] keys = hkey_temp.GetSubKeyNames();
                    foreach (string s in keys)
                    {
                        // For version "1.0" this opens 1.0\0\win32 under the type library key.
                        string tempKey = s + @"\0\win32";
                        hkey_temp2 = hkey_temp.OpenSubKey(tempKey);
                        if (hkey_temp2 != null)
                        {
                            // The default value is the registered file path; a null value is
                            // caught below and that version is skipped.
                            hkeyTypelibValue = (string)hkey_temp2.GetValue(null);
                            hkey_temp2.Close();
                            try
                            {
                                fileInfo = new FileInfo(hkeyTypelibValue);
                            }
                            catch (ArgumentNullException)
                            {
                                // hkeyTypelibValue is null
                                continue;
                            }
                            catch (System.Security.SecurityException)
                            {
                                // User does not have permissions for file
                                continue;
                            }
                            catch (ArgumentException)
                            {
                                // hkeyTypelibValue is empty, contains only white spaces, or
                                // contains one or more invalid characters
                                fileInfo = null;
                            }
                            catch (PathTooLongException)
                            {
                                // The specified path, file name, or both are too long.
                                // The fully qualified file name must be less than 260
                                // characters, and the directory name must be less than
                                // 248 characters
                                fileInfo = null;
                            }
                            catch (NotSupportedException)
                            {
                                // hkeyTypelibValue contains a colon (:) in the middle
                                // of the string.
                                fileInfo = null;
                            }

                            // A path the FileInfo constructor rejects counts the same as a file
                            // missing from disk; a path refused for security reasons was already
                            // skipped above.
                            if (fileInfo == null || !fileInfo.Exists)
                            {
                                if (clean)
                                {
                                    hkey_temp3 = null;
                                    try
                                    {
                                        // A writable handle to the type library key is needed to
                                        // delete one of its version subtrees.
                                        hkey_temp3 = hkey_classes_roots.OpenSubKey(keyToVerify, true);
                                        // Removes the whole version subtree s, so that version is
                                        // no longer registered.
                                        hkey_temp3.DeleteSubKeyTree(s);
                                        log.Debug(Properties.Resources.LOG_TYPELIB_CLEANUP_SUCCESSFUL + hkey_temp3.Name);
                                    }
                                    catch (UnauthorizedAccessException ue)
                                    {
                                        log.Debug(Properties.Resources.LOG_TYPELIB_CLEANUP_FAILED + hkey_temp.Name, ue);
                                        if (hkey_temp3 != null) hkey_temp3.Close();
                                        hkey_temp.Close();
                                        hkey_classes_roots.Close();
                                        return true;    // opening fallback support dialog
                                    }
                                    catch (System.Security.SecurityException se)
                                    {
                                        log.Debug(Properties.Resources.LOG_TYPELIB_CLEANUP_FAILED + hkey_temp.Name, se);
                                        if (hkey_temp3 != null) hkey_temp3.Close();
                                        hkey_temp.Close();
                                        hkey_classes_roots.Close();
                                        return true;    // opening fallback support dialog
                                    }
                                    // Closed here only when the delete succeeded; each failure
                                    // handler closes it before returning.
                                    hkey_temp3.Close();
                                }
                                else // otherwise just return telling them it's time to clean up
                                {
                                    log.Debug(Properties.Resources.LOG_TYPELIB_CLEANUP_NEEDED + hkey_temp.Name);
                                    hkey_temp.Close();
                                    hkey_classes_roots.Close();
                                    return true;    // opening fallback support dialog
                                }
                            }
                            else
                            {
                                // null out the file object
                                fileInfo = null;
                            }
                        }
                    }
                    hkey_temp.Close();
                }
            }
            hkey_classes_roots.Close();

            // Reached when every listed file exists or, with clean set, when every needed delete
            // succeeded.
            return false;
        }

        /// <summary>
        /// Returns a resource key, not display text; callers look it up through the resource
        /// manager. Levels 0 to 6 each have a key, and any other value, such as 7 or -1, gives
        /// null.
        /// </summary>
        private static string GetAuthString(int intAuthLevel)
        {
            switch (intAuthLevel)
            {
                case 0:
                    return @"IDS_DEFAULT";
                case 1:
                    return @"IDS_AUTH_NONE";
                case 2:
                    return @"IDS_AUTH_CONNECT";
                case 3:
                    return @"IDS_AUTH_CALL";
                case 4:
                    return @"IDS_AUTH_PACKET";
                case 5:
                    return @"IDS_AUTH_INTEGRITY";
                case 6:
                    return @"IDS_AUTH_PRIVACY";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Follows the same pattern for impersonation levels: 0 maps to the default key, 1 to 4 run
        /// from anonymous to delegate, and any other value gives null.
        /// </summary>
        private static string GetImpString(int intImpLevel)
        {
            switch (intImpLevel)
            {
                case 1:
                    return @"IDS_IMP_ANONYMOUS";
                case 2:
                    return @"IDS_IMP_IDENTIFY";
                case 3:
                    return @"IDS_IMP_IMPERSONATE";
                case 4:
                    return @"IDS_IMP_DELEGATE";
                case 0:
                    return @"IDS_DEFAULT";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Builds the report from fields set in the constructor, so repeated reads return the same
        /// text. The version part shows either m_versionErrorMessage or the version list plus the
        /// active version; the DCOM part shows either m_dcomErrorMessage or the enabled state
        /// followed by three levels.
        /// </summary>
        public string ClientDiagnostics
        {
            get
            {
                StringBuilder diagnosticResults = new StringBuilder();

                // Any version error hides the list, even when some installs were recorded before
                // the error happened.
                if (m_versionErrorMessage != null && m_versionErrorMessage.Length > 0)
                {
                    diagnosticResults.Append(m_versionErrorMessage);
                    diagnosticResults.Append(Environment.NewLine + Environment.NewLine);
                }
                else
                {
                    // Versions are listed only when garretra.exe was found, so an installation in the
                    // registry with no executable reads as "no GARRETRA".
                    if (m_garretraVersions.Count == 0)
                    {
                        diagnosticResults.Append(Properties.Resources.IDS_NO_GARRETRA);
                        diagnosticResults.Append(Environment.NewLine);
                    }
                    else
                    {
                        diagnosticResults.Append(Properties.Resources.IDS_DIAGNOSTIC_VERSIONS);
                        diagnosticResults.Append(Environment.NewLine);
                        // Each entry goes on its own line, indented by three spaces, for example "
                        // 9.4".
                        foreach (string s in m_garretraVersions)
                        {
                            diagnosticResults.Append("   ");
                            diagnosticResults.Append(s);
                            diagnosticResults.Append(Environment.NewLine);
                        }
                    }

                    diagnosticResults.Append(Environment.NewLine);
                    diagnosticResults.Append(Properties.Resources.IDS_DIAGNOSTIC_CURVERSION);
                    // May still be the raw CurrentVersion value or a not-found message when no
                    // matching install was confirmed; a null value appends nothing.
                    diagnosticResults.Append(m_garretraActiveVersion);
                    diagnosticResults.Append(Environment.NewLine + Environment.NewLine);
                }

                if (m_dcomErrorMessage != null && m_dcomErrorMessage.Length > 0)
                {
                    diagnosticResults.Append(m_dcomErrorMessage);
                    diagnosticResults.Append(Environment.NewLine + Environment.NewLine);
                }
                else
                {
                    // The enabled state comes first, then the legacy authentication and
                    // impersonation levels, then the AppID-specific level, each after its own
                    // label.
                    diagnosticResults.Append(m_isDcomEnabled);
                    diagnosticResults.Append(Environment.NewLine + Environment.NewLine);
                    diagnosticResults.Append(Properties.Resources.IDS_DCOM_SETTINGS);
                    diagnosticResults.Append(Environment.NewLine);
                    diagnosticResults.Append(Properties.Resources.IDS_DCOM_AUTHLEVEL);
                    diagnosticResults.Append(m_legacyAuthenticationLevel);
                    diagnosticResults.Append(Environment.NewLine);
                    diagnosticResults.Append(Properties.Resources.IDS_DCOM_IMPLEVEL);
                    diagnosticResults.Append(m_legacyImpersonationLevel);
                    diagnosticResults.Append(Environment.NewLine);
                    diagnosticResults.Append(Properties.Resources.IDS_DCOM_SASAUTHLEVEL);
                    diagnosticResults.Append(m_garretraAuthenticationLevel);
                }

                return diagnosticResults.ToString();
            }
        }
    }// GARRETRAClientDiagnostics
} // namespace
