/*
 * Builds two kinds of output from the *.sql scripts in one folder: one concatenated script that
 * starts with a header listing the merged names, and an XML actions list naming each script. Both
 * methods default the output name to the folder's own name plus an extension, write into that same
 * folder, and report progress and errors only through FireNotifyGuiEvent. That call wraps each
 * message in a MainTaskActionElement carried by NotifyGuiEventArgs to whatever handlers are
 * subscribed to NotifyGuiEvent. Each method returns false after logging any exception as "Error".
 * The two start messages are raised before the try block.
 */
using System;
using System.Runtime.CompilerServices;
using System.IO;
using System.Windows.Forms;
using System.Text;

namespace LorroVel.App
{
    class MainTask
    {
        /// <summary>
        /// Handlers run one after another on the calling thread, inside Merge or ExecutionPlan. If
        /// nothing is subscribed, every progress and error message is silently dropped.
        /// </summary>
        public event NotifyGuiEventHandler NotifyGuiEvent;

        /// <summary>
        /// this method read all sql files in input folder and merge in 1 file in the same folder
        /// </summary>
        public bool Merge( string strFullPath, string strNewFileName, string strHeaderStart, string strHeaderEnd )
        {
            // Stays true unless the catch block runs, so the caller learns of failure only through
            // this flag and the "Error" message.
            bool bMerge = true;
            FileInfo fi;
            String strMergeToFile;

            // Only an exact empty string gets the default name; a null name is passed on
            // unchanged.
            if (strNewFileName == String.Empty)
            {
                fi = new FileInfo(strFullPath);
                // FileInfo.Name on a folder path gives its last segment, so "C:\\Scripts\\Release"
                // becomes "Release.sql". A path ending in a backslash has an empty Name and gives
                // just ".sql".
                strNewFileName = fi.Name + ".sql";
            }

            // Raised outside the try block, so these lines reach the log even when the folder does
            // not exist.
            strMergeToFile = "Directory " + strFullPath + " - start analysis";
            FireNotifyGuiEvent("log_window_trace", "log_window_trace", strMergeToFile, "Info");

            strMergeToFile = "Create file:  " + strNewFileName;
            FireNotifyGuiEvent("log_window_trace", "log_window_trace", strMergeToFile, "Info");

            try
            {
                //Search all sql files
                string[] arrSqlFiles = Directory.GetFiles(strFullPath, "*.sql");
                // The target name is resolved to a full path so it can be compared with the found
                // files, which GetFiles returns with the folder prefix.
                string strOutFullName = Path.GetFullPath(strFullPath + "\\" + strNewFileName);
                // The comparison ignores case, so "Release.SQL" left by an earlier run is still
                // excluded when the target is "Release.sql".
                arrSqlFiles = Array.FindAll(arrSqlFiles, f => !string.Equals(Path.GetFullPath(f), strOutFullName, StringComparison.OrdinalIgnoreCase));

                // CreateText overwrites any existing file, and writes UTF-8. The merged file lands
                // in the scanned folder, and is left out of the scripts to merge.
                using (StreamWriter sr = File.CreateText(strFullPath +"\\" + strNewFileName))
                {
                    int countFiles = 0;
                    String strMergeHeader = string.Empty;

                    // The same filtered array drives the header list and the body loop. The names
                    // in the header therefore appear in the same order as the scripts below them,
                    // whatever order GetFiles returned.
                    StringBuilder sbHeader = new StringBuilder();

                    //Create PreScript File Header
                    sbHeader.Append(strHeaderStart);
                    sbHeader.Append("\n");

                    //Create structure for files list
                    foreach (var strCurrFile in arrSqlFiles)
                    {
                        FileInfo fileInfo = new FileInfo(strCurrFile);
                        countFiles = countFiles + 1;

                        // One line per script, e.g. a tab followed by "- 01_tables.sql".
                        sbHeader.AppendLine("\t- " + fileInfo.Name);
                    }

                    sbHeader.AppendLine("   ");
                    sbHeader.Append(strHeaderEnd);
                    sbHeader.AppendLine("   ");

                    strMergeHeader = sbHeader.ToString();
                    // The header is written once, before any script body.
                    sr.Write(strMergeHeader);
                    sr.Write("\n");

                    //Read all files
                    foreach (var strCurrFile in arrSqlFiles)
                    {
                        FileInfo fileInfo = new FileInfo(strCurrFile);
                        strMergeToFile = string.Format("Merging file: {0}", fileInfo.Name);
                        FireNotifyGuiEvent("log_window_trace", "log_window_trace", strMergeToFile, "Info");
                        using (StreamReader srRead = File.OpenText(strCurrFile))
                        {
                            //Create a file separator
                            sr.Write("\n");
                            sr.Write("\n");

                            // Each script is read whole into memory and wrapped. The AppendLine
                            // after the content ends its last line, so a script ending in "SELECT
                            // 1" with no newline gives "SELECT 1   ", then "GO" on a line of its
                            // own.
                            StringBuilder sbSeparator = new StringBuilder();
                            sbSeparator.AppendLine("   ");
                            sbSeparator.Append(srRead.ReadToEnd());
                            sbSeparator.AppendLine("   ");
                            // Closes every merged script with its own GO line, so each script
                            // stays a separate batch in the combined file.
                            sbSeparator.AppendLine("GO");
                            sbSeparator.AppendLine("   ");

                            String strSeparator = sbSeparator.ToString();
                            sr.Write(strSeparator);
                        }

                    }

                    sr.Close();

                }



            }

            catch (Exception ExMerge)
            {
                // ToString includes the exception type and stack trace. An output file that was
                // already created keeps whatever had been written before the failure.
                strMergeToFile = "Program Exception: " + ExMerge.ToString();
                FireNotifyGuiEvent("log_window_trace", "log_window_trace", strMergeToFile, "Error");
                bMerge = false;
            }

            return (bMerge);
        }

        /// <summary>
        /// this method writes an xml actions file listing all sql files in input folder
        /// </summary>
        public bool ExecutionPlan(string strFullPath, string strNewFileName, string strHeaderStart, string strHeaderEnd)
        {
            bool bMerge = true;
            FileInfo fi;
            String strMergeToFile;

            // Same defaulting as Merge, but with ".xml", e.g. "C:\\Scripts\\Release" becomes
            // "Release.xml".
            if (strNewFileName == String.Empty)
            {
                fi = new FileInfo(strFullPath);
                strNewFileName = fi.Name + ".xml";
            }

            strMergeToFile = "Directory " + strFullPath + " - start analysis";
            FireNotifyGuiEvent("log_window_trace", "log_window_trace", strMergeToFile, "Info");

            strMergeToFile = "Create file:  " + strNewFileName;
            FireNotifyGuiEvent("log_window_trace", "log_window_trace", strMergeToFile, "Info");

            try
            {
                //Search all SQL scripts
                string[] arrSqlFiles = Directory.GetFiles(strFullPath, "*.sql");

                // The header declares ISO-8859-1, and the writer encodes the file the same way.
                using (StreamWriter sr = new StreamWriter(strFullPath + "\\" + strNewFileName, false, Encoding.GetEncoding("ISO-8859-1")))
                {
                    int countFiles = 0;
                    String strMergeHeader = string.Empty;

                    StringBuilder sbHeader = new StringBuilder();

                    // The prolog, the opening actions element and a fixed rootPath element are
                    // written before any action entry.
                    sbHeader.AppendLine("<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>");
                    sbHeader.AppendLine("<actions>");
                    sbHeader.AppendLine("  <rootPath>DB_Versions</rootPath>");

                    strMergeHeader = sbHeader.ToString();
                    sr.Write(strMergeHeader);


                    //Read all SQL scripts
                    foreach (var strCurrFile in arrSqlFiles)
                    {
                        // Each script found yields exactly one action element, in the order
                        // GetFiles returned.
                        FileInfo fileInfo = new FileInfo(strCurrFile);
                        strMergeToFile = string.Format("Merging file: {0}", fileInfo.Name);
                        FireNotifyGuiEvent("log_window_trace", "log_window_trace", strMergeToFile, "Info");
                        using (StreamReader srRead = File.OpenText(strCurrFile))
                        {
                            StringBuilder sb = new StringBuilder();
                            sb.AppendLine("  <action>");
                            // Replace removes every ".sql" anywhere in the name, not just the
                            // extension, so "a.sql.sql" gives "a". Names are XML-escaped.
                            sb.AppendLine(string.Format("    <actionName>{0}</actionName>", System.Security.SecurityElement.Escape(fileInfo.Name.Replace(".sql", string.Empty))));
                            // scriptName holds the absolute path, so the generated list points at
                            // files in this folder's current location.
                            sb.AppendLine(string.Format("    <scriptName>{0}</scriptName>", System.Security.SecurityElement.Escape(fileInfo.FullName)));
                            sb.AppendLine("  </action>");

                            String strCommandItem = sb.ToString();
                            sr.Write(strCommandItem);
                        }

                    }

                    //add footer
                    sr.Write("\n\r");
                    // Closes the root element opened in the header, so the file is well-formed
                    // only when the loop completes.
                    sr.Write("</actions>");

                    sr.Close();

                }
            }

            catch (Exception ExMerge)
            {
                strMergeToFile = "Program Exception: " + ExMerge.ToString();
                FireNotifyGuiEvent("log_window_trace", "log_window_trace", strMergeToFile, "Error");
                bMerge = false;
            }

            return (bMerge);
        }



        /// <summary>
        /// Builds a new element for each message and fills only four of its fields; the rest keep
        /// their defaults, such as ToExec and empty strings. All calls in this class pass
        /// "log_window_trace" as both the action and the variable name, with the text as the value
        /// and "Info" or "Error" as the status.
        /// </summary>
        public void FireNotifyGuiEvent(string strActionName, string strVariableName, string strVariableValue, string strVariableStatus)
        {
            MainTaskActionElement itemInfo = new MainTaskActionElement();
            itemInfo.ActionName = strActionName;
            itemInfo.VariableName = strVariableName;
            itemInfo.VariableValue = strVariableValue;
            itemInfo.VariableStatus = strVariableStatus;


            // The null check skips raising when there are no subscribers, which would otherwise
            // throw NullReferenceException.
            if (NotifyGuiEvent != null)
            {
                NotifyGuiEventArgs args = new NotifyGuiEventArgs(itemInfo);
                NotifyGuiEvent(this, args);
            }

        }

    }

    /// <summary>
    /// Carries one MainTaskActionElement to the handlers through a public field, not a property.
    /// </summary>
    public class NotifyGuiEventArgs : EventArgs
    {
        public MainTaskActionElement actionInfo;
        public NotifyGuiEventArgs(MainTaskActionElement actionInfo)
        {
            this.actionInfo = actionInfo;
        }
    }

    /// <summary>
    /// A mutable bag of status fields, each with a backing field initialised to an empty string or
    /// zero so getters never return null unless null is assigned.
    /// </summary>
    public class MainTaskActionElement
    {
        /// <summary>
        /// A new element starts in the ToExec state; nothing in this class changes it.
        /// </summary>
        public MainTaskActionElement.enumActionStatus enStatus = MainTaskActionElement.enumActionStatus.ToExec;

        public enum enumActionStatus
        {
            ToExec,
            Running,
            Success,
            Failed
        }
        string _ActionType = string.Empty;
        public string ActionType
        {
            get
            {
                return _ActionType;
            }
            set
            {
                _ActionType = value;
            }
        }
        string _ActionName = string.Empty;

        public string ActionName
        {
            get
            {
                return _ActionName;
            }
            set
            {
                _ActionName = value;
            }
        }

        string _StatusMessage = String.Empty;
        public string StatusMessage
        {
            get
            {
                return _StatusMessage;
            }
            set
            {
                _StatusMessage = value;
            }
        }

        int _StatusCounter = 0;

        public int StatusCounter
        {
            get
            {
                return _StatusCounter;
            }
            set
            {
                _StatusCounter = value;
            }
        }
        int _StatusCounterMax = 0;

        public int StatusCounterMax
        {
            get
            {
                return _StatusCounterMax;
            }
            set
            {
                _StatusCounterMax = value;
            }
        }
        string _ResultMessage = String.Empty;
        public string ResultMessage
        {
            get
            {
                return _ResultMessage;
            }
            set
            {
                _ResultMessage = value;
            }
        }
        string _VariableName = string.Empty;
        public string VariableName
        {
            get
            {
                return _VariableName;
            }
            set
            {
                _VariableName = value;
            }
        }
        string _VariableValue = string.Empty;
        public string VariableValue
        {
            get
            {
                return _VariableValue;
            }
            set
            {
                _VariableValue = value;
            }
        }

        string _VariableStatus = string.Empty;
        public string VariableStatus
        {
            get
            {
                return _VariableStatus;
            }
            set
            {
                _VariableStatus = value;
            }
        }

        /// <summary>
        /// An untyped slot left null unless a caller assigns it.
        /// </summary>
        public Object CustomObject;
    }
    /// <summary>
    /// Signature that every NotifyGuiEvent subscriber must match: the sender (the MainTask raising
    /// it) and the event args.
    /// </summary>
    public delegate void NotifyGuiEventHandler(Object sender, NotifyGuiEventArgs a);

}
