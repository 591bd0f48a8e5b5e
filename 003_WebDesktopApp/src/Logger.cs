using System;
using log4net;

/// <summary>
/// The web desktop's log: one log4net logger, configured by the log4net section of web.config
/// (Global.Application_Start).
/// </summary>
public static class Logger
{
    private static readonly ILog _log = LogManager.GetLogger("WebDesktopApp");

    public static void Debug(string message)
    {
        _log.Debug(message);
    }

    public static void Debug(Exception ex)
    {
        _log.Debug(ex.Message, ex);
    }

    public static void Debug(object message)
    {
        _log.Debug(message);
    }

    public static void Info(string message)
    {
        _log.Info(message);
    }

    public static void Warning(string message)
    {
        _log.Warn(message);
    }

    public static void Warning(Exception ex)
    {
        _log.Warn(ex.Message, ex);
    }

    public static void Error(string message)
    {
        _log.Error(message);
    }

    public static void Error(Exception ex)
    {
        _log.Error(ex.Message, ex);
    }
}
