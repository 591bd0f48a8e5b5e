/*
 * Sends operator commands to field devices along two paths. The Send* methods store a request
 * through WS_Status2 and, unless it is scheduled, announce the returned request id to a server on
 * the local machine with an 18-byte TCP header. They read an error code from the reply and keep
 * its text in _strError for LastErrorDescr. SendCommand instead validates name/value parameters,
 * builds one ControllerCommand per selected controller, logs a user action for each and submits
 * them all in one service call, returning a localized result text. GetControllersList emits
 * JavaScript source that declares the controller array and a single-controller flag.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Net.Sockets;
using System.Web;
using System.Net;
using System.Data;

using WebDesktopApp.WS_Configuration;
using WebDesktopApp.OmniaCommunicationService;
using WebDesktopApp.WS_Topology;
using WebDesktopApp.WS_Status;


public class CommandManager
{
    /// <summary>
    /// These values are written as the first byte of the TCP message header by BuildMsgHeader.
    /// </summary>
    protected enum Messages : int
    {
        UserCommand = 4,
        Error = 5
    }

    /// <summary>
    /// These are the codes the local server returns in byte 19 of its reply. GetErrorMessage maps
    /// them to TcpResources texts, and any other nonzero value gives the unknown-error text.
    /// </summary>
    protected enum ErrorCodes : int
    {
        ManagerNotFound = 2,
        ManagerNotAvailable = 3,
        DeviceNotFound = 4,
        OcfNotAvailable = 5
    }

    /// <summary>
    /// Holds the text of the latest SendMessage failure. It is only written on failure, so after a
    /// later success it still shows the earlier error.
    /// </summary>
    protected string _strError;

    public CommandManager()
    {
    }

    public string LastErrorDescr
    {
        get
        {
            return _strError;
        }
    }

    /// <summary>
    /// Records a plan request and, for an immediate command, notifies the local server at once. A
    /// scheduled request is only stored, so its result is just whether the insert returned a
    /// positive id. For an immediate one the result is SendMessage's, and on false LastErrorDescr
    /// holds the reason.
    /// </summary>
    public bool SendControllerPlanCommand(int userId, int controllerId, int planId, int nMinutes, string strCmdNote, bool bScheduled, DateTime dtExecution)
    {
        WS_Status2 statusTracking = new WS_Status2();
        int iRequestId = statusTracking.InsertControllerPlanRequest(userId, controllerId, planId, nMinutes, strCmdNote, bScheduled, dtExecution);

        if (!bScheduled)
        {
            return SendMessage(CommandManager.Messages.UserCommand, iRequestId);
        }
        return (iRequestId > 0);
    }

    public bool SendControllerStatusCommand(int userId, int controllerId, int statusId, bool bStart, string strCmdNote, bool bScheduled, DateTime dtExecution)
    {
        WS_Status2 statusTracking = new WS_Status2();
        int iRequestId = 0;
        // bStart picks between inserting a status start command and an end-of-status request for
        // the same status id.
        if (bStart)
        {
            iRequestId = statusTracking.InsertTlcStatusCommand(userId, controllerId, statusId, strCmdNote, bScheduled, dtExecution);
        }
        else
        {
            iRequestId = statusTracking.InsertEndStatusRequest(userId, controllerId, statusId, strCmdNote, bScheduled, dtExecution);
        }
        if (!bScheduled)
        {
            return SendMessage(CommandManager.Messages.UserCommand, iRequestId);
        }
        return (iRequestId > 0);
    }

    public bool SendControllerModeCommand(int userId, int controllerId, int modeId, string strCmdNote, bool bScheduled, DateTime dtExecution)
    {
        WS_Status2 statusTracking = new WS_Status2();
        // The mode id goes through the same insert call that SendControllerStatusCommand uses to
        // start a status.
        int iRequestId = statusTracking.InsertTlcStatusCommand(userId, controllerId, modeId, strCmdNote, bScheduled, dtExecution);
        if (!bScheduled)
        {
            return SendMessage(CommandManager.Messages.UserCommand, iRequestId);
        }
        return (iRequestId > 0);
    }

    public bool SendControllerRestartCommand(int userId, int controllerId, string strCmdNote, bool bScheduled, DateTime dtExecution)
    {
        WS_Status2 statusTracking = new WS_Status2();
        // Restart has no dedicated insert; it is a special request with device class "TLC" and
        // action "RESTART".
        int iRequestId = statusTracking.InsertSpecialRequest(userId, controllerId, "TLC", "RESTART", strCmdNote, bScheduled, dtExecution);
        if (!bScheduled)
        {
            return SendMessage(CommandManager.Messages.UserCommand, iRequestId);
        }
        return (iRequestId > 0);
    }

    public bool SendControllerFixedTimeMode(int userId, int controllerId, bool bFixedTime, string strCmdNote, bool bScheduled, DateTime dtExecution)
    {
        WS_Status2 statusTracking = new WS_Status2();
        int iRequestId = 0;
        // Fixed-time on and off are two special request actions on the "TLC" class, chosen by
        // bFixedTime.
        if (bFixedTime)
        {
            iRequestId = statusTracking.InsertSpecialRequest(userId, controllerId, "TLC", "FIX_ON", strCmdNote, bScheduled, dtExecution);
        }
        else
        {
            iRequestId = statusTracking.InsertSpecialRequest(userId, controllerId, "TLC", "FIX_OFF", strCmdNote, bScheduled, dtExecution);
        }
        if (!bScheduled)
        {
            return SendMessage(CommandManager.Messages.UserCommand, iRequestId);
        }
        return (iRequestId > 0);
    }

    public bool SendRoadsideUnitRestartCommand(int userId, int roadsideUnitId, string strCmdNote, bool bScheduled, DateTime dtExecution)
    {
        WS_Status2 statusTracking = new WS_Status2();
        // This is the same special request as the controller restart, but with device class "RSU"
        // and the roadside unit id.
        int iRequestId = statusTracking.InsertSpecialRequest(userId, roadsideUnitId, "RSU", "RESTART", strCmdNote, bScheduled, dtExecution);
        if (!bScheduled)
        {
            return SendMessage(CommandManager.Messages.UserCommand, iRequestId);
        }
        return (iRequestId > 0);
    }

    public bool SendRoadsideUnitPlanCommand(int userId, int roadsideUnitId, int planId, int nMinutes, string strCmdNote, bool bScheduled, DateTime dtExecution)
    {
        WS_Status2 statusTracking = new WS_Status2();
        // Mirrors SendControllerPlanCommand, using the roadside unit plan insert instead.
        int iRequestId = statusTracking.InsertRoadsideUnitPlanRequest(userId, roadsideUnitId, planId, nMinutes, strCmdNote, bScheduled, dtExecution);
        if (!bScheduled)
        {
            return SendMessage(CommandManager.Messages.UserCommand, iRequestId);
        }
        return (iRequestId > 0);
    }

    protected enum Commands : int
    {
        ControllerPlan = 0,
        RoadsideUnitPlan = 1,
        RestartRoadsideUnit = 2,
        RestartController = 3,
        ControllerMode = 4,
        EmergencyRoute = 5,
        FlashCommand = 6,
        DarkCommand = 7,
        FixTime = 8
    }

    /// <summary>
    /// Each row of ControllerObjectsArray is read by index: [1] is the controller code that is sent
    /// and logged, while [0] and [2] appear only in the debug log. Each Parameters row holds a name
    /// at [0] and a value at [1]. The result is the validation message, a success text prefixed
    /// with "[done]", or the CommandSendError text. The last comes back for a failed submit, any
    /// exception, an empty auth token or an empty controller array.
    /// </summary>
    public string SendCommand(object[][] ControllerObjectsArray, int CommandGroup, int Command, string sFrom, string sTo, object[][] Parameters, string notes, int reqId)
    {
        // Validation runs before the try block, so an exception thrown while validating reaches
        // the caller instead of becoming the CommandSendError text.
        string _paramValidation = parametersValidation(Parameters, Command);

        if (_paramValidation != string.Empty)
        {
            return _paramValidation;
        }

        try
        {
            ServerWSContractsClient wsCCClient = new ServerWSContractsClient();
            // The session must hold a WS_Access.User under "currentUser"; its authentication token
            // is passed with the submit below.
            WebDesktopApp.WS_Access.User currentUser = (WebDesktopApp.WS_Access.User)HttpContext.Current.Session["currentUser"];

            // Element [0] is the command name put on every ControllerCommand; element [1] is the
            // function code used when logging the user action.
            string[] commandName = GetCommandNameAndFunctionCode(Command);
            string _commandName = commandName[0];

            DateTime sFromDate = new DateTime();
            DateTime sToDate = new DateTime();
            // If either bound is given, both are parsed, so a lone sFrom or sTo makes
            // DateTime.Parse throw on the empty one and the method returns CommandSendError.
            // Without bounds, no schedule keys are added and the two DateTime values keep their
            // defaults.
            if (sFrom != string.Empty || sTo != string.Empty)
            {
                sFromDate = DateTime.Parse(sFrom);
                sToDate = DateTime.Parse(sTo);
            }

            Logger.Debug(String.Format("sFrom:              {0}", sFrom));
            Logger.Debug(String.Format("sTo:                {0}", sTo));
            Logger.Debug(String.Format("CommandGroup:       {0}", CommandGroup));
            Logger.Debug(String.Format("Command:            {0}", Command));
            Logger.Debug(String.Format("CommandName:        {0}", _commandName));

            // An empty token skips the whole build and submit, ending at the CommandSendError
            // return.
            if (!String.IsNullOrEmpty(currentUser._strAuthenticationToken))
            {
                System.Collections.Generic.List<ControllerCommand> commandList = new System.Collections.Generic.List<ControllerCommand>();

                foreach (object[] ControllerObject in ControllerObjectsArray)
                {
                    ControllerCommand oControllerCommand = new ControllerCommand();
                    oControllerCommand.ControllerCode = ControllerObject[1].ToString();
                    oControllerCommand.CommandName = _commandName;
                    oControllerCommand.RequestId = reqId;

                    Logger.Debug(String.Format("ControllerObject:   {0}", ControllerObject[0].ToString() + " - " + ControllerObject[1].ToString() + " - " + ControllerObject[2].ToString()));

                    // Each controller gets a fresh dictionary holding the same parameter set.
                    // Dictionary.Add throws on a repeated name, which ends in the CommandSendError
                    // return.
                    System.Collections.Generic.Dictionary<string, object> controllerCommandParameters = new System.Collections.Generic.Dictionary<string, object>();

                    foreach (object[] param in Parameters)
                    {
                        Logger.Debug(String.Format("param[0]:           {0}", param[0]));
                        Logger.Debug(String.Format("param[1]:           {0}", param[1]));
                        // Group 4 is the only one handled differently. Its NEW_PASSWORD and
                        // OLD_PASSWORD values are encrypted with Crypto.Encrypt before sending,
                        // and CONFIRM_NEW_PASSWORD is left out; parametersValidation has already
                        // compared it with NEW_PASSWORD.
                        if (CommandGroup != 4)
                        {
                            controllerCommandParameters.Add(param[0].ToString(), param[1]);
                        }
                        else
                        {
                            if (param[0].ToString() == "NEW_PASSWORD" || param[0].ToString() == "OLD_PASSWORD")
                            {
                                string _encrypt = OmniaBaseLibrary.Security.Crypto.Encrypt(param[1].ToString());
                                controllerCommandParameters.Add(param[0].ToString(), _encrypt);
                            }
                            else if (param[0].ToString() != "CONFIRM_NEW_PASSWORD")
                            {
                                controllerCommandParameters.Add(param[0].ToString(), param[1]);
                            }
                        }
                    }

                    // The schedule window and the note are added after the caller's parameters, so
                    // a caller parameter named SCHEDULE_START, SCHEDULE_STOP or COMMAND_NOTE makes
                    // Add throw.
                    if (sFrom != string.Empty || sTo != string.Empty)
                    {
                        controllerCommandParameters.Add("SCHEDULE_START", sFromDate);
                        controllerCommandParameters.Add("SCHEDULE_STOP", sToDate);
                    }
                    controllerCommandParameters.Add("COMMAND_NOTE", notes);

                    oControllerCommand.CommandParameters = controllerCommandParameters;

                    string paramsDescr = "";
                    // logActionHA starts with the object kind and controller code, then gets every
                    // parameter whose text is non-empty, so empty values and an empty note are
                    // left out of the logged action.
                    System.Collections.Generic.Dictionary<string, object> logActionHA = new System.Collections.Generic.Dictionary<string, object>();
                    logActionHA.Add("Object", "Controller");
                    logActionHA.Add("Code", oControllerCommand.ControllerCode);
                    foreach (System.Collections.Generic.KeyValuePair<string, object> _paramDescr in oControllerCommand.CommandParameters.ToList())
                    {
                        if (_paramDescr.Value.ToString().Length > 0)
                        {
                            paramsDescr += (paramsDescr.Length > 0 ? ", " : "") + _paramDescr.Key + ":" + _paramDescr.Value.ToString();
                            logActionHA.Add(_paramDescr.Key, _paramDescr.Value);
                        }
                    }
                    // The controller id for the action log is looked up by code. A null table
                    // skips logging, but the command is still sent; a non-null table must have at
                    // least one row, because Rows[0] is read and its ControllerID cast to int.
                    WS_Topology2 ws_top = new WS_Topology2();
                    DataTable controller_InfoDataTable = ws_top.GetControllerFromControllerCode(oControllerCommand.ControllerCode);
                    if (controller_InfoDataTable != null)
                    {
                        OMNIAPage.LogUserAction(
                            "Operation",
                            commandName[1],
                            "Run",
                            "Controller",
                            (int)controller_InfoDataTable.Rows[0]["ControllerID"],
                            logActionHA);
                    }

                    commandList.Add(oControllerCommand);
                }

                // All commands go in one RequestControllerCommand call, so the result covers the
                // whole selection rather than each controller.
                if (commandList.Count > 0)
                {
                    if (wsCCClient.RequestControllerCommand(commandList.ToArray(), currentUser._strAuthenticationToken))
                    {
                        // Only the success text carries the "[done]" prefix, which sets it apart
                        // from the error texts returned on every other path.
                        return "[done]" + HttpContext.GetGlobalResourceObject("MenuResources", "CommandSendSuccess").ToString().Trim();
                    }
                    else
                    {
                        return HttpContext.GetGlobalResourceObject("MenuResources", "CommandSendError").ToString().Trim();
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Any failure from parsing, lookups, logging or the service call is logged and ends in
            // the generic error text below.
            Logger.Error(ex.Message);
        }

        return HttpContext.GetGlobalResourceObject("MenuResources", "CommandSendError").ToString().Trim();
    }

    /// <summary>
    /// Produces JavaScript source, not data: one [label, code, id] entry per row from
    /// GetUCControllers. For ExternalCode C1, TYPEDESCR Cabinet, DESCR Main and ControllerID 7, the
    /// entry is ['C1 (Cabinet) Main', 'C1', 7]. A null table gives an empty array with
    /// isSingleController false.
    /// </summary>
    public string GetControllersList(string controller, string intersections)
    {
        WS_Configuration ws_conf = new WS_Configuration();
        DataTable dt = ws_conf.GetUCControllers(controller);

        string strIsSingleController = "var isSingleController = false;";

        string controllers = " var ControllerObjectsArray = [ " ;
        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                //Code
                string externalCode = string.Empty;
                // DBNull columns become empty strings, so a missing ExternalCode still yields a
                // quoted empty code.
                if (dt.Rows[i]["ExternalCode"] != System.DBNull.Value)
                {
                    externalCode = HttpUtility.JavaScriptStringEncode(dt.Rows[i]["ExternalCode"].ToString());
                }

                //Description
                string description = string.Empty;
                if (dt.Rows[i]["DESCR"] != System.DBNull.Value)
                {
                    // DESCR only has apostrophes replaced with &apos;, so it cannot close the
                    // single-quoted label; the other text columns go through
                    // JavaScriptStringEncode.
                    description = dt.Rows[i]["DESCR"].ToString().Replace("'", "&apos;");
                }

                //Type Description
                string typedescr = string.Empty;
                if (dt.Rows[i]["TYPEDESCR"] != System.DBNull.Value)
                {
                    typedescr = HttpUtility.JavaScriptStringEncode(dt.Rows[i]["TYPEDESCR"].ToString());
                }

                //ControllerId
                string controllerId = string.Empty;
                if (dt.Rows[i]["ControllerID"] != System.DBNull.Value)
                {
                    // The id is written unquoted, so the client reads it as a number.
                    controllerId = dt.Rows[i]["ControllerID"].ToString();
                }

                controllers += "['" + externalCode;
                if (typedescr != string.Empty)
                {
                    controllers += " (" + typedescr + ")";
                }

                controllers += " " + description + "', '" + externalCode + "', " + controllerId + "]";

                // Commas go only between entries, so the array never ends with a trailing comma.
                if (i < dt.Rows.Count - 1)
                {
                    controllers += ",";
                }
            }

            // if it's a single controller command we need to write a different client script function
            // so we need to set a variable that says the command is for a single controller
            if (dt.Rows.Count == 1 && intersections == string.Empty)
            {
                // The flag is set only for exactly one row with intersections equal to the empty
                // string; a null intersections leaves it false.
                strIsSingleController = "var isSingleController = true;";
            }
        }

        controllers += " ];";
        controllers += strIsSingleController;

        return controllers;
    }

    /// <summary>
    /// Builds the header for the local server; bytes 12 to 17 stay zero. Byte 0 is the message type
    /// and bytes 1 to 4 are the loopback address. Bytes 5 and 6 are the caller's port, low byte
    /// first, and byte 7 is the total length. Bytes 8 to 11 are the request id, low byte first.
    /// </summary>
    protected byte[] BuildMsgHeader(CommandManager.Messages msg, int dataLen, int tcpPort, int reqId)
    {
        byte[] msgHeader = new byte[18];
        for (int i = 0; i < msgHeader.Length; i++)
        {
            msgHeader[i] = 0;
        }

        // For port 50000 and request id 300, bytes 5 and 6 are 80 and 195 (80 + 195*256). Byte 7
        // is 18 when dataLen is 0, and bytes 8 to 11 are 44, 1, 0, 0 (44 + 1*256). Convert.ToByte
        // throws OverflowException for any value outside 0 to 255, as with a total length above
        // 255 or a negative reqId, whose remainders are negative.
        msgHeader[0] = Convert.ToByte(msg);
        // It requires an integer value of destination IP - it is replaced by 127 0 0 1
        msgHeader[1] = (byte)0x7F;
        msgHeader[2] = 0x00;
        msgHeader[3] = 0x00;
        msgHeader[4] = 0x01;
        // The first byte of the source port
        msgHeader[5] = Convert.ToByte(tcpPort % 256);
        // The second byte of the source port << 8
        msgHeader[6] = Convert.ToByte((tcpPort >> 8) % 256);
        // the message length (18 bytes of header + the bytes of data)
        msgHeader[7] = Convert.ToByte(msgHeader.Length + dataLen);
        // The first byte of the request id
        msgHeader[8] = Convert.ToByte(reqId % 256);
        // The second byte of the request id << 8
        msgHeader[9] = Convert.ToByte((reqId >> 8) % 256);
        // The third byte of the request id << 16
        msgHeader[10] = Convert.ToByte((reqId >> 16) % 256);
        // The fourth byte of the request id << 24
        msgHeader[11] = Convert.ToByte((reqId >> 24) % 256);

        return msgHeader;
    }

    /// <summary>
    /// Opens a TCP connection to the local server on the serverTcpPort app setting. It sends a
    /// header-only message (dataLen 0) whose port field is the client's own local port, then waits
    /// up to 5 seconds for a reply of up to 20 bytes. It returns true only if nothing threw and
    /// reply byte 19 is zero; otherwise _strError gets the reason.
    /// </summary>
    protected bool SendMessage(CommandManager.Messages msgId, int reqId)
    {
        int serverTcpPort;

        // A missing setting gives port 0, since Convert.ToInt32 returns 0 for a null string.
        serverTcpPort = Convert.ToInt32(ConfigurationManager.AppSettings["serverTcpPort"]);

        TcpClient client = new TcpClient();
        client.ReceiveTimeout = 5000;
        bool bRes = true;

        // The reply buffer starts zeroed. A single Read may fill fewer than 20 bytes, and then
        // byte 19 stays 0 and is taken as no error.
        byte[] buf = new byte[20];
        try
        {
            client.Connect(IPAddress.Parse("127.0.0.1"), serverTcpPort);
            // The header needs the local port, which is only known after Connect has bound the
            // socket.
            int localPort = ((IPEndPoint)client.Client.LocalEndPoint).Port;
            byte[] msgHeader = BuildMsgHeader(msgId, 0, localPort, reqId);
            NetworkStream stream = client.GetStream();
            stream.Write(msgHeader, 0, msgHeader.Length);
            stream.Read(buf, 0, buf.Length);
            client.Close();
        }
        catch (Exception ex)
        {
            if (client.Connected)
            {
                client.Close();
            }
            // Only an exact IOException, which a Read past ReceiveTimeout raises, gets the
            // localized timeout text; socket and other errors keep their own message.
            if (ex.GetType() == typeof(System.IO.IOException))
            {
                _strError = HttpContext.GetGlobalResourceObject("WebResources", "TimeoutExpiredLabel").ToString();
            }
            else
            {
                _strError = ex.Message;
            }

            bRes = false;
        }

        // Byte 19 is read only when the exchange succeeded, so an exception's text in _strError is
        // never replaced by a code lookup.
        if (bRes && buf[19] != 0)
        {
            // The byte is cast straight to ErrorCodes. Values 2 to 5 have their own text, and any
            // other nonzero value falls to the default case.
            _strError = GetErrorMessage((CommandManager.ErrorCodes)buf[19]);
            bRes = false;
        }

        return bRes;
    }

    protected string GetErrorMessage(CommandManager.ErrorCodes errCode)
    {
        string strError = "";
        switch (errCode)
        {
            case CommandManager.ErrorCodes.DeviceNotFound:
                strError = HttpContext.GetGlobalResourceObject("TcpResources", "DeviceNotFound").ToString();
                break;
            case CommandManager.ErrorCodes.ManagerNotAvailable:
                strError = HttpContext.GetGlobalResourceObject("TcpResources", "ManagerNotAvailable").ToString();
                break;
            case CommandManager.ErrorCodes.ManagerNotFound:
                strError = HttpContext.GetGlobalResourceObject("TcpResources", "ManagerNotFound").ToString();
                break;
            case CommandManager.ErrorCodes.OcfNotAvailable:
                strError = HttpContext.GetGlobalResourceObject("TcpResources", "OcfNotAvailable").ToString();
                break;
            default:
                strError = HttpContext.GetGlobalResourceObject("TcpResources", "UnknownError").ToString();
                break;
        }
        return strError;
    }

    /// <summary>
    /// Reads the first row of the command lookup. An unknown CommandID that returns no rows makes
    /// Rows[0] throw, which SendCommand turns into its error text.
    /// </summary>
    private string[] GetCommandNameAndFunctionCode(int CommandID)
    {
        WS_Configuration ws_conf = new WS_Configuration();
        DataTable dtCommandInfo = ws_conf.GetCommandNameAndFunctionCode(CommandID);

        return new string[] { dtCommandInfo.Rows[0]["Name"].ToString(), dtCommandInfo.Rows[0]["FunctionCode"].ToString() };
    }

    /// <summary>
    /// Returns the first failing parameter's localized message, or the empty string when all pass;
    /// names not listed below are accepted unchecked. All four messages are read from MenuResources
    /// up front on each call.
    /// </summary>
    private string parametersValidation(object[][] arrayParameters, int commandId)
    {
        //Passw Validation
        string _newPassword = string.Empty;
        string _confirmPassword = string.Empty;
        string _msgErrorParam = HttpContext.GetGlobalResourceObject("MenuResources", "CommandErrorParam").ToString().Trim();
        string _msgErrorPass = HttpContext.GetGlobalResourceObject("MenuResources", "CommandErrorPassword").ToString().Trim();
        string _msgErrorRoute = HttpContext.GetGlobalResourceObject("MenuResources", "ErrorParameterRoute").ToString().Trim();
        string _msgErrorInput = HttpContext.GetGlobalResourceObject("MenuResources", "ErrorParameterInput").ToString().Trim();

        foreach (object[] param in arrayParameters)
        {
            string _paramName = param[0].ToString();
            string _paramValue = param[1].ToString();

            switch (_paramName)
            {
                case "ROUTE":
                    {
                        //from 1 to 255
                        if (String.IsNullOrEmpty(_paramValue.ToString()))
                        {
                            return _msgErrorParam;
                        }
                        int _routeValue;
                        // ROUTE must parse as an integer from 1 to 255, so "0", "256" and "abc"
                        // all give ErrorParameterRoute. An empty value gives the general
                        // CommandErrorParam text first.
                        if (!int.TryParse(_paramValue, out _routeValue) || _routeValue < 1 || _routeValue > 255)
                        {
                            return _msgErrorRoute;
                        }
                    }
                    break;
                case "INPUT":
                    {
                        //from 1 to 255
                        if (String.IsNullOrEmpty(_paramValue.ToString()))
                        {
                            return _msgErrorParam;
                        }
                        int _inputValue;
                        // INPUT follows the same 1 to 255 rule, with its own ErrorParameterInput
                        // text.
                        if (!int.TryParse(_paramValue, out _inputValue) || _inputValue < 1 || _inputValue > 255)
                        {
                            return _msgErrorInput;
                        }
                    }
                    break;
                case "PROGRAM":
                case "DETECTOR":
                case "STATUS":
                case "OLD_PASSWORD":
                    {
                        //No empty param
                        if (String.IsNullOrEmpty(_paramValue.ToString()))
                        {
                            return _msgErrorParam;
                        }
                    }
                    break;
                case "NEW_PASSWORD":
                    {
                        string _check = _paramValue.ToString();
                        if (String.IsNullOrEmpty(_check))
                        {
                            return _msgErrorParam;
                        }
                        // Both password values are kept so the match check after the loop can
                        // compare them.
                        _newPassword = _check;
                    }
                    break;
                case "CONFIRM_NEW_PASSWORD":
                    {
                        string _check = _paramValue.ToString();
                        if (String.IsNullOrEmpty(_check))
                        {
                            return _msgErrorParam;
                        }
                        _confirmPassword = _check;
                    }
                    break;
            }
        }

        //Check Passwords, when they are changed
        if (_newPassword != string.Empty && _confirmPassword != string.Empty && _newPassword != _confirmPassword)
        {
            // The mismatch check runs only when both were supplied. An empty value of either has
            // already returned above, so a NEW_PASSWORD sent without a confirmation passes.
            return _msgErrorPass;
        }

        return string.Empty;
    }
}
