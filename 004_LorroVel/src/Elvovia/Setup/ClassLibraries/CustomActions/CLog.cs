/*
 * Writes leveled text messages to one trace file, each optionally prefixed with a local timestamp.
 * The constructor fixes the path, size cap and level threshold, and can delete an existing file
 * first. Every Trace overload ends in the three-argument Trace, which drops messages above the
 * threshold, then either truncates the file or appends to it. TraceCumulativeLog frames a list of
 * lines and sends them as one message; SetLogLevel changes the threshold for later calls.
 */
using System.Collections.Generic;
using System.IO;
using System;
using System.Text;
namespace Elvovia.Setup.ClassLibraries.CustomActions
{
    public class CLog
    {
        public const int DEFAULT_LOG_LEVEL = 0;
        public const int LIV1_LOG_LEVEL = 1;
        public const int DEBUG_LOG_LEVEL = 2;
        public const int DEBUG_1_LOG_LEVEL = 3;
        /// <summary>
        /// Compared in bytes with the file's length.
        /// </summary>
        public const int DEFAULT_MAX_LEN_LOG = 10000000;

        string m_strFileForTrace = "";
        int m_iLogMaxDim = DEFAULT_MAX_LEN_LOG;
        int m_iLogLevel = DEFAULT_LOG_LEVEL;



        public void TraceCumulativeLog(int iLogLevel, string strTitle, string strPrefix, List<string> ListStringLogs)
        {
            // An empty list writes nothing, not even the frame.
            if (ListStringLogs.Count == 0)
                return;
            StringBuilder strTmp = new StringBuilder();
            strTmp.Append(Environment.NewLine + "----------------------------------------" + Environment.NewLine);
            strTmp.Append(strTitle + Environment.NewLine);
            foreach (string strLog in ListStringLogs)
            {
                strTmp.AppendFormat("{0} {1}" + Environment.NewLine, strPrefix, strLog);
            }
            strTmp.Append("----------------------------------------");
            // The block goes out as one message, so the timestamp appears only once, ahead of the
            // leading newline.
            this.Trace(iLogLevel, strTmp.ToString());
        }

        public CLog(string strFileForTrace, int iLogMaxDim, int iLogLevel, bool newFile)
        {
            this.m_strFileForTrace = strFileForTrace;
            this.m_iLogMaxDim = iLogMaxDim;
            this.m_iLogLevel = iLogLevel;

            // After deletion, the first Trace call finds no file and creates a fresh one.
            if (newFile)
            {
                FileInfo fi = new FileInfo(m_strFileForTrace);
                if (fi.Exists)
                {
                    fi.Delete();
                }
            }
        }

        public void SetLogLevel(int iLogLevel)
        {
            this.m_iLogLevel = iLogLevel;
        }

        public void Trace(int iLogLevel, string strLog)
        {
            this.Trace(iLogLevel, strLog, true);
        }
        public void Trace(string strLog)
        {
            this.Trace(DEFAULT_LOG_LEVEL, strLog, true);
        }
        public void Trace(string strLog, bool bTime)
        {
            this.Trace(DEFAULT_LOG_LEVEL, strLog, bTime);
        }
        public void Trace(int iLogLevel, string strLog, bool bTime)
        {
            // Lower numbers pass more easily: with a threshold of 1, levels 0 and 1 are written,
            // while levels 2 and 3 are dropped.
            if (iLogLevel > m_iLogLevel)
                return;
            string strOutLog = strLog;
            if(bTime)
            {
                strOutLog = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss.fff ") + strLog;
            }
            try
            {
                FileInfo fi = new FileInfo(m_strFileForTrace);
                if (fi.Exists)
                {
                    // A zero or negative cap turns off the size check, so the file only grows.
                    if (m_iLogMaxDim > 0)
                    {
                        // The size is checked before writing. For example, with the default cap, a
                        // file of 10,000,050 bytes is overwritten and keeps only this message,
                        // while a file just under the cap still grows past it.
                        if (fi.Length > this.m_iLogMaxDim)
                        {
                            StreamWriter SW = new StreamWriter(m_strFileForTrace, false);
                            // Each piece split on '\n' is written with its own line terminator, so
                            // every message ends on a new line.
                            String[] strTmp = strOutLog.Split(new Char[] { '\n' });
                            foreach (String str in strTmp)
                                SW.WriteLine(str);
                            SW.Close();
                        }
                        else
                        {
                            StreamWriter SW = new StreamWriter(m_strFileForTrace, true);
                            String[] strTmp = strOutLog.Split(new Char[] { '\n' });
                            foreach (String str in strTmp)
                                SW.WriteLine(str);
                            SW.Close();
                        }
                    }//if
                    else
                    {
                        StreamWriter SW = new StreamWriter(m_strFileForTrace, true);
                        String[] strTmp = strOutLog.Split(new Char[] { '\n' });
                        foreach (String str in strTmp)
                            SW.WriteLine(str);
                        SW.Close();
                    }
                }
                else
                {
                    StreamWriter SW = new StreamWriter(m_strFileForTrace, false);
                    String[] strTmp = strOutLog.Split(new Char[] { '\n' });
                    foreach (String str in strTmp)
                        SW.WriteLine(str);
                    SW.Close();
                }
            }
            catch (Exception)
            {
                // Any file error is swallowed, and the message is lost without notice.
                return;
            }
        }
    }
}
