/*
 * Exposes web methods that queue command requests against an asset and look up user names, each
 * through a stored procedure called via DbManager. QueueRequest flattens a request and its command
 * parameters into RequestDataModelDto rows, converts them to a DataTable, and sends that table as
 * one structured parameter. The two lookup methods read only the first row their procedure returns
 * and give null when there is none. The DTO classes define the shapes exchanged with callers and
 * handed to the database.
 */
using System;
using System.Web.Mail;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using System.Data;
using System.Linq;
using System.Data.SqlTypes;
using Tdo;
using System.ServiceModel;
using System.Security.Policy;
using WebServicesApp.Utility;

[WebService(Namespace = "http://omnia.example/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class WS_UC_Requests : WebService
{
    /// <summary>
    /// req.Command must not be null, because its Parameters are read first. A null Parameters list
    /// also fails, inside Any.
    /// </summary>
    [WebMethod(Description = "QueueRequest")]
    public bool QueueRequest(QueueRequestDto req)
    {
        var dbm = new DbManager { CommandType = CommandType.StoredProcedure };

        var reqmodels = new List<RequestDataModelDto>();

        // Builds one row per parameter. For example, a command with 3 parameters yields 3 rows
        // that repeat the same request fields and differ only in ParameterID, ParameterName and
        // ParameterValue.
        if (req.Command.Parameters.Any())
        {
            // Every row starts with RequestStatusID 7 and Visible true. RequestTime is read from
            // DateTime.Now as each row is built, so it holds local server time.
            reqmodels.AddRange(req.Command.Parameters.Select(p =>
                new RequestDataModelDto
                {
                    AssetGUID = req.AssetGUID,
                    AssetType = req.AssetType,
                    CommandID = req.Command.CommandID,
                    CommandName = req.Command.CommandName,
                    InheritedFromRequestID = req.InheritedFromRequestID,
                    RequestStatusID = 7,
                    RequestTime = DateTime.Now,
                    StartTime = req.StartTime,
                    StopTime = req.StopTime,
                    UserID = req.UserID,
                    UserNotes = req.UserNotes,
                    Visible = true,
                    ParameterID = p.ParameterID,
                    ParameterValue = p.ParameterValue,
                    ParameterName = p.ParameterName
                }));
        }
        else
        {
            // Without parameters, a single row is queued with ParameterID, ParameterName and
            // ParameterValue left null.
            reqmodels.Add(new RequestDataModelDto
            {
                AssetGUID = req.AssetGUID,
                AssetType = req.AssetType,
                CommandID = req.Command.CommandID,
                CommandName = req.Command.CommandName,
                InheritedFromRequestID = req.InheritedFromRequestID,
                RequestStatusID = 7,
                RequestTime = DateTime.Now,
                StartTime = req.StartTime,
                StopTime = req.StopTime,
                UserID = req.UserID,
                UserNotes = req.UserNotes,
                Visible = true
            });
        }

        var datatable = reqmodels.ToDataTable();
        // All rows reach the procedure at once through the single structured @requests parameter.
        dbm.AddParameter("@requests", datatable, ParameterDirection.Input, SqlDbType.Structured);

        // The method's result is whatever ExecuteNonQuery returns for the queue procedure.
        return dbm.ExecuteNonQuery("dbo.Requests_QueueRequest");
    }

    [WebMethod(Description = "GetLastOfflineRequestUser")]
    public OfflineRequestUserDto GetLastOfflineRequestUser(string assetGuid)
    {
        var dbm = new DbManager { CommandType = CommandType.StoredProcedure };

        dbm.AddParameter("@assetGuid", assetGuid);

        var r = dbm.ExecuteQuery("dbo.Requests_GetLastOfflineRequestUser");
        var first = r.AsEnumerable().FirstOrDefault();

        if (first == null)
            return null;

        return new OfflineRequestUserDto
        {
            Fullname = first.Field<string>("Fullname"),
            UserID = int.Parse(first.Field<string>("UserID"))
        };
    }

    [WebMethod(Description = "GetUserFullname")]
    public OfflineRequestUserDto GetUserFullname(int userId)
    {
        var dbm = new DbManager { CommandType = CommandType.StoredProcedure };

        dbm.AddParameter("@userId", userId);

        var r = dbm.ExecuteQuery("dbo.Requests_GetUserFullname");
        var first = r.AsEnumerable().FirstOrDefault();

        if (first == null)
            return null;

        return new OfflineRequestUserDto
        {
            Fullname = first.Field<string>("Fullname"),
            UserID = first.Field<int>("UserID")
        };
    }
}

/// <summary>
/// One flat row per request parameter, with the parameter fields left null for a request that has
/// no parameters. QueueRequest never sets RequestID.
/// </summary>
public class RequestDataModelDto
{
    public int? RequestID { get; set; }
    public int? InheritedFromRequestID { get; set; }
    public int UserID { get; set; }
    public Guid AssetGUID { get; set; }
    public DateTime RequestTime { get; set; }
    public int? CommandID { get; set; }
    public string CommandName { get; set; }
    public int RequestStatusID { get; set; }
    public string AssetType { get; set; }
    public string UserNotes { get; set; }
    public DateTime StartTime { get; set; }
    public DateTime? StopTime { get; set; }
    public bool Visible { get; set; }

    public int? ParameterID { get; set; }
    public string ParameterName { get; set; }
    public string ParameterValue { get; set; }
}

public class RequestCommandDto
{
    public int? CommandID { get; set; }
    public string CommandName { get; set; }
    /// <summary>
    /// Defaults to an empty list, so a command sent without parameters goes down QueueRequest's
    /// single-row path.
    /// </summary>
    public List<CommandParameterDto> Parameters { get; set; } = new List<CommandParameterDto>();
}

public class CommandParameterDto
{
    public int? ParameterID { get; set; }
    public string ParameterName { get; set; }
    public string ParameterValue { get; set; }
}

public class QueueRequestDto
{
    public int? InheritedFromRequestID { get; set; }
    public int UserID { get; set; }
    public Guid AssetGUID { get; set; }
    public string AssetType { get; set; }
    public string UserNotes { get; set; }
    public DateTime StartTime { get; set; }
    public DateTime? StopTime { get; set; }
    public RequestCommandDto Command { get; set; }
}

/// <summary>
/// Both lookup methods return this type.
/// </summary>
public class OfflineRequestUserDto
{
    public int UserID { get; set; }
    public string Fullname { get; set; }
}
