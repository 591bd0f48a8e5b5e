/*
 * Custom action class that the .NET installer framework runs during a web setup, passing every
 * step to an OmniaSetupTools helper built with web-specific constants. Install loads parameters
 * from the registry or from the installer Context and writes them into stateSaver. Commit reads
 * them back from savedState and checks conditions. It then runs commit actions and stores the
 * parameters in the registry, or warns and throws. Uninstall reloads the saved parameters, runs
 * uninstall actions and removes the product registry subkey. The shared _ost helper and its OSP
 * parameter object carry state between steps, so Install must have filled the saved state before
 * Commit or Uninstall use it.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.Reflection;
using System.Windows.Forms;
using Elvovia.Setup.ClassLibraries.CustomActions;
using Elvovia.Setup.ClassLibraries.CustomActions.Omnia;

namespace OmniaSetupWebCustomActions
{
    /// <summary>
    /// With RunInstallerAttribute set to true, installer tools that scan this assembly for
    /// Installer types will run this class.
    /// </summary>
    [System.ComponentModel.RunInstallerAttribute(true)]
    public class InstallerClass : System.Configuration.Install.Installer
    {
        /// <summary>
        /// Every log line, parameter operation and setup action in this class goes through this
        /// helper and its OSP object.
        /// </summary>
        private OmniaSetupTools _ost;

        private System.ComponentModel.IContainer components = null;

        public InstallerClass()
        {
            
            InitializeComponent();
            // Must be created before the first Log call below, because Log forwards to _ost and
            // would fail on a null field.
            _ost = new OmniaSetupTools(OmniaSetupTools.WEB_REGISTRY_SUBKEY_PRODUCT_INFO, OmniaSetupTools.WEB_REGISTRY_BACKUPDIR_PRODUCT_INFO, OmniaSetupTools.WEB_SETUP_PRODUCT_LOG);

            

            Log("---------------------------------------------------------------------------------------");
            Log("Omnia Platform Installer");
            Log(string.Format("Omnia Web Components Setup Ver. {0}", GetVersion()));
            Log(string.Format("Omnia Web Components Setup Common Custom Actions Ver. {0}", _ost.GetVersionClassLibrariesCustomActions()));
            Log(string.Format("Omnia Web Components Setup Product Custom Actions Ver. {0}", _ost.GetVersion()));
            Log("---------------------------------------------------------------------------------------");

            // add one handler for each event
            BeforeInstall += new InstallEventHandler(MyInstaller_BeforeInstall);
            AfterInstall += new InstallEventHandler(MyInstaller_AfterInstall);
            Committed += new InstallEventHandler(MyInstaller_Committed);
            Committing += new InstallEventHandler(MyInstaller_Committing);
        }

        #region local functions
        /// <summary>
        /// logs something
        /// </summary>
        /// <param name="strLog">the thing to log</param>
        private void Log(string strLog)
        {
            _ost.Log(strLog);
        }

        /// <summary>
        /// GetVersion
        /// </summary>
        private string GetVersion()
        {
            // If the version lookup throws, the empty string is returned and the banner line is
            // still written, just without a number.
            string strVersion = String.Empty;

            try
            {
                strVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
            catch (Exception ex)
            {
                Log(String.Format("###ERROR: get version info - Error Details: {0}", ex.ToString()));
            }

            return strVersion;
        }



        #endregion

        #region Event handlers

        //Event Handlers used only for controling and loging

        private void MyInstaller_BeforeInstall(object sender, InstallEventArgs e)
        {
            Log("Before Install Event occurred");
            // BeforeInstall is raised from inside base.Install, so this runs after the parameter
            // block in Install has already filled OSP.
            _ost.OmniaWebSetUpdateInfo(true);
        }

        private void MyInstaller_AfterInstall(object sender, InstallEventArgs e)
        {
            Log("After Install Event occurred");
        }

        private void MyInstaller_Committing(object sender, InstallEventArgs e)
        {
            Log("Committing Event occurred");
        }

        private void MyInstaller_Committed(object sender, InstallEventArgs e)
        {
            Log("Committed Event occurred");
        }
        #endregion

        #region Overridden Installer methods
        //Overridden Installer methods
        /// <summary>
        /// Installer Install
        /// </summary>
        public override void Install(IDictionary stateSaver)
        {
            Log("Install event START");

            // The bool chooses the source: true keeps the registry values, false reads them from
            // the installer Context; either way they are copied into stateSaver.
            bool bParametersFromRegistry = _ost.OSP.GetParametersFromRegistry();
            if (bParametersFromRegistry)
            {
                Log("Parameters from registry");
                _ost.OSP.SetParametersInSavedState(stateSaver);
                Log(_ost.OSP.Info);
            }
            else
            {
                Log("Parameters from context");
                _ost.OSP.GetParametersFromContext(Context);
                _ost.OSP.SetParametersInSavedState(stateSaver);
                string strLog = _ost.OSP.GetParamentersLog();
                Log(strLog);
            }

            // Called after both branches, so the port is set whichever source supplied the
            // parameters.
            _ost.OSP.SetWebPort();

            // The base call raises BeforeInstall and AfterInstall and runs any child installers;
            // stateSaver then carries the parameters to Commit and Uninstall.
            base.Install(stateSaver);

            Log("Install event END");
        }

        /// <summary>
        /// Installer Commit
        /// </summary>
        public override void Commit(IDictionary savedState)
        {
            Log("Commit event START");

            // The base call comes first, so the Committing and Committed handlers log before the
            // checks and actions below run.
            base.Commit(savedState);

            // OSP is refilled from the values Install stored, rather than relying on whatever is
            // still in memory.
            _ost.OSP.GetParametersFromSavedState(savedState);
            Log(_ost.OSP.Info);

            // The && short-circuits, so the unzip check is skipped when the free-space check
            // returns false; either false result leads to the warning branch.
            if (_ost.OmniaCheckFreeSpace() && _ost.OmniaWebCheckUnzip(true))
            {
                RunCommitActions();
                // The registry is written only after the commit actions return without throwing.
                _ost.OSP.SetParametersInRegistry();
                Log("Environment inserted in windows registry");
                Log(_ost.OSP.Info);
                _ost.LogSavedState(savedState);
            }
            else
            {
                string message = String.Format("Available free disk space is less than 1GB! The installation will not copy the files in the TARGETDIR {0}. Please delete old files before proceed.", _ost.OSP.TargetDir);

                MessageBox.Show(message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                Log(string.Format("{0}", message));

                // Throwing ends Commit here, so the registry write and saved-state logging are
                // skipped and the failure goes back to the caller.
                throw new InstallException(message);
            }

            Log("Commit event END");
        }

        /// <summary>
        /// Installer Rollback
        /// </summary>
        public override void Rollback(IDictionary savedState)
        {
            Log("Rollback");

            base.Rollback(savedState);
        }

        /// <summary>
        /// Installer Uninstall
        /// </summary>
        public override void Uninstall(IDictionary savedState)
        {
            Log("Uninstall");
            Log("Parameters from context");
            // Uninstall uses the parameter values saved at install time.
            _ost.OSP.GetParametersFromSavedState(savedState);
            Log(_ost.OSP.Info);
            RunUninstallActions();
            // The product subkey is removed only after the uninstall actions have run with OSP
            // filled.
            _ost.OSP.RemoveSubKeyInfoProductInRegistry();
            Log(_ost.OSP.Info);
            base.Uninstall(savedState);
        }

        /// <summary>
        /// Run actions after install
        /// </summary>
        private void RunCommitActions()
        {
            Log("Run Commit Actions");
            _ost.OmniaWebCommitActions();
        }

        /// <summary>
        /// Run actions on uninstall
        /// </summary>
        private void RunUninstallActions()
        {
            Log("Run Uninstall Actions");
            _ost.OmniaWebUninstallActions();
        }
        #endregion
        #region Component Designer generated code


        protected override void Dispose(bool disposing)
        {

            // components holds only the Container created in InitializeComponent, and it is
            // released only on an explicit Dispose(true).
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
