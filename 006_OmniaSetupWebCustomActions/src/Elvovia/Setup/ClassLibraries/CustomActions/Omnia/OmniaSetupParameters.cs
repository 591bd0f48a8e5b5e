using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using Microsoft.Win32;

namespace Elvovia.Setup.ClassLibraries.CustomActions.Omnia
{
    /// <summary>
    /// The parameters of the Omnia web components setup (TARGETDIR and WEBPORT): read from the
    /// product info in the registry (an earlier installation), from the install context or from the
    /// saved state, and written back to the saved state and the registry.
    /// </summary>
    public class OmniaSetupParameters
    {
        public const string TARGETDIR = "TARGETDIR";
        public const string WEBPORT = "WEBPORT";
        public const string DEFAULT_WEB_PORT = "80";

        string _strSubKeyProductInfo;
        string _strSource = "Parameters not read";

        public string TargetDir;
        public string WebPort;

        public OmniaSetupParameters(string strSubKeyProductInfo)
        {
            _strSubKeyProductInfo = strSubKeyProductInfo;
        }

        /// <summary>
        /// Where the parameters were last read from or written to, with their values.
        /// </summary>
        public string Info
        {
            get { return string.Format("{0}: {1}={2} {3}={4}", _strSource, TARGETDIR, TargetDir, WEBPORT, WebPort); }
        }

        public string GetParamentersLog()
        {
            return string.Format("{0} = {1}{2}{3} = {4}", TARGETDIR, TargetDir, Environment.NewLine, WEBPORT, WebPort);
        }

        /// <summary>
        /// Reads the parameters of an earlier installation. False when the product info (or its
        /// TARGETDIR) is not in the registry.
        /// </summary>
        public bool GetParametersFromRegistry()
        {
            using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(_strSubKeyProductInfo))
            {
                if (rk == null || string.IsNullOrEmpty(rk.GetValue(TARGETDIR) as string))
                    return false;
                TargetDir = rk.GetValue(TARGETDIR) as string;
                WebPort = rk.GetValue(WEBPORT) as string;
            }
            _strSource = "Parameters from registry HKLM\\" + _strSubKeyProductInfo;
            return true;
        }

        /// <summary>
        /// The setup passes /TARGETDIR= and /WEBPORT=. Without a TARGETDIR (or without a context,
        /// as Mono's installutil runs it) the target is the folder this assembly was installed in.
        /// </summary>
        public void GetParametersFromContext(InstallContext context)
        {
            TargetDir = context != null ? context.Parameters[TARGETDIR] : null;
            WebPort = context != null ? context.Parameters[WEBPORT] : null;
            if (string.IsNullOrEmpty(TargetDir))
                TargetDir = Path.GetDirectoryName(typeof(OmniaSetupParameters).Assembly.Location);
            _strSource = "Parameters from context";
        }

        public void SetParametersInSavedState(IDictionary savedState)
        {
            savedState[TARGETDIR] = TargetDir;
            savedState[WEBPORT] = WebPort;
        }

        public void GetParametersFromSavedState(IDictionary savedState)
        {
            TargetDir = savedState[TARGETDIR] as string;
            WebPort = savedState[WEBPORT] as string;
            _strSource = "Parameters from saved state";
        }

        public void SetParametersInRegistry()
        {
            using (RegistryKey rk = Registry.LocalMachine.CreateSubKey(_strSubKeyProductInfo))
            {
                rk.SetValue(TARGETDIR, TargetDir ?? string.Empty);
                rk.SetValue(WEBPORT, WebPort ?? string.Empty);
            }
            _strSource = "Parameters saved in registry HKLM\\" + _strSubKeyProductInfo;
        }

        public void RemoveSubKeyInfoProductInRegistry()
        {
            Registry.LocalMachine.DeleteSubKeyTree(_strSubKeyProductInfo, false);
            _strSource = "Product info removed from registry HKLM\\" + _strSubKeyProductInfo;
        }

        /// <summary>
        /// The web site port: the WEBPORT parameter when it is a port number, else the default.
        /// </summary>
        public void SetWebPort()
        {
            int iPort;
            if (!int.TryParse(WebPort, out iPort) || iPort < 1 || iPort > 65535)
                WebPort = DEFAULT_WEB_PORT;
        }
    }
}
