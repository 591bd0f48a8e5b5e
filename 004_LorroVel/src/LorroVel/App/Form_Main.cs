/*
 * Presents one window for editing two database connections, labelled OMNIA and GARTATRO, and
 * writes the edits to three places. The first is the connectionStrings of the XML file named by
 * the pathWebServices app setting. The second is the Omnia key of the DATABASE section of map.ini
 * under the Dbase environment variable. The third is a set of values under a Global Settings key
 * in HKLM. At construction the fields are filled from the XML file, then the OMNIA fields are
 * overwritten from map.ini, and map.ini is rewritten at that point. The Save handler runs the
 * three updates in a fixed order, each in its own try block, and traces every step to a per-run
 * log through the shared oLog.
 */
namespace LorroVel.App
{
    using System;
    using System.ComponentModel;
    using System.Configuration;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;
    using Elvovia.Setup.ClassLibraries.CustomActions;
    using Microsoft.Win32;
    using System.Runtime.InteropServices;


    /// <summary>
    /// The eight text boxes hold the edited values between loading and saving; the Save handler
    /// reads them directly, with no cached copy.
    /// </summary>
    public class Form_Main : Form
    {
        /// <summary>
        /// kernel32 INI-file routines, bound with ANSI strings, so single keys of map.ini are read
        /// and written without parsing the rest of the file.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Ansi)]
        private static extern long WritePrivateProfileString(string section, string key,string val, string filePath);
        /// <summary>
        /// Copies at most size minus one characters into retVal and returns the count copied;
        /// callers here pass 255, so a longer map.ini value arrives cut short.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Ansi)]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        /// <summary>
        /// Reads an integer key, returning iDefault when the key is absent.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Ansi)]
        private static extern int GetPrivateProfileInt(string section, string key, int iDefault, string filePath);

        /// <summary>
        /// Shared logger: the constructor creates it before PopulateOmnia runs and every handler
        /// traces through it, so it must be assigned before anything else uses it.
        /// </summary>
        public CLog oLog;
        string _LogFileName;
        // get log file name
        public string LogFileName
        {
            get { return _LogFileName; }
            set { _LogFileName = value; }
        }
        /// <summary>
        /// Folder whose existence gates the registry stage of Save; when the app setting is missing
        /// this is null and that stage is skipped without a message.
        /// </summary>
        string _strFolderOmniaServer = ConfigurationManager.AppSettings["pathOmniaServer"];
        /// <summary>
        /// Path of the XML configuration read at start-up and edited by Save; when the setting is
        /// absent this is null and the Save handler does nothing at all.
        /// </summary>
        string _strFileConfig = ConfigurationManager.AppSettings["pathWebServices"];
        /// <summary>
        /// If the Dbase variable is not set, null concatenates as empty and the path becomes
        /// "\map.ini" ("/map.ini" off Windows), which resolves against the root of the current drive.
        /// </summary>
        string _strFileMapIni = Environment.GetEnvironmentVariable("Dbase") + Path.DirectorySeparatorChar + "map.ini";
        MainTask _mainTask;

        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label labeltbOmniaDataSource;
        private System.Windows.Forms.Label labeltbOmniaDatabaseUsername;
        private System.Windows.Forms.Label labeltbOmniaDatabasePassword;
        private System.Windows.Forms.TextBox tbOmniaDataSource;
        private System.Windows.Forms.TextBox tbOmniaDbName;
        private System.Windows.Forms.Label labeltbOmniaDatabaseDbName;
        private System.Windows.Forms.TextBox tbOmniaDatabaseUsername;
        private System.Windows.Forms.GroupBox groupFileNameRef;
        private System.Windows.Forms.TextBox tbOmniaDatabasePassword;
        private System.Windows.Forms.TextBox tbGartatroDatabasePassword;
        private System.Windows.Forms.TextBox tbGartatroDatabaseUsername;
        private System.Windows.Forms.Label labeltbGartatroDatabaseDbName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tbGartatroDbName;
        private System.Windows.Forms.TextBox tbGartatroDataSource;
        private System.Windows.Forms.Label labeltbGartatroDatabasePassword;
        private System.Windows.Forms.Label labeltbGartatroDatabaseUsername;
        private System.Windows.Forms.Label labeltbGartatroDataSource;
        private System.Windows.Forms.Label LbDBMachineRef;

        /// <summary>
        /// Log Window Message Type
        /// </summary>
        public enum LogWindowMsgType
        {
            /// <summary>
            /// Each value is used as an index into LogWindowMsgTypeColor below, so the numbers must
            /// stay 0 to 4 in the same order as the five colours: Info blue, Normal black, Warning
            /// orange, Error red, Minor gray.
            /// </summary>
            Info = 0, Normal = 1, Warning = 2, Error = 3, Minor = 4
        }
        // colors used to log message based on type
        System.Drawing.Color[] LogWindowMsgTypeColor =
        {
            System.Drawing.Color.Blue,
            System.Drawing.Color.Black, System.Drawing.Color.Orange,
            System.Drawing.Color.Red, System.Drawing.Color.Gray
        };

        /// <summary>
        /// Order matters: the controls must exist before PopulateOmnia writes into them, and oLog
        /// must exist before it because its failure paths trace.
        /// </summary>
        public Form_Main()
        {
            InitializeComponent();
            _mainTask = new MainTask();

            // The file name carries the start time only down to the minute, so two launches within
            // the same minute produce the same name.
            DateTime dateNow = DateTime.Now;
            // define log file name
            _LogFileName = string.Format("LorroVel_{0:yyyyMMdd_HHmm}.log", dateNow);
            // init log file (overwrite existent log file)
            oLog = new CLog(_LogFileName, CLog.DEFAULT_MAX_LEN_LOG, CLog.DEBUG_1_LOG_LEVEL, true);
            oLog.Trace("LorroVel Started");
            // Loads the initial field values; for the OMNIA fields map.ini takes precedence over
            // the XML file, as PopulateOmnia shows.
            PopulateOmnia();
        }
        
        /// <summary>
        /// Runs three stages in order: XML connection strings, then map.ini, then registry. Each
        /// stage has its own try block, so one failing stage still lets the later ones run.
        /// retValue records the stage that failed last: 1 for the XML file, 2 for map.ini, 3 for
        /// the registry. A later failure replaces an earlier one, so a missing XML file (1)
        /// followed by a missing map.ini ends at 2. The closing switch chooses its message from
        /// that single number.
        /// </summary>
        private void btnUpdateFile_Click(object sender, EventArgs e)
        {
            short retValue = 0;

            // With no configured path the entire method is skipped, including the map.ini and
            // registry stages, and no message is shown.
            if (_strFileConfig != null && _strFileConfig != string.Empty)
            {
                if (File.Exists(_strFileConfig))
                {
                    try
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        // All edits are made in memory and written only by the Save call below, so
                        // an exception while locating either element leaves the file on disk
                        // untouched.
                        xmlDoc.Load(_strFileConfig);

                        // Configure OMNIA Data Source
                        XmlElement nodeOmniaConnectionString = xmlDoc.SelectSingleNode("configuration/connectionStrings/add[@name ='OmniaDb']") as XmlElement;
                        // If no add element named OmniaDb exists, the cast yields null and
                        // SetAttribute throws, which the catch turns into retValue 1. The string
                        // is built in the positional order PopulateDBReferences relies on: Data
                        // Source, Initial Catalog, Integrated Security, User ID, Password.
                        string result_OmniaString = String.Format("Data Source={0};Initial Catalog={1};Integrated Security=False;User ID={2};Password={3};",tbOmniaDataSource.Text,tbOmniaDbName.Text,tbOmniaDatabaseUsername.Text,tbOmniaDatabasePassword.Text);
                        // The logged copy replaces the password with asterisks; only the attribute
                        // receives the real value.
                        oLog.Trace(string.Format("OMNIA connection string: {0} ", String.Format("Data Source={0};Initial Catalog={1};Integrated Security=False;User ID={2};Password=****;", tbOmniaDataSource.Text, tbOmniaDbName.Text, tbOmniaDatabaseUsername.Text)));
                        nodeOmniaConnectionString.SetAttribute("connectionString", result_OmniaString);

                        // Configure GARTATRO Data Source
                        XmlElement nodeGartatroDbConnectionString = xmlDoc.SelectSingleNode("configuration/connectionStrings/add[@name ='GartatroDb']") as XmlElement;
                        string result_GartatroString = String.Format("Data Source={0};Initial Catalog={1};Integrated Security=False;User ID={2};Password={3};", tbGartatroDataSource.Text, tbGartatroDbName.Text, tbGartatroDatabaseUsername.Text, tbGartatroDatabasePassword.Text);
                        oLog.Trace(string.Format("GARTATRO connection string: {0} ", String.Format("Data Source={0};Initial Catalog={1};Integrated Security=False;User ID={2};Password=****;", tbGartatroDataSource.Text, tbGartatroDbName.Text, tbGartatroDatabaseUsername.Text)));
                        nodeGartatroDbConnectionString.SetAttribute("connectionString", result_GartatroString);

                        // Save
                        xmlDoc.Save(_strFileConfig);
                        oLog.Trace(string.Format(" Connection strings saved in {0} file", _strFileConfig));
                    }
                    catch (Exception ex)
                    {
                        // Any failure in this stage, whether loading, a missing element or saving,
                        // ends with this same message and retValue 1.
                        string strText = string.Format("Update the ../Web/WebServicesApp/web.config file");
                        MessageBox.Show(strText, "Error Update File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        oLog.Trace(string.Format("###ERROR: {0} - Error Details: {1}", strText, ex.Message));
                        retValue = 1;
                    }
                    finally
                    {
                        // Restores the default cursor whether the stage succeeded or threw; the
                        // two later stages do the same.
                        Cursor.Current = Cursors.Default;
                    }
                }
                else
                {
                    // web.config file not exists
                    string strText = string.Format("Configuration file {0} doesn't exists. Please first install the Web Components package.", _strFileConfig);
                    MessageBox.Show(strText, "Error File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    oLog.Trace(string.Format("###Warning: {0}", strText));
                    retValue = 1;
                }
                
                // This stage runs whatever the outcome of the XML stage was.
                if (_strFileMapIni != null && _strFileMapIni != string.Empty && File.Exists(_strFileMapIni))
                {
                    try
                    {
                        string strOldMapIniFile = File.ReadAllText(_strFileMapIni);

                        StringBuilder sb = new StringBuilder(255);
                        // If the Omnia key is missing, the empty default comes back, Split yields
                        // a single empty element and the check below takes the warning branch.
                        int length = GetPrivateProfileString("DATABASE", "Omnia","",sb,255, _strFileMapIni);
                        string[] DataValues = sb.ToString().Split(';');

                        string Driver = DataValues[0];
                        // At least five fields are required, as in
                        // Driver;SERVER=..;UID=..;PWD=..;DATABASE=..; the first field is carried
                        // over unchanged and the four named ones are replaced by the OMNIA box
                        // contents.
                        if (DataValues.Count() > 4)
                        { 
                            string SERVER = DataValues[1];
                            string UID = DataValues[2];
                            string PWD = DataValues[3];
                            string DATABASE = DataValues[4];

                            // Written in the order SERVER, UID, PWD, DATABASE, which is the order
                            // PopulateSetMapIni parses back by position.
                            string DatabaseLine = String.Format("{0};SERVER={1};UID={2};PWD={3};DATABASE={4}", Driver, tbOmniaDataSource.Text, tbOmniaDatabaseUsername.Text, tbOmniaDatabasePassword.Text,tbOmniaDbName.Text);
                            WritePrivateProfileString("DATABASE", "Omnia", DatabaseLine, _strFileMapIni);
                            // Logs the written line with the password masked.
                            oLog.Trace(string.Format("Write %Dbase%\\map.ini. Section: DATABASE Key: Omnia Value: {0}", String.Format("{0};SERVER={1};UID={2};PWD=****;DATABASE={3}", Driver, tbOmniaDataSource.Text, tbOmniaDatabaseUsername.Text, tbOmniaDbName.Text)));
                        }
                        else
	                    {
                            // Too few fields counts only as a warning: retValue is left unchanged,
                            // so the closing message does not reflect it.
                            string strText = string.Format("Map.ini file doesn't cointain the connection string elements. Updating map.ini is not possible!");
                            MessageBox.Show(strText, "Warning map.ini updating", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            oLog.Trace("###Warning: " + strText);
                        }
                    }
                    catch (Exception ex)
                    {
                        string strText = string.Format("Update the configuration file mp.ini");
                        MessageBox.Show(strText, "Error Update File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        oLog.Trace(string.Format("###Error: {0} - Error Details: {1}", strText, ex.Message));
                        // Sets 2, replacing any 1 left by the XML stage.
                        retValue = 2;
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                    }
                }
                else
                {
                    // map.ini file not exists
                    string strText = string.Format("Map.ini file {0} doesn't exists in %DBASE% Environment variable. Please first install the Apps Components package.", _strFileMapIni);
                    // A missing map.ini also yields 2.
                    MessageBox.Show(strText, "Error File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    oLog.Trace(string.Format("###Warning: {0}", strText));
                    retValue = 2;
                }
                
                // The registry stage runs whatever happened before; the key path is fixed under
                // HKLM.
                string strKeyBase = @"SOFTWARE\Omnia Server";
                string subKey = "Global Settings";
                string strKey = "Registry Path: " + strKeyBase + " - SubKey: " + subKey;
                try
                {
                    oLog.Trace(string.Format("Update the Omnia Server Keys started. {0}", strKey));
                    string keyName = strKeyBase + @"\" + subKey;
                    RegistryKey rk = Registry.LocalMachine.OpenSubKey(keyName);
                    // On a 64-bit system the 64-bit view is requested explicitly, so the key is
                    // found in the 64-bit hive even from a 32-bit process; on 32-bit systems the
                    // 32-bit view is used.
                    RegistryKey rkBaseKey = RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32);
                    
                    // keyName is never empty here, so rk becomes a writable handle to the key, or
                    // null when the key does not exist. Opening HKLM for writing without enough
                    // rights throws, which lands in the catch with retValue 3.
                    rk = string.IsNullOrEmpty(keyName) ? rkBaseKey : rkBaseKey.OpenSubKey(keyName, true);

                    // Three outcomes follow. If both the folder and the key are present, the
                    // values are written. If the folder is present but the key is missing, a
                    // warning is shown and retValue becomes 3. If the folder is absent, the stage
                    // does nothing and reports nothing, whether or not the key exists.
                    bool existsFolderOmniaServer = false;
                    // An unset or empty setting leaves the flag false.
                    if( _strFolderOmniaServer != null && _strFolderOmniaServer != string.Empty)
                    { 
                        existsFolderOmniaServer = Directory.Exists(_strFolderOmniaServer);
                    }

                    // if (Omnia Server is installed)
                    if (existsFolderOmniaServer && rk != null)
                    {
                        // Save OMNIA Server Key
                        string strOldDATABASE_NAME = string.Empty;
                        string strOldDATABASE_PASSWORD = string.Empty;
                        string strOldDATABASE_SERVER = string.Empty;
                        string strOldDATABASE_USERNAME = string.Empty;

                        // Save Gartatro Server Key
                        string strOldGARTATRO_DATABASE_NAME = string.Empty;
                        string strOldGARTATRO_DATABASE_PASSWORD = string.Empty;
                        string strOldGARTATRO_DATABASE_SERVER = string.Empty;
                        string strOldGARTATRO_DATABASE_USERNAME = string.Empty;
                    
                        // Read old keys

                        //OMNIA
                        object oRegDATABASE_NAME = rk.GetValue("DATABASE_NAME");
                        // Each registry value is read back as its ToString text; an absent value
                        // leaves string.Empty.
                        if (oRegDATABASE_NAME != null) strOldDATABASE_NAME = oRegDATABASE_NAME.ToString();

                        object oRegDATABASE_PASSWORD = rk.GetValue("DATABASE_PASSWORD");
                        if (oRegDATABASE_PASSWORD != null) strOldDATABASE_PASSWORD = oRegDATABASE_PASSWORD.ToString();

                        object oRegDATABASE_SERVER = rk.GetValue("DATABASE_SERVER");
                        if (oRegDATABASE_SERVER != null) strOldDATABASE_SERVER = oRegDATABASE_SERVER.ToString();

                        object oRegDATABASE_USERNAME = rk.GetValue("DATABASE_USERNAME");
                        if (oRegDATABASE_USERNAME != null) strOldDATABASE_USERNAME = oRegDATABASE_USERNAME.ToString();

                        //GARTATRO
                        object oRegGARTATRO_DATABASE_NAME = rk.GetValue("GARTATRO_DATABASE_NAME");
                        if (oRegGARTATRO_DATABASE_NAME != null) strOldGARTATRO_DATABASE_NAME = oRegGARTATRO_DATABASE_NAME.ToString();

                        object oRegGARTATRO_DATABASE_PASSWORD = rk.GetValue("GARTATRO_DATABASE_PASSWORD");
                        if (oRegGARTATRO_DATABASE_PASSWORD != null) strOldGARTATRO_DATABASE_PASSWORD = oRegGARTATRO_DATABASE_PASSWORD.ToString();

                        object oRegGARTATRO_DATABASE_SERVER = rk.GetValue("GARTATRO_DATABASE_SERVER");
                        if (oRegGARTATRO_DATABASE_SERVER != null) strOldGARTATRO_DATABASE_SERVER = oRegGARTATRO_DATABASE_SERVER.ToString();

                        object oRegGARTATRO_DATABASE_USERNAME = rk.GetValue("GARTATRO_DATABASE_USERNAME");
                        if (oRegGARTATRO_DATABASE_USERNAME != null) strOldGARTATRO_DATABASE_USERNAME = oRegGARTATRO_DATABASE_USERNAME.ToString();

                        // Write new OMNIA keys
                        if (strOldDATABASE_NAME != null)
                        {
                            // The enclosing test passes in every case, because each old value was
                            // initialised to string.Empty and is only ever replaced by non-null
                            // text, so this key and those below are created or overwritten.
                            rk.SetValue("DATABASE_NAME", tbOmniaDbName.Text);
                        }
                        // The XML file and map.ini receive the password as typed, but the registry
                        // receives the output of Security.Crypt for it.
                        string password = Security.Crypt(tbOmniaDatabasePassword.Text);
                        if (strOldDATABASE_PASSWORD != null)
                        {
                            rk.SetValue("DATABASE_PASSWORD", password);
                        }
                        if (strOldDATABASE_SERVER != null)
                        {
                            rk.SetValue("DATABASE_SERVER", tbOmniaDataSource.Text);
                        }
                        if (strOldDATABASE_USERNAME != null)
                        {
                            rk.SetValue("DATABASE_USERNAME", tbOmniaDatabaseUsername.Text);
                        }
                        oLog.Trace(string.Format("OMNIA keys: {0} {1} {2} {3} ", tbOmniaDataSource.Text, tbOmniaDatabaseUsername.Text, "****", tbOmniaDbName.Text));

                        // Write new GARTATRO Keys
                        if (strOldGARTATRO_DATABASE_NAME != null)
                        {
                            rk.SetValue("GARTATRO_DATABASE_NAME", tbGartatroDbName.Text);
                        }
                        string misticpwd = Security.Crypt(tbGartatroDatabasePassword.Text);
                        // This write is guarded by the encrypted result rather than the old value,
                        // so it happens whenever Crypt returns non-null.
                        if (misticpwd != null)
                        {
                            rk.SetValue("GARTATRO_DATABASE_PASSWORD", misticpwd);
                        }
                        if (strOldGARTATRO_DATABASE_SERVER != null)
                        {
                            rk.SetValue("GARTATRO_DATABASE_SERVER", tbGartatroDataSource.Text);
                        }
                        if (strOldGARTATRO_DATABASE_USERNAME != null)
                        {
                            rk.SetValue("GARTATRO_DATABASE_USERNAME", tbGartatroDatabaseUsername.Text);
                        }
                        oLog.Trace(string.Format("Gartatro keys: {0} {1} {2} {3}", tbGartatroDataSource.Text, tbGartatroDbName.Text, tbGartatroDatabaseUsername.Text, "****"));

                        oLog.Trace(string.Format("Write Registry keys completed"));
                    }
                    else if (existsFolderOmniaServer && rk == null)
                    {
                        //Omnia Server not installed
                        string strText = string.Format("Omnia Server installation doesn't exists. Please first install the Omnia Server components.");
                        // Folder present but key absent is reported as not installed and sets 3.
                        MessageBox.Show(strText, "Warning Omnia Server keys initialization", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        oLog.Trace(string.Format("###Warning: {0}", strText));
                        retValue = 3;
                    }
                }
                catch (Exception ex)
                {
                    // Failures in opening or writing keys, including insufficient rights on HKLM,
                    // share this message and set 3.
                    string strText = string.Format("Update the Omnia Server registry keys {0}", strKey);
                    MessageBox.Show(strText, "Error Update Keys", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    oLog.Trace(string.Format("###ERROR: {0} - Error Details: {1}", strText, ex.Message));
                    retValue = 3;
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
                
                // Value 0 means no stage threw or found a file missing; an outcome that only
                // warned, such as too few map.ini fields, still shows the success message.
                switch (retValue)
	            {
                    case 0: 
                        MessageBox.Show("Files properly saved!","Files saved",MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case 1: 
                        MessageBox.Show("File map.ini properly saved!","Files saved",MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case 2:
                        MessageBox.Show("File web.config properly saved!","Files saved",MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case 3:
                        MessageBox.Show("Omnia Server keys not saved!","Key not saved",MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    
                }
            }
        }


        /// <summary>
        /// Writes closing markers to the log before closing, so each run in the file ends with a
        /// separator.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            oLog.Trace("LorroVel Ended");
            oLog.Trace("--------------------------");
            Close();
        }

        /// <summary>
        /// Signature matches UpdateGuiInfo so the call can be queued onto the UI thread with
        /// BeginInvoke.
        /// </summary>
        public delegate void UpdateGuiInfoInvoker(MainTaskActionElement actionInfo);

        /// <summary>
        /// May be raised from a worker thread, and controls may only be touched on the thread that
        /// created them. Off that thread the call is marshalled with BeginInvoke, which queues it
        /// and returns without waiting; on the UI thread UpdateGuiInfo runs directly.
        /// </summary>
        private void HandleNotifyGuiEvent(object sender, NotifyGuiEventArgs a)
        {
            if (InvokeRequired)
            {
                // It's on a different (non-GUI) thread...
                UpdateGuiInfoInvoker invoker = new UpdateGuiInfoInvoker(UpdateGuiInfo);
                BeginInvoke(invoker, new object[] { a.actionInfo });
            }
            else
            {
                UpdateGuiInfo(a.actionInfo);
            }
        }

        private void UpdateGuiInfo(MainTaskActionElement actionInfo)
        {
        }

        /// <summary>
        /// The XML file is read first and map.ini second, so for the OMNIA fields the map.ini
        /// values replace those just loaded, while the GARTATRO fields come only from the XML file.
        /// map.ini is consulted only when the XML file exists.
        /// </summary>
        private void PopulateOmnia()
        {
            PopulateDBReferences();
            if (_strFileConfig != null && _strFileConfig != string.Empty && File.Exists(_strFileConfig))
            {
                PopulateSetMapIni();
            }
        }

        // Read current DB references from web.config
        private void PopulateDBReferences()
        {
            // Parses both connection strings purely by position, assuming the exact layout written
            // by the Save handler.
            try
            {
                if (_strFileConfig != null && _strFileConfig != string.Empty)
                {
                    if (File.Exists(_strFileConfig))
                    {
                        try
                        {
                            XmlDocument xmlDoc = new XmlDocument();
                            xmlDoc.Load(_strFileConfig);

                            // Retrieve OMNIA Data Source
                            XmlElement nodeOmniaConnectionString = xmlDoc.SelectSingleNode("configuration/connectionStrings/add[@name ='OmniaDb']") as XmlElement;
                            string omniaConnectionString = nodeOmniaConnectionString.GetAttribute("connectionString");
                            // For "Data Source=s;Initial Catalog=d;Integrated Security=False;User
                            // ID=u;Password=p;", Split(';') gives Data Source at 0, Initial
                            // Catalog at 1, Integrated Security at 2 (skipped), User ID at 3,
                            // Password at 4 and an empty trailing element.
                            string[] values1 = omniaConnectionString.Split(';');
                            string Datasource = values1[0];
                            string Database = values1[1];
                            string Username = values1[3];
                            string PasswordDecrypted = values1[4];
                            
                            // Split('=')[1] takes the text between the first and second '=', so
                            // "Data Source=s" gives "s"; a part without '=' throws.
                            tbOmniaDataSource.Text = Datasource.Split('=')[1];
                            tbOmniaDbName.Text = Database.Split('=')[1];
                            tbOmniaDatabaseUsername.Text = Username.Split('=')[1];
                            tbOmniaDatabasePassword.Text = PasswordDecrypted.Split('=')[1];

                            // Retrieve GARTATRO Data Source
                            XmlElement nodeGartatroDbConnectionString = xmlDoc.SelectSingleNode("configuration/connectionStrings/add[@name ='GartatroDb']") as XmlElement;
                            string gartatroConnectionString = nodeGartatroDbConnectionString.GetAttribute("connectionString");
                            string[] valuesGartatro = gartatroConnectionString.Split(';');
                            string DatasourceGartatro = valuesGartatro[0];
                            string DatabaseGartatro = valuesGartatro[1];
                            string UsernameGartatro = valuesGartatro[3];
                            string PasswordDecryptedGartatro = valuesGartatro[4];

                            tbGartatroDataSource.Text = DatasourceGartatro.Split('=')[1];
                            tbGartatroDbName.Text = DatabaseGartatro.Split('=')[1];
                            tbGartatroDatabaseUsername.Text = UsernameGartatro.Split('=')[1];
                            tbGartatroDatabasePassword.Text = PasswordDecryptedGartatro.Split('=')[1];
                            
                        }
                        catch (Exception ex)
                        {
                            // An error here is only logged: boxes filled before the failure keep
                            // their new values and the rest keep their old ones.
                            oLog.Trace(string.Format("###ERROR: Read the xml file - Error Details: {0}", ex.Message));
                        }
                    }
                }
            }
            catch
            {
                // Clears all eight fields when an exception reaches this outer handler; errors
                // inside the inner try are handled there and never get here.
                tbOmniaDataSource.Text = string.Empty;
                tbOmniaDbName.Text = string.Empty;
                tbOmniaDatabaseUsername.Text = string.Empty;
                tbOmniaDatabasePassword.Text = string.Empty;
                tbGartatroDataSource.Text = string.Empty;
                tbGartatroDbName.Text = string.Empty;
                tbGartatroDatabaseUsername.Text = string.Empty;
                tbGartatroDatabasePassword.Text = string.Empty;
            }
        }

        /// <summary>
        /// Reads the Omnia key of the DATABASE section into the OMNIA boxes, then writes the line
        /// straight back in rebuilt form, so map.ini is rewritten every time the form opens with
        /// both files present.
        /// </summary>
        private void PopulateSetMapIni()
        {
            try
            {
                if (_strFileMapIni != null && _strFileMapIni != string.Empty)
                {
                    if (File.Exists(_strFileMapIni))
                    {
                        try
                        {
                            string strOldMapIniFile = File.ReadAllText(_strFileMapIni);
                            
                            // Retrieve OMNIA Data Source from map.ini file
                            StringBuilder sb = new StringBuilder(255);
                            // At most 254 characters are read. A missing key gives an empty string
                            // whose single field makes the DataValues[1] access throw, which the
                            // catch below logs.
                            int length = GetPrivateProfileString("DATABASE", "Omnia","",sb,255, _strFileMapIni);
                            string[] DataValues = sb.ToString().Split(';');

                            string Driver = DataValues[0];
                            // Fields are taken by position,
                            // Driver;SERVER=..;UID=..;PWD=..;DATABASE=.., with no check of the
                            // names before each '='.
                            string SERVER = DataValues[1];
                            string UID = DataValues[2];
                            string PWD = DataValues[3];
                            string DATABASE = DataValues[4];


                            // Splitting into at most two parts keeps any '=' inside the value:
                            // "PWD=a=b" gives "a=b".
                            tbOmniaDataSource.Text = SERVER.Split(new[] { '=' }, 2)[1];
                            tbOmniaDbName.Text = DATABASE.Split(new[] { '=' }, 2)[1];
                            tbOmniaDatabaseUsername.Text = UID.Split(new[] { '=' }, 2)[1];
                            tbOmniaDatabasePassword.Text = PWD.Split(new[] { '=' }, 2)[1];

                            string DatabaseLine = String.Format("{0};SERVER={1};UID={2};PWD={3};DATABASE={4}", Driver, tbOmniaDataSource.Text, tbOmniaDatabaseUsername.Text, tbOmniaDatabasePassword.Text, tbOmniaDbName.Text);
                            // Fields after the fifth are appended back joined by ';'. For example,
                            // seven fields give Skip(5) two more, so extra settings survive the
                            // rewrite.
                            if (DataValues.Length > 5)
                            {
                                DatabaseLine += ";" + string.Join(";", DataValues.Skip(5));
                            }

                            // The boxes were just filled from this same line, so the write
                            // reproduces the parsed fields in the fixed order.
                            WritePrivateProfileString("DATABASE", "Omnia", DatabaseLine, _strFileMapIni);
                        }
                        catch (Exception ex)
                        {
                            // Any failure, including too few fields, is only logged, and the OMNIA
                            // boxes keep whatever was set before the failure.
                            oLog.Trace(string.Format("###ERROR: Read the xml file - Error Details: {0}", ex.Message));
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Standard designer disposal: the component container is released only on an explicit
        /// dispose, then the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout: two group boxes of four label and text box pairs, OMNIA above
        /// GARTATRO, with both password boxes masked. Save and Close are anchored bottom-right,
        /// with Save wired to btnUpdateFile_Click and Close to btnClose_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Main));
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.labeltbOmniaDataSource = new System.Windows.Forms.Label();
            this.labeltbOmniaDatabaseUsername = new System.Windows.Forms.Label();
            this.labeltbOmniaDatabasePassword = new System.Windows.Forms.Label();
            this.tbOmniaDataSource = new System.Windows.Forms.TextBox();
            this.tbOmniaDbName = new System.Windows.Forms.TextBox();
            this.labeltbOmniaDatabaseDbName = new System.Windows.Forms.Label();
            this.tbOmniaDatabaseUsername = new System.Windows.Forms.TextBox();
            this.groupFileNameRef = new System.Windows.Forms.GroupBox();
            this.tbOmniaDatabasePassword = new System.Windows.Forms.TextBox();
            this.tbGartatroDatabasePassword = new System.Windows.Forms.TextBox();
            this.tbGartatroDatabaseUsername = new System.Windows.Forms.TextBox();
            this.labeltbGartatroDatabaseDbName = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbGartatroDbName = new System.Windows.Forms.TextBox();
            this.tbGartatroDataSource = new System.Windows.Forms.TextBox();
            this.labeltbGartatroDatabasePassword = new System.Windows.Forms.Label();
            this.labeltbGartatroDatabaseUsername = new System.Windows.Forms.Label();
            this.labeltbGartatroDataSource = new System.Windows.Forms.Label();
            this.LbDBMachineRef = new System.Windows.Forms.Label();
            this.groupFileNameRef.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(243, 413);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(69, 23);
            this.btnSave.TabIndex = 19;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnUpdateFile_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(318, 413);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(67, 23);
            this.btnClose.TabIndex = 20;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // labeltbOmniaDataSource
            // 
            this.labeltbOmniaDataSource.AutoSize = true;
            this.labeltbOmniaDataSource.Location = new System.Drawing.Point(12, 38);
            this.labeltbOmniaDataSource.Name = "labeltbOmniaDataSource";
            this.labeltbOmniaDataSource.Size = new System.Drawing.Size(108, 13);
            this.labeltbOmniaDataSource.TabIndex = 2;
            this.labeltbOmniaDataSource.Text = "OMNIA Data Source:";
            // 
            // labeltbOmniaDatabaseUsername
            // 
            this.labeltbOmniaDatabaseUsername.AutoSize = true;
            this.labeltbOmniaDatabaseUsername.Location = new System.Drawing.Point(12, 90);
            this.labeltbOmniaDatabaseUsername.Name = "labeltbOmniaDatabaseUsername";
            this.labeltbOmniaDatabaseUsername.Size = new System.Drawing.Size(145, 13);
            this.labeltbOmniaDatabaseUsername.TabIndex = 6;
            this.labeltbOmniaDatabaseUsername.Text = "OMNIA Database Username:";
            // 
            // labeltbOmniaDatabasePassword
            // 
            this.labeltbOmniaDatabasePassword.AutoSize = true;
            this.labeltbOmniaDatabasePassword.Location = new System.Drawing.Point(12, 116);
            this.labeltbOmniaDatabasePassword.Name = "labeltbOmniaDatabasePassword";
            this.labeltbOmniaDatabasePassword.Size = new System.Drawing.Size(143, 13);
            this.labeltbOmniaDatabasePassword.TabIndex = 8;
            this.labeltbOmniaDatabasePassword.Text = "OMNIA Database Password:";
            // 
            // tbOmniaDataSource
            // 
            this.tbOmniaDataSource.Location = new System.Drawing.Point(162, 35);
            this.tbOmniaDataSource.Name = "tbOmniaDataSource";
            this.tbOmniaDataSource.Size = new System.Drawing.Size(176, 20);
            this.tbOmniaDataSource.TabIndex = 3;
            // 
            // tbOmniaDbName
            // 
            this.tbOmniaDbName.Location = new System.Drawing.Point(162, 61);
            this.tbOmniaDbName.Name = "tbOmniaDbName";
            this.tbOmniaDbName.Size = new System.Drawing.Size(176, 20);
            this.tbOmniaDbName.TabIndex = 5;
            // 
            // labeltbOmniaDatabaseDbName
            // 
            this.labeltbOmniaDatabaseDbName.AutoSize = true;
            this.labeltbOmniaDatabaseDbName.Location = new System.Drawing.Point(12, 64);
            this.labeltbOmniaDatabaseDbName.Name = "labeltbOmniaDatabaseDbName";
            this.labeltbOmniaDatabaseDbName.Size = new System.Drawing.Size(125, 13);
            this.labeltbOmniaDatabaseDbName.TabIndex = 4;
            this.labeltbOmniaDatabaseDbName.Text = "OMNIA Database Name:";
            // 
            // tbOmniaDatabaseUsername
            // 
            this.tbOmniaDatabaseUsername.Location = new System.Drawing.Point(162, 87);
            this.tbOmniaDatabaseUsername.Name = "tbOmniaDatabaseUsername";
            this.tbOmniaDatabaseUsername.Size = new System.Drawing.Size(176, 20);
            this.tbOmniaDatabaseUsername.TabIndex = 7;
            // 
            // groupFileNameRef
            // 
            this.groupFileNameRef.Controls.Add(this.tbOmniaDatabasePassword);
            this.groupFileNameRef.Controls.Add(this.tbOmniaDatabaseUsername);
            this.groupFileNameRef.Controls.Add(this.labeltbOmniaDatabaseDbName);
            this.groupFileNameRef.Controls.Add(this.tbOmniaDbName);
            this.groupFileNameRef.Controls.Add(this.tbOmniaDataSource);
            this.groupFileNameRef.Controls.Add(this.labeltbOmniaDatabasePassword);
            this.groupFileNameRef.Controls.Add(this.labeltbOmniaDatabaseUsername);
            this.groupFileNameRef.Controls.Add(this.labeltbOmniaDataSource);
            this.groupFileNameRef.Location = new System.Drawing.Point(12, 51);
            this.groupFileNameRef.Name = "groupFileNameRef";
            this.groupFileNameRef.Size = new System.Drawing.Size(355, 154);
            this.groupFileNameRef.TabIndex = 1;
            this.groupFileNameRef.TabStop = false;
            this.groupFileNameRef.Text = "OMNIA DB";
            // 
            // tbOmniaDatabasePassword
            // 
            this.tbOmniaDatabasePassword.Location = new System.Drawing.Point(162, 113);
            this.tbOmniaDatabasePassword.Name = "tbOmniaDatabasePassword";
            this.tbOmniaDatabasePassword.Size = new System.Drawing.Size(176, 20);
            this.tbOmniaDatabasePassword.TabIndex = 9;
            this.tbOmniaDatabasePassword.UseSystemPasswordChar = true;
      
            // 
            // tbGartatroDatabasePassword
            // 
            this.tbGartatroDatabasePassword.Location = new System.Drawing.Point(162, 113);
            this.tbGartatroDatabasePassword.Name = "tbGartatroDatabasePassword";
            this.tbGartatroDatabasePassword.Size = new System.Drawing.Size(176, 20);
            this.tbGartatroDatabasePassword.TabIndex = 18;
            this.tbGartatroDatabasePassword.UseSystemPasswordChar = true;
            // 
            // tbGartatroDatabaseUsername
            // 
            this.tbGartatroDatabaseUsername.Location = new System.Drawing.Point(162, 87);
            this.tbGartatroDatabaseUsername.Name = "tbGartatroDatabaseUsername";
            this.tbGartatroDatabaseUsername.Size = new System.Drawing.Size(176, 20);
            this.tbGartatroDatabaseUsername.TabIndex = 16;
            // 
            // labeltbGartatroDatabaseDbName
            // 
            this.labeltbGartatroDatabaseDbName.AutoSize = true;
            this.labeltbGartatroDatabaseDbName.Location = new System.Drawing.Point(12, 64);
            this.labeltbGartatroDatabaseDbName.Name = "labeltbGartatroDatabaseDbName";
            this.labeltbGartatroDatabaseDbName.Size = new System.Drawing.Size(126, 13);
            this.labeltbGartatroDatabaseDbName.TabIndex = 13;
            this.labeltbGartatroDatabaseDbName.Text = "GARTATRO Database Name:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbGartatroDatabasePassword);
            this.groupBox1.Controls.Add(this.tbGartatroDatabaseUsername);
            this.groupBox1.Controls.Add(this.labeltbGartatroDatabaseDbName);
            this.groupBox1.Controls.Add(this.tbGartatroDbName);
            this.groupBox1.Controls.Add(this.tbGartatroDataSource);
            this.groupBox1.Controls.Add(this.labeltbGartatroDatabasePassword);
            this.groupBox1.Controls.Add(this.labeltbGartatroDatabaseUsername);
            this.groupBox1.Controls.Add(this.labeltbGartatroDataSource);
            this.groupBox1.Location = new System.Drawing.Point(12, 230);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(355, 154);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "GARTATRO DB";
            // 
            // tbGartatroDbName
            // 
            this.tbGartatroDbName.Location = new System.Drawing.Point(162, 61);
            this.tbGartatroDbName.Name = "tbGartatroDbName";
            this.tbGartatroDbName.Size = new System.Drawing.Size(176, 20);
            this.tbGartatroDbName.TabIndex = 14;
            // 
            // tbGartatroDataSource
            // 
            this.tbGartatroDataSource.Location = new System.Drawing.Point(162, 35);
            this.tbGartatroDataSource.Name = "tbGartatroDataSource";
            this.tbGartatroDataSource.Size = new System.Drawing.Size(176, 20);
            this.tbGartatroDataSource.TabIndex = 12;
            // 
            // labeltbGartatroDatabasePassword
            // 
            this.labeltbGartatroDatabasePassword.AutoSize = true;
            this.labeltbGartatroDatabasePassword.Location = new System.Drawing.Point(12, 116);
            this.labeltbGartatroDatabasePassword.Name = "labeltbGartatroDatabasePassword";
            this.labeltbGartatroDatabasePassword.Size = new System.Drawing.Size(144, 13);
            this.labeltbGartatroDatabasePassword.TabIndex = 17;
            this.labeltbGartatroDatabasePassword.Text = "GARTATRO Database Password:";
            // 
            // labeltbGartatroDatabaseUsername
            // 
            this.labeltbGartatroDatabaseUsername.AutoSize = true;
            this.labeltbGartatroDatabaseUsername.Location = new System.Drawing.Point(12, 90);
            this.labeltbGartatroDatabaseUsername.Name = "labeltbGartatroDatabaseUsername";
            this.labeltbGartatroDatabaseUsername.Size = new System.Drawing.Size(146, 13);
            this.labeltbGartatroDatabaseUsername.TabIndex = 15;
            this.labeltbGartatroDatabaseUsername.Text = "GARTATRO Database Username:";
            // 
            // labeltbGartatroDataSource
            // 
            this.labeltbGartatroDataSource.AutoSize = true;
            this.labeltbGartatroDataSource.Location = new System.Drawing.Point(12, 38);
            this.labeltbGartatroDataSource.Name = "labeltbGartatroDataSource";
            this.labeltbGartatroDataSource.Size = new System.Drawing.Size(109, 13);
            this.labeltbGartatroDataSource.TabIndex = 11;
            this.labeltbGartatroDataSource.Text = "GARTATRO Data Source:";
            // 
            // LbDBMachineRef
            // 
            this.LbDBMachineRef.AutoSize = true;
            this.LbDBMachineRef.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LbDBMachineRef.Location = new System.Drawing.Point(8, 9);
            this.LbDBMachineRef.Name = "LbDBMachineRef";
            this.LbDBMachineRef.Size = new System.Drawing.Size(209, 20);
            this.LbDBMachineRef.TabIndex = 0;
            this.LbDBMachineRef.Text = "DB Machine References ";
            // 
            // Form_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(397, 448);
            this.Controls.Add(this.LbDBMachineRef);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.groupFileNameRef);
            this.Controls.Add(this.btnSave);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form_Main";
            this.Text = "LorroVel";
            this.groupFileNameRef.ResumeLayout(false);
            this.groupFileNameRef.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
