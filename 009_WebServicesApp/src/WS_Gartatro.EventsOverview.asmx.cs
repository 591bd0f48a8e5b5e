/*
 * Serves traffic events to web clients as DataTables, either from a traffic event manager web
 * client or straight from the event tables in SQL Server. The two client-backed methods share one
 * process-wide client instance: whichever call finds it uninitialized builds it from the
 * "TrafficEventManager" system parameters, and later calls reuse it. Client results are filtered
 * in memory and projected into flat DTOs whose timestamps are converted to local time before
 * ToDataTable turns them into rows. The remaining methods run inline SQL through DbManager, and
 * the assignee update rewrites an event's current instance as a new row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using WebServicesApp.Utility;
using WebServicesApp.Utility.Security;
using System.Web.UI;
using TrafficEventManagerClient.Dto;
using Braroro.Elvovia.TrafficEventManagerClient;

public partial class WS_Gartatro : System.Web.Services.WebService
{
    /// <summary>
    /// Builds the live event table: it fetches active events from the client, keeps those matching
    /// the filter mode from GetTypeFilterEvents, and maps them to MapEventDto rows; a mode string
    /// matching none of the cases leaves the list empty, so an empty table comes back.
    /// </summary>
    DataTable GetEvents(string language)
    {
        string typeFilterEvents;
        typeFilterEvents = GetTypeFilterEvents();

        var WS_Configuration = new WS_Configuration();
        // Instance is shared across requests, so initialization only happens on the first call
        // that finds IsInitialized false; later calls skip reading configuration.
        var client = TrafficEventManagerWebClient.Instance;
        if (!client.IsInitialized)
        {
            // Each setting is looked up with First, so a missing ParamName row throws
            // InvalidOperationException and the request fails before any event is fetched.
            var config = WS_Configuration.GetSystemParametersBySection("TrafficEventManager").AsEnumerable();
            var crypter = new Crypter();
            // Password and ClientSecretId are stored encrypted and decrypted here; the two flags
            // are true only when the stored value is exactly "1", so "true" or "yes" count as
            // false.
            var oauthConfig = new OAuthConfig(
                config.First(x => x.Field<string>("ParamName").Equals("Username")).Field<string>("ParamValue"),
                crypter.Decrypt(config.First(x => x.Field<string>("ParamName").Equals("Password")).Field<string>("ParamValue")),
                config.First(x => x.Field<string>("ParamName").Equals("AccessTokenUrl")).Field<string>("ParamValue"),
                config.First(x => x.Field<string>("ParamName").Equals("ClientId")).Field<string>("ParamValue"),
                crypter.Decrypt(config.First(x => x.Field<string>("ParamName").Equals("ClientSecretId")).Field<string>("ParamValue")),
                config.First(x => x.Field<string>("ParamName").Equals("IsAuthEnabled")).Field<string>("ParamValue").Equals("1"),
                config.First(x => x.Field<string>("ParamName").Equals("BypassCertificateValidation")).Field<string>("ParamValue").Equals("1")
            );
            // Endpoints is passed empty, leaving endpoint paths to whatever the client falls back
            // to when a route is absent.
            var trafficEventManagerConfig = new TrafficEventManagerClientConfig()
            {
                BaseUri = config.First(x => x.Field<string>("ParamName").Equals("BaseUri")).Field<string>("ParamValue"),
                Endpoints = new Dictionary<string, string>()
                {
                }
            };
            // GetInstance replaces the local reference so the query below uses the freshly
            // configured client rather than the uninitialized one read above.
            client = TrafficEventManagerWebClient.GetInstance(new OAuthTrafficEventManager(oauthConfig), trafficEventManagerConfig);
        }

        // The language is upper-cased for this query, while GetEventsOverview passes it to the
        // client unchanged.
        var events = client.GetEventInstances(new EvtQuery()
        {
            OnlyActive = true,
            Language = language.ToUpperInvariant()
        });

        var evts = new List<EventDto>();

        switch (typeFilterEvents)
        {
            case "onGoingEvents":
                {
                    // Keeps events that have started and either have no stop time or stop now or
                    // later; for example at 10:00 an event running 09:00 to 11:00 or 09:00 with no
                    // stop is kept, one starting at 10:30 is not.
                    evts = events.Value.Events.Where(e => e.StartTime <= DateTime.Now && (e.StopTime >= DateTime.Now || e.StopTime == null)).ToList();
                    break;
                }
            case "eventsScheduledWithin":
                {
                    // Events are kept when they start at or before this moment, which includes
                    // events already under way as well as those starting inside the interval.
                    var plannedInterval = GetPlannedInterval();
                    evts = events.Value.Events.Where(e => e.StartTime <= plannedInterval).ToList();
                    break;
                }
            case "eventsScheduledFromTo":
                {
                    var dateFrom = GetEventsScheduledFrom();
                    var dateTo = GetEventsScheduledTo();

                    // Overlap test between the event and the from/to window: with a 10:00 to 12:00
                    // window, an event 11:30 to 13:00 or 09:00 with no stop is kept, while 08:00
                    // to 09:00 fails the stop check and 12:30 onward fails the start check.
                    evts = events.Value.Events.Where(e => e.StartTime <= dateTo && (e.StopTime == null || e.StopTime >= dateFrom)).ToList();

                    break;
                }
        }
       
        // Nullable times stay null and are otherwise converted to local time; a missing assignee
        // becomes 0, and both planned and scheduled are filled from the same Scheduled flag.
        return evts.Select(x => new MapEventDto
        {
            vmsEventId = x.VmsEventId,
            assigneeId = x.AssigneeUserId ?? 0,
            Assignee = x.AssigneeRealname,
            eventCode = x.EventCode,
            eventInstanceId = x.EventInstanceId,
            eventSubtypeId = x.SubTypeId,
            eventTitle = x.EventTitle,
            eventTypeId = x.TypeId,
            inputTime = x.InputTime.ToLocalTime(),
            itype = x.IconName,
            expired = x.Expired,
            planned = x.Scheduled,
            scheduled = x.Scheduled,
            @readonly = x.Readonly,
            road_name = x.StreetName,
            severity = x.Severity,
            source = x.Source,
            srs = x.Srs,
            startTime = x.StartTime != null ? (DateTime?)((DateTime)x.StartTime).ToLocalTime() : null,
            status = x.Status,
            stopTime = x.StopTime != null ? (DateTime?)((DateTime)x.StopTime).ToLocalTime() : null,
            subtypeDescr = x.SubTypeDescription,
            typeDescr = x.TypeDescription,
            updateTime = x.UpdateTime.ToLocalTime(),
            userName = x.CreatorRealname,
            valid = x.Valid,
            reliability = x.Reliability,
            validFrom = x.ValidFrom != null ? (DateTime?)((DateTime)x.ValidFrom).ToLocalTime() : null,
            validTo = x.ValidTo != null ? (DateTime?)((DateTime)x.ValidTo).ToLocalTime() : null,
            x = x.X,
            y = x.Y
        }).ToDataTable();
    }

    [WebMethod(Description = "TrafficScenarios - Get Events")]
    public DataTable GetEvents(string mapDate, string language)
    {
        // A non-blank mapDate switches to the historical lookup; null, empty or whitespace means
        // the current live events.
        if (!String.IsNullOrWhiteSpace(mapDate))
        {
            return GetHistoricalEvents(mapDate, language);
        }

        return  GetEvents(language);
    }

    /// <summary>
    /// Returns the event overview from the client, optionally adding merged events and dropping
    /// events by validity; a failed client call returns null instead of an empty table, so callers
    /// must handle both.
    /// </summary>
    [WebMethod(Description = "Get Events Overview")]
    public DataTable GetEventsOverview(
        string language, 
        bool merge,
        bool hideValidEvent,
        bool hideInvalidEvent,
        string geometry)
    {
        var WS_Configuration = new WS_Configuration();
        var client = TrafficEventManagerWebClient.Instance;
        if (!client.IsInitialized)
        {
            var config = WS_Configuration.GetSystemParametersBySection("TrafficEventManager").AsEnumerable();
            var crypter = new Crypter();
            var oauthConfig = new OAuthConfig(
                config.First(x => x.Field<string>("ParamName").Equals("Username")).Field<string>("ParamValue"),
                crypter.Decrypt(config.First(x => x.Field<string>("ParamName").Equals("Password")).Field<string>("ParamValue")),
                config.First(x => x.Field<string>("ParamName").Equals("AccessTokenUrl")).Field<string>("ParamValue"),
                config.First(x => x.Field<string>("ParamName").Equals("ClientId")).Field<string>("ParamValue"),
                crypter.Decrypt(config.First(x => x.Field<string>("ParamName").Equals("ClientSecretId")).Field<string>("ParamValue")),
                config.First(x => x.Field<string>("ParamName").Equals("IsAuthEnabled")).Field<string>("ParamValue").Equals("1"),
                config.First(x => x.Field<string>("ParamName").Equals("BypassCertificateValidation")).Field<string>("ParamValue").Equals("1")
            );
            var trafficEventManagerConfig = new TrafficEventManagerClientConfig()
            {
                BaseUri = config.First(x => x.Field<string>("ParamName").Equals("BaseUri")).Field<string>("ParamValue"),
                Endpoints = new Dictionary<string, string>()
                {
                }
            };
            client = TrafficEventManagerWebClient.GetInstance(new OAuthTrafficEventManager(oauthConfig), trafficEventManagerConfig);
        }

        // The first query asks only for active, not merged events inside the given geometry; the
        // RequestId carries the first eight characters of a new Guid so each request gets its own
        // tag.
        var receivedEvents = client.GetEventInstances(new EvtQuery()
        {
            OnlyActive = true,
            OnlyNotMerged = true,
            Language = language,
            Geometry = geometry,
            RequestId = $"WS_Gartatro_GetEventsOverview_{Guid.NewGuid().ToString().Substring(0, 8)}"
        });
        if (!receivedEvents.Success)
        {
            return null;
        }

        var evts = receivedEvents.Value.Events.ToList();

        // Merged events are appended only when merge is false; this second query includes inactive
        // events and applies no geometry, so merged events outside the area are still listed.
        if (!merge)
        {
            var mergedEvents = client.GetEventInstances(new EvtQuery()
            {
                OnlyActive = false,
                OnlyMerged = true,
                Language = language,
                RequestId = $"WS_Gartatro_GetEventsOverview_{Guid.NewGuid().ToString().Substring(0, 8)}"
            });
            if (!mergedEvents.Success)
            {
                return null;
            }
            evts.AddRange(mergedEvents.Value.Events);
        }

        // Valid is compared with 1: hideValidEvent drops rows where Valid is 1, hideInvalidEvent
        // keeps only those, and setting both leaves nothing, so an empty table comes back.
        if (hideValidEvent)
        {
            evts = evts.Where(e => e.Valid != 1).ToList();
        }

        if (hideInvalidEvent)
        {
            evts = evts.Where(e => e.Valid == 1).ToList();
        }

        // Severity comes from ClassSeverity and IconName from IconNameSmall, unlike the
        // MapEventDto projection, which uses Severity and IconName.
        return evts.Select(x => new EventOverviewDto
        {
            Assignee = x.AssigneeRealname,
            eventThirdPartyAgency = x.EventThirdPartyAgencyName,
            Code = x.EventCode,
            EndDate = x.StopTime != null ? (DateTime?)((DateTime)x.StopTime).ToLocalTime() : null,
            eventInstanceId = x.EventInstanceId,
            roadType = x.RoadType,
            Expired = x.Expired,
            eventSubtypeId = x.SubTypeId,
            eventTitle = x.EventTitle,
            eventTypeId = x.TypeId,
            IconName = x.IconNameSmall,
            InsertDate = x.InputTime.ToLocalTime(),
            mergedInto = x.MergedInto,
            notes = x.Notes,
            Planned = x.Scheduled,
            Severity = x.ClassSeverity,
            Source = x.Source,
            StartDate = x.StartTime != null ? (DateTime?)((DateTime)x.StartTime).ToLocalTime() : null,
            StreetName = x.StreetName,
            EventArea = x.EventArea,
            SubType = x.SubTypeDescription,
            Type = x.TypeDescription,
            UpdateDate = x.UpdateTime.ToLocalTime(),
            UserName = x.CreatorRealname,
            valid = x.Valid,
            x = x.X,
            y = x.Y,
        }).ToDataTable();
    }

    [WebMethod(Description = "TrafficScenarios - Get Events Overview")]
    public DataTable GetEventsOverviewNotMerged(string language)
    {

        // Language is sent as an upper-cased VarChar parameter of length 5 and compared with
        // S_EVTDD_TRANSLATIONS.languageCode.
        var script = new DbManager(m_strConnString) { CommandType = CommandType.Text };
        script.AddParameter("@LANG", language.ToUpperInvariant(), SqlDbType.VarChar, 5);
        const string omniaUsersTableName = "OmniaUsers";

        // The join below reads @OmniaUsers, a T-SQL table variable, so the text GetOmniaUsersTable
        // prepends must declare and fill it in the same batch. Each event shows its not-valid
        // instance when one exists, otherwise its current one. Only rows not archived, with status
        // 'A' and not merged come back. StreetName aggregates the arc road names of the instance,
        // Planned is 1 when the start is more than a minute ahead, and types without a translation
        // get a null Type or SubType.
        var query = GetOmniaUsersTable(omniaUsersTableName) + @"
            SELECT 
                 (SELECT STRING_AGG(nn.Road_name, ', ') 
                    FROM D_EVT_EVENTINSTANCE eii left outer join D_EVT_ARCS  DEA On DEA.eventInstanceId =eii.eventInstanceId
		          left outer join S_TOPONOM_AUX_ARC_NAMES nn On nn.id_arc = DEA.arcId where eii.eventInstanceId =EVI.eventInstanceId
		              ) 	 as StreetName,
                'imagepath:./UI/images/types/gartatro/events/small_' + TM.iconName + '.gif' AS IconName,               
                TR1.translation as Type,
                TR2.translation as SubType,
                case when (DATEDIFF(minute,getdate(),EVI.startTime) > 1) then 1 else 0 end as Planned,
                case when (DATEDIFF(minute,EVI.stopTime, getdate()) > 1) AND (DATEDIFF(minute,EV.inputTime, EVI.startTime) > 1) then 1 else 0 end as ExpiredEvent,
                Source,
                case when (U.RealName is null) then '' else U.RealName end as UserName,
                EV.inputTime as InsertDate,
                EVI.StartTime as StartDate, 
                EVI.StopTime as EndDate,
                EVI.UpdateTime as UpdateDate,
                EVI.Severity,
				EVI.valid,
                EV.eventCode as Code,
				EVI.notes,
                EVI.x, 
                EVI.y,
                EVI.eventInstanceId,
                EVI.eventTypeId,
                EVI.eventSubtypeId,
                EV.mergedInto,
				EVI.eventTitle,
				ETA.Description AS eventThirdPartyAgency
                from D_EVT_EVENT EV
                join D_EVT_EVENTINSTANCE EVI 
                    on (EVI.eventInstanceId = (
                        case 
                            when not EV.notValidEventInstanceId is null then EV.notValidEventInstanceId
                            else EV.eventInstanceId 
                        end))
                join S_EVTDD_TYPEMAPPING TM on (EVI.eventTypeId = TM.eventTypeId and EVI.eventSubtypeId = TM.eventSubtypeId)
                join S_EVTDD_TYPES TYP on (TYP.eventTypeId = EVI.eventTypeId)
                join D_EVT_EVENT DDE on (DDE.eventCode = EV.eventCode)

                join S_EVTDD_SUBTYPES STYP on (STYP.eventSubtypeId = EVI.eventSubtypeId)
                left join S_EVTDD_TRANSLATIONS TR1 on (TR1.nameId = TYP.nameId and TR1.languageCode=@LANG)
				left join S_EVTDD_TRANSLATIONS TR2 on (TR2.nameId = STYP.nameId and TR2.languageCode=@LANG)
                left join @" + omniaUsersTableName + @" U on (EVI.creatorUserId = U.UserId)
				left join EventThirdPartyAgencies ETA on (ETA.id = EVI.eventThirdPartyAgencyId)
            where EV.archived = 0 and EVI.archived = 0 and EVI.status = 'A' and EV.mergedInto is null
        ";

        return script.ExecuteQuery(query);
    }

    /// <summary>
    /// Returns the notes of the instance shown for an event code, choosing notValidEventInstanceId
    /// over eventInstanceId as the overview query does.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetSpecificEventNotes(string eventCode)
    {

        var script = new DbManager(m_strConnString);
        script.CommandType = CommandType.Text;
        // A null eventCode is sent as an empty string, so the query simply matches no event code
        // instead of failing on a null parameter.
        script.AddParameter("@EVENTCODE", eventCode ?? string.Empty, SqlDbType.VarChar, 90);
        string query = @"
			SELECT 
                EVI.notes
            from D_EVT_EVENT EV
                join D_EVT_EVENTINSTANCE EVI 
                    ON (EVI.eventInstanceId = (
                        case 
                            when not EV.notValidEventInstanceId is null then EV.notValidEventInstanceId
                            else EV.eventInstanceId 
                        end))
			WHERE EV.eventCode = @EVENTCODE
		";

        return script.ExecuteQuery(query);
    }

    /// <summary>
    /// Moves camera bookmarks from two event codes onto EventCode, matching bookmarks by their
    /// eventcode column.
    /// </summary>
    [WebMethod(Description = "MergeBookmarks")]
    public void MergeBookmarks(string eventCodeMergeItems, string EventCode)
    {
        //Using only first two as of now
        var script = new DbManager();
        script.CommandType = CommandType.Text;
        // Only items 0 and 1 of the comma list are used; a list with one item throws
        // IndexOutOfRangeException before any SQL runs, and items after the second are ignored.
        var splitItems = eventCodeMergeItems.Split(',');
        script.AddParameter("@EVENTCODE", EventCode, SqlDbType.VarChar, 90);
        script.AddParameter("@FirstInstance", splitItems[0], SqlDbType.VarChar, 200);
        script.AddParameter("@SecondInstance", splitItems[1], SqlDbType.VarChar, 200);
        var query = @"
			UPDATE camerabookmarks
           SET EventCode = @EventCode
              WHERE eventcode IN(@FirstInstance , @SecondInstance)";

        script.ExecuteNonQuery(query);
    }

    /// <summary>
    /// Reassigns an event by copying one of its instances into a new row that carries the new
    /// assignee, then pointing the event at the newest instance.
    /// </summary>
    [WebMethod(Description = "Update Assignee for selected row in Event Overview")]
    public void UpdateAssigneeEventOverview(int eventInstanceId, string eventCode, int eventAssigneeId)
    {
        var script = new DbManager(m_strConnString) { CommandType = CommandType.Text };
        script.AddParameter("@eventInstanceId", eventInstanceId, SqlDbType.Int, 10);
        script.AddParameter("@EVENTCODE", eventCode, SqlDbType.VarChar, 90);
        script.AddParameter("@ASSIGNEEUSERID", eventAssigneeId, SqlDbType.VarChar, 10);
        // Order matters: every instance of the event code is archived first, then the copy is
        // inserted with archived set to 0 and updateTime set to now, so only the new row stays
        // active. The final UPDATE picks the highest eventInstanceId for the code, which is the
        // row just inserted when ids increase. If eventInstanceId matches no row, nothing is
        // inserted and the event's instances end up all archived.
        var query = @"
        Update D_EVT_EVENTINSTANCE SET archived = 1 WHERE eventCode = @EVENTCODE
           insert into D_EVT_EVENTINSTANCE (
      [eventCode]
      ,[situationId]
      ,[status]
      ,[archived]
      ,[valid]
      ,[creatorUserId]
      ,[validatorUserId]
      ,[validFrom]
      ,[validTo]
      ,[updateTime]
      ,[startTime]
      ,[stopTime]
      ,[visible]
      ,[simulated]
      ,[predicted]
      ,[priority]
      ,[severity]
      ,[source]
      ,[supplierCode]
      ,[eventTypeId]
      ,[eventSubtypeId]
      ,[notes]
      ,[roadName]
      ,[roadCode]
      ,[placeName]
      ,[secondPlaceName]
      ,[streetName]
      ,[directionName]
      ,[bearing]
      ,[locationType]
      ,[x]
      ,[y]
      ,[srs]
      ,[arcId]
      ,[tmcCid]
      ,[tmcTabCd]
      ,[tmcRoadLcd]
      ,[tmcDirection]
      ,[tmcPriPointLcd]
      ,[tmcPriDistance]
      ,[tmcSecPointLcd]
      ,[tmcSecDistance]
      ,[mpkGeocode]
      ,[mpkCountryCode]
      ,[mpkPlace]
      ,[mpkPostCode]
      ,[mpkRegion]
      ,[mpkStreetName]
      ,[mpkHouseNumber]
      ,[datex2Status]
      ,[onBothDir]
      ,[id_evtModel]
      ,[details]
      ,[published]
      ,[eventTitle]
      ,[eventThirdPartyAgencyId]
      ,[assigneeUserId])
  select [eventCode]
      ,[situationId]
      ,[status]
      ,0
      ,[valid]
      ,[creatorUserId]
      ,[validatorUserId]
      ,[validFrom]
      ,[validTo]
      ,GETDATE()
      ,[startTime]
      ,[stopTime]
      ,[visible]
      ,[simulated]
      ,[predicted]
      ,[priority]
      ,[severity]
      ,[source]
      ,[supplierCode]
      ,[eventTypeId]
      ,[eventSubtypeId]
      ,[notes]
      ,[roadName]
      ,[roadCode]
      ,[placeName]
      ,[secondPlaceName]
      ,[streetName]
      ,[directionName]
      ,[bearing]
      ,[locationType]
      ,[x]
      ,[y]
      ,[srs]
      ,[arcId]
      ,[tmcCid]
      ,[tmcTabCd]
      ,[tmcRoadLcd]
      ,[tmcDirection]
      ,[tmcPriPointLcd]
      ,[tmcPriDistance]
      ,[tmcSecPointLcd]
      ,[tmcSecDistance]
      ,[mpkGeocode]
      ,[mpkCountryCode]
      ,[mpkPlace]
      ,[mpkPostCode]
      ,[mpkRegion]
      ,[mpkStreetName]
      ,[mpkHouseNumber]
      ,[datex2Status]
      ,[onBothDir]
      ,[id_evtModel]
      ,[details]
      ,[published]
      ,[eventTitle]
      ,[eventThirdPartyAgencyId]
      ,@ASSIGNEEUSERID from D_EVT_EVENTINSTANCE WHERE eventInstanceId = @eventInstanceId

	  UPDATE D_EVT_EVENT SET eventInstanceId = (SELECT TOP(1) EVI.eventInstanceId FROM D_EVT_EVENTINSTANCE EVI WHERE eventCode = @EVENTCODE order by EVI.eventInstanceId DESC) WHERE eventCode = @EVENTCODE
        ";

        // All three statements go in one batch through ExecuteNonQuery, so nothing is returned to
        // the caller.
        script.ExecuteNonQuery(query);
    }
}
