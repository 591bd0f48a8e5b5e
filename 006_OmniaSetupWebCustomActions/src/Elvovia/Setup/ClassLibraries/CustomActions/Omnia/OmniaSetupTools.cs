using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Microsoft.Win32;

namespace Elvovia.Setup.ClassLibraries.CustomActions.Omnia
{
    /// <summary>
    /// The custom actions of the Omnia web components setup. The setup lays the web components
    /// package (WEB_PACKAGE_FILE) in TARGETDIR; Commit unzips it there, Uninstall removes what it
    /// unzipped. The parameters (OSP) are kept in the product info subkey of HKLM.
    /// </summary>
    public class OmniaSetupTools
    {
        public const string WEB_REGISTRY_SUBKEY_PRODUCT_INFO = @"SOFTWARE\Omnia Web Components\Product Info";
        public const string WEB_REGISTRY_BACKUPDIR_PRODUCT_INFO = @"SOFTWARE\Omnia Web Components\Product Info\Backup";
        public const string WEB_SETUP_PRODUCT_LOG = "OmniaWebComponentsSetup.log";
        public const string WEB_PACKAGE_FILE = "OmniaWebComponents.zip";
        // 1GB, the free space the package needs in TARGETDIR
        public const long MIN_FREE_SPACE = 1024L * 1024 * 1024;

        string _strSubKeyProductInfo;
        string _strBackupDirProductInfo;
        CLog _oLog;

        public OmniaSetupParameters OSP { get; private set; }

        public OmniaSetupTools(string strSubKeyProductInfo, string strBackupDirProductInfo, string strSetupProductLog)
        {
            _strSubKeyProductInfo = strSubKeyProductInfo;
            _strBackupDirProductInfo = strBackupDirProductInfo;
            _oLog = new CLog(Path.Combine(Path.GetTempPath(), strSetupProductLog), CLog.DEFAULT_MAX_LEN_LOG, CLog.DEBUG_1_LOG_LEVEL, false);
            OSP = new OmniaSetupParameters(strSubKeyProductInfo);
        }

        public void Log(string strLog)
        {
            _oLog.Trace(strLog);
        }

        public string GetVersion()
        {
            return typeof(OmniaSetupTools).Assembly.GetName().Version.ToString();
        }

        public string GetVersionClassLibrariesCustomActions()
        {
            return typeof(CLog).Assembly.GetName().Version.ToString();
        }

        /// <summary>
        /// An update: the product info of the installation being updated is copied to the backup
        /// subkey; bReplaceBackup replaces the values of an older backup.
        /// </summary>
        public void OmniaWebSetUpdateInfo(bool bReplaceBackup)
        {
            using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(_strSubKeyProductInfo))
            {
                if (rk == null)
                {
                    Log("New installation: no product info in registry");
                    return;
                }
                using (RegistryKey rkBackup = Registry.LocalMachine.CreateSubKey(_strBackupDirProductInfo))
                {
                    foreach (string strName in rk.GetValueNames())
                        if (bReplaceBackup || rkBackup.GetValue(strName) == null)
                            rkBackup.SetValue(strName, rk.GetValue(strName));
                }
                Log(string.Format("Update: product info saved in HKLM\\{0}", _strBackupDirProductInfo));
            }
        }

        public bool OmniaCheckFreeSpace()
        {
            try
            {
                string strRoot = Path.GetPathRoot(Path.GetFullPath(OSP.TargetDir));
                long lFree = new DriveInfo(strRoot).AvailableFreeSpace;
                Log(string.Format("Free space on {0}: {1} bytes", strRoot, lFree));
                return lFree >= MIN_FREE_SPACE;
            }
            catch (Exception ex)
            {
                Log(string.Format("###ERROR: check free space of TARGETDIR {0} - Error Details: {1}", OSP.TargetDir, ex.Message));
                return false;
            }
        }

        /// <summary>
        /// The package can be unzipped: it opens, and with bReadEntries every entry reads through.
        /// </summary>
        public bool OmniaWebCheckUnzip(bool bReadEntries)
        {
            string strPackage = Path.Combine(OSP.TargetDir ?? string.Empty, WEB_PACKAGE_FILE);
            try
            {
                using (ZipArchive zip = ZipFile.OpenRead(strPackage))
                {
                    if (bReadEntries)
                    {
                        foreach (ZipArchiveEntry entry in zip.Entries)
                            using (Stream s = entry.Open())
                                s.CopyTo(Stream.Null);
                    }
                    Log(string.Format("Package {0}: {1} entries", strPackage, zip.Entries.Count));
                }
                return true;
            }
            catch (Exception ex)
            {
                Log(string.Format("###ERROR: unzip {0} - Error Details: {1}", strPackage, ex.Message));
                return false;
            }
        }

        public void OmniaWebCommitActions()
        {
            string strPackage = Path.Combine(OSP.TargetDir, WEB_PACKAGE_FILE);
            using (ZipArchive zip = ZipFile.OpenRead(strPackage))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    string strPath = Path.Combine(OSP.TargetDir, entry.FullName);
                    Directory.CreateDirectory(Path.GetDirectoryName(strPath));
                    if (entry.Name.Length > 0)
                        entry.ExtractToFile(strPath, true);
                }
                Log(string.Format("Package {0} unzipped in {1}", strPackage, OSP.TargetDir));
            }
        }

        /// <summary>
        /// Removes from TARGETDIR the files of the package, then the folders they leave empty.
        /// </summary>
        public void OmniaWebUninstallActions()
        {
            string strPackage = Path.Combine(OSP.TargetDir ?? string.Empty, WEB_PACKAGE_FILE);
            if (!File.Exists(strPackage))
            {
                Log(string.Format("###Warning: package {0} not found, nothing to remove", strPackage));
                return;
            }
            List<string> folders = new List<string>();
            using (ZipArchive zip = ZipFile.OpenRead(strPackage))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    string strPath = Path.Combine(OSP.TargetDir, entry.FullName);
                    if (entry.Name.Length > 0)
                        File.Delete(strPath);
                    for (string strDir = Path.GetDirectoryName(strPath); strDir.Length > OSP.TargetDir.TrimEnd('/', '\\').Length; strDir = Path.GetDirectoryName(strDir))
                        folders.Add(strDir);
                }
            }
            foreach (string strDir in folders.Distinct().OrderByDescending(d => d.Length))
            {
                if (Directory.Exists(strDir) && !Directory.EnumerateFileSystemEntries(strDir).Any())
                    Directory.Delete(strDir);
            }
            Log(string.Format("Files of package {0} removed from {1}", strPackage, OSP.TargetDir));
        }

        public void LogSavedState(IDictionary savedState)
        {
            List<string> entries = new List<string>();
            foreach (DictionaryEntry entry in savedState)
                entries.Add(string.Format("{0} = {1}", entry.Key, entry.Value));
            _oLog.TraceCumulativeLog(CLog.DEFAULT_LOG_LEVEL, "Saved state", "  ", entries);
        }
    }
}
