/*
 * Appends each given text, prefixed with the local time, to exceptionLog.txt under the application
 * base directory plus phisicalPath. A static unnamed Mutex orders writers within this process, and
 * any write error is swallowed.
 */
using System;
using System.IO;
using System.Threading; 

/// <summary>
/// Summary description for Logger
/// </summary>
public static class Logger
{
    private static Mutex _mtxWrite = new Mutex();

    public static void AddExceptionLogString(string strLog)
    {
      _mtxWrite.WaitOne();
    
      try
      {
          string fileName = AppDomain.CurrentDomain.BaseDirectory + phisicalPath + "\\exceptionLog.txt";

          StreamWriter sw = File.AppendText(fileName);
          sw.WriteLine(DateTime.Now.ToString("") + " " + strLog);
          sw.Close();
      }
      catch (Exception)
      {
      }
      _mtxWrite.ReleaseMutex();
    }

    /// <summary>
    /// Relative part of the log folder; the folder is not created here, so if it is absent every
    /// write fails silently.
    /// </summary>
    public static string phisicalPath = ".\\Log";
}
