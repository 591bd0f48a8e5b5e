/*
 * Serves a notification-template editor over ASMX. The lookup methods query tables such as
 * situations, sub-situations, notification types, priorities, icons, audio, actions, alarm
 * sources, users and groups through DbManager, and return each as a JSON array of positional
 * object[] entries. Several of these arrays begin with a placeholder entry whose id is -1.
 * GetTemplateList and GetSelectedTemplate return DTOs; the second builds one template from its
 * main row plus its parameter, action, recipient and escalation rows. AddNewTemplate and
 * EditTemplate call CheckTemplate first and write only when it reports no clashing fields: adding
 * goes through one stored procedure with table-valued lists, while editing rewrites the child rows
 * statement by statement and updates the template row last. Deleting a template only sets
 * isDeleted, which the template reads filter on.
 */
using Newtonsoft.Json;
using OmniaUtils;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Web;
using System.Web.Services;
using TrafficEventManagerClient;
using WebServicesApp.Classes;

namespace WebServicesApp
{
    /// <summary>
    /// Each public method marked WebMethod is callable by clients. Methods that return string hand
    /// back JSON text produced by Json.NET inside the service response, so clients decode it a
    /// second time.
    /// </summary>
    [WebService(Namespace = "http://omnia.example/")]
    public class WS_NotificationTemplateConfigurator : System.Web.Services.WebService
    {

        /// <summary>
        /// Read once, when the class is first used. If the OmniaDb entry is absent, reading
        /// ConnectionString on the null entry fails type initialization, and the whole service
        /// becomes unusable.
        /// </summary>
        private static string m_omniaConnString = System.Configuration.ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString;

        #region Public methods

        /// <summary>
        /// Return all notifications templates available
        /// </summary>
        [WebMethod(Description = "Return the list of templates")]
        public NotificationTemplateConfiguratorDTO GetTemplateList()
        {
            // Builds one list item per non-deleted template row. Because of the inner joins, a
            // template whose situation, sub-situation or notification type has no matching row is
            // left out entirely. A missing priority row only leaves priority unset, because that
            // join is a LEFT JOIN.
            DbManager dbManager = new DbManager();
            dbManager.CommandType = System.Data.CommandType.Text;

            List<NotificationTemplateConfiguratorList> NotificationTemplateConfiguratorList = new List<NotificationTemplateConfiguratorList>();

            string query = @"
                SELECT t.Id as TemplateId,
                t.Name,
                t.SituationTypeId,
                s.Name as SituationName,
                s.Description as SituationDescription,
                t.SubSituationTypeId,
                sub.Name as SubSituationName,
                sub.Description as SubSituationDescription,
                nt.Id as NotificationTypeId, 
                nt.Type as NotificationType,
                np.Description as Priority
                FROM NM_Templates as t (nolock) 
                INNER JOIN NM_SituationTypes as s (nolock) 
                    on t.SituationTypeId = s.Id 
                INNER JOIN NM_SubSituationTypes as sub (nolock)
                    on t.SubSituationTypeId = sub.Id 
                INNER JOIN NM_NotificationType as nt (nolock)
                    on t.Type = nt.Id
                LEFT JOIN NM_NotificationPriorities as np (nolock)
                    on t.Priority = np.Id
                WHERE t.isDeleted <> 1";

            DataTable allNotifications = dbManager.ExecuteQuery(query);

            // With a null or empty result the method falls through to a DTO left at its defaults,
            // not to one holding Count 0 and an empty list.
            if (allNotifications != null && allNotifications.Rows.Count > 0)
            {
                foreach (DataRow row in allNotifications.Rows)
                {
                    var notification = new NotificationTemplateConfiguratorList();
                    // Convert.ToInt32 throws InvalidCastException on DBNull, so these id columns
                    // must hold values. SituationTypeId and SubSituationTypeId are inner-join
                    // keys, so a NULL in either would already have excluded the row.
                    notification.templateId = Convert.ToInt32(row["TemplateId"]);

                    // Text columns are copied only when present. A NULL therefore leaves the DTO
                    // field at its default instead of turning it into an empty string.
                    if(row["Name"] != DBNull.Value)
                    {
                        notification.templateName = row["Name"].ToString();
                    }

                    notification.situationTypeId = Convert.ToInt32(row["SituationTypeId"]);

                    if (row["SituationName"] != DBNull.Value)
                    {
                        notification.situation = row["SituationName"].ToString();
                    }

                    notification.subSituationTypeId = Convert.ToInt32(row["SubSituationTypeId"]);


                    // The list shows the sub-situation's Description column, not its Name;
                    // GetSelectedTemplate uses SubSituationName instead.
                    if (row["SubSituationDescription"] != DBNull.Value)
                    {
                        notification.subSituation = row["SubSituationDescription"].ToString();
                    }

                    if (row["NotificationType"] != DBNull.Value)
                    {
                        notification.notificationType = row["NotificationType"].ToString();
                    }

                    // This is the priority's Description text from the LEFT JOIN. It stays unset
                    // both when t.Priority is NULL and when no priority row matches.
                    if (row["Priority"] != DBNull.Value)
                    {
                        notification.priority = row["Priority"].ToString();
                    }

                    NotificationTemplateConfiguratorList.Add(notification);
                }

                // Every row produces exactly one item, so Count always equals list length here.
                return new NotificationTemplateConfiguratorDTO()
                {
                    Count = allNotifications.Rows.Count,
                    list = NotificationTemplateConfiguratorList
                };
            }

            return new NotificationTemplateConfiguratorDTO();
        }

        /// <summary>
        /// Return all situation types
        /// </summary>
        [WebMethod(Description = "Return the list of situations")]
        public string GetSituationTypes()
        {
            // Example response: [[-1,""],[3,"SomeSituation"]]. A placeholder pair comes first,
            // then one [id, Name] pair per NM_SituationTypes row, in the order the query returns
            // them.
            DbManager dbManager = new DbManager();
            dbManager.CommandType = System.Data.CommandType.Text;

            DataTable situationsList = dbManager.ExecuteQuery("select * from NM_SituationTypes");

            List<object[]> situationTypes = new List<object[]>();
            // The -1 entry is added before the query result is checked, so even a null or empty
            // table yields [[-1,""]].
            object[] firstRow = new object[2];
            firstRow[0] = -1;
            firstRow[1] = "";
            situationTypes.Add(firstRow);

            if (situationsList != null && situationsList.Rows.Count > 0)
                foreach (DataRow dr in situationsList.Rows)
                {
                    object[] curRow = new object[2];
                    int tmp = 0;
                    // If Id does not parse as an int, for example because it is NULL, slot 0 stays
                    // null and serializes as JSON null. The name is still sent.
                    if (int.TryParse(dr["Id"].ToString(), out tmp))
                    {
                        curRow[0] = tmp;
                    }
                    curRow[1] = dr["Name"].ToString();
                    situationTypes.Add(curRow);
                }

            return JsonConvert.SerializeObject(situationTypes);
        }

        /// <summary>
        /// Return all subSituation types
        /// </summary>
        [WebMethod(Description = "Return the list of subSituations")]
        public string GetSubSituationTypes()
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = System.Data.CommandType.Text;

            // Entries are triples [situationTypeId, id, description], with the parent situation id
            // first. There is no placeholder, so an empty table serializes as [].
            DataTable subsituationsList = dbManager.ExecuteQuery("select * from NM_SubSituationTypes");

            List<object[]> subSituationTypes = new List<object[]>();

            if (subsituationsList != null && subsituationsList.Rows.Count > 0)
                foreach (DataRow dr in subsituationsList.Rows)
                {
                    object[] curRow = new object[3];

                    int tmpId = 0;
                    int tmpIdSituaton = 0;

                    // Each id slot is filled independently. An unparsable SituationTypeId or Id
                    // leaves only that one slot null.
                    if (int.TryParse(dr["SituationTypeId"].ToString(), out tmpIdSituaton))
                    {
                        curRow[0] = tmpIdSituaton;
                    }

                    if (int.TryParse(dr["Id"].ToString(), out tmpId))
                    {
                        curRow[1] = tmpId;

                    }
                    curRow[2] = dr["Description"].ToString();
                    subSituationTypes.Add(curRow);
                }

            return JsonConvert.SerializeObject(subSituationTypes);
        }



        /// <summary>
        /// Return all notification types:
        /// </summary>
        [WebMethod(Description = "Return the list of notification types")]
        public string GetNotificationTypes()
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = System.Data.CommandType.Text;

            DataTable notificationTypesList = dbManager.ExecuteQuery("select * from NM_NotificationType");

            List<object[]> notificationTypes = new List<object[]>();
            // Uses the same placeholder convention as GetSituationTypes: [-1, ""] first, then one
            // [id, Type] pair per row.
            object[] firstRow = new object[2];
            firstRow[0] = -1;
            firstRow[1] = "";
            notificationTypes.Add(firstRow);

            if (notificationTypesList != null && notificationTypesList.Rows.Count > 0)
                foreach (DataRow dr in notificationTypesList.Rows)
                {
                    object[] curRow = new object[2];
                    int tmpId = 0;
                    if (int.TryParse(dr["Id"].ToString(), out tmpId))
                    {
                        curRow[0] = tmpId;
                    }
                    curRow[1] = dr["Type"].ToString();
                    notificationTypes.Add(curRow);
                }

            return JsonConvert.SerializeObject(notificationTypes);
        }


        /// <summary>
        /// Return all acknowledge types:
        /// </summary>
        [WebMethod(Description = "Return the list of acknowledge types")]
        public string GetAcknowledgeTypes()
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = System.Data.CommandType.Text;

            DataTable acknowledgeTypesList = dbManager.ExecuteQuery("select * from NM_AcknowledgeTypes");

            // No placeholder is added here, unlike the situation and notification type lists, so
            // an empty table gives []. Pairs are [id, Description].
            List<object[]> acknowledgeTypes = new List<object[]>();

            if (acknowledgeTypesList != null && acknowledgeTypesList.Rows.Count > 0)
                foreach (DataRow dr in acknowledgeTypesList.Rows)
                {
                    object[] curRow = new object[2];
                    int tmpId = 0;
                    if (int.TryParse(dr["Id"].ToString(), out tmpId))
                        curRow[0] = tmpId;

                    curRow[1] = dr["Description"].ToString();
                    acknowledgeTypes.Add(curRow);
                }

            return JsonConvert.SerializeObject(acknowledgeTypes);
        }


        /// <summary>
        /// Return all icons
        /// </summary>
        [WebMethod(Description = "Return the list of icons")]
        public string GetIcons(NotificationManagerScope scope)
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = System.Data.CommandType.Text;

            // The scope enum is written into the SQL text as its integer value, so only icons
            // stored with that scope are listed. StoreFile always stores icons with
            // NotificationManagerScope.TEMPLATE.
            DataTable iconsList = dbManager.ExecuteQuery("select * from NM_Icons where scope = " + Convert.ToInt32(scope).ToString());

            List<object[]> icons = new List<object[]>();
            // The first entry is always a triple [-1, "Upload New Icon", image]. Its slot 2 is an
            // inline PNG data URI held in code, not a database value.
            object[] firstRow = new object[3];
            firstRow[0] = -1;
            firstRow[1] = "Upload New Icon";
            firstRow[2] = "data:image/png;base64,iVBORw0KGgoAAAANSUhEUgAAAMgAAADICAYAAACtWK6eAAAABHNCSVQICAgIfAhkiAAAAAlwSFlzAAALEwAACxMBAJqcGAAACc1JREFUeJzt3WuMXGUdx/Hv9qb1AoJStTUBxGKjKEUSwES0LVKiiQYV7xpTooE0XjDR8EbfeEmU+oKo0aAY1EhMJBKtMRpSm0WIik0UE0EsFyMgRKF4SaUW2q4vnp1w9plz/nNmd3aeuXw/ycnOec7t2Zn5zXnOHSRJkiRJkqRRN1O6An04HXg3sBZYSap75++KrKsOaxpvpuZ1/jcaNlPzup9h1TIahjV1VKarG1bXvxLYA1wCHOv1Zmu8fBWYsxtItx9Y1d/br1F2FuW/VJPWGZKWVvQepbhLS1dgAm0E7sSQ9DQOAVlbugITypC0MA4B0fIxJD2M+xuT742Zy/42vY7+Rq/b9FfLj7X4WzdtXt7UH5VvAE6jt05IXgYcaTG+Rsy11H+JnixZqTFwBW64L5lNLHXY3KphQFRlSDIGRDlDUmFAVMeQzDMgamJIMCCKTX1IDIh6meqQGBC1MbUhMSBqaypDYkDUj6kLiQFRv6YqJAZEizE1ITEgWqypCIkB0VJMfEgMiJZqokNiQDQIExsSA6JBmciQGBAN0sSFxIBo0CYqJAZEy2FiQmJAtFwmIiQGRMtp7ENiQLTcxjokBkTDMLYhMSAalo3AvtKV6JcB0TBtnu/GhgGZXEdLV6DB+aUr0A8DMrluKV2BBitLV6AfBmRy3Q78tnQlxt3Y7VVQX84FvgRcDDx9yMveMOTlTS0ffzCemh6zcEXJSvXLJpYUMCBSwIBIAQMiBQyIFDAgUsCASAEDIgUMiBQwIFLAgEgBAyIFDIgUMCBSwIBIAQMiBQyIFDAgUsCASAEDIgUMiBQwIFLAgEiBcQjIXOkKaKCOla5AP8YhIPc0lP93qLVQv440lHs71AFbQwpDfoe+z5WslHr6Dt2fWdOPnZZoI3AHcBj4F4ZjXFwFPEL6zH7M8O8PLEmSJNV5P3AfzbfLt5vO7l7gPUy5N1D+g7Ab7e4iCip9HORDhZev0ffBkgsvHZATCy9fo++kkgsvHRBppBkQKWBApIABkQIGRAoYEClgQKSAAZECBkQKrCpdgRFxO/AD4FHgMuDsltP9BbiedLR3B+nqx+X0BOlKvYdJJ3me2mP83cA189O9BdjZY/xHgetI/8cHgOcspbJaulnKnwx3K7C6UqfjgP0tpjsErK9Mt7NhvK8Ap5Cuijyjj+7lwFuBv1bm9fbK8l5Muu67qX431rzfu3r8T+dVxt1MusFC6c9ntub/mBqzlP8APlpTr20tpvtlNs36hvGevYj3perSyrxWZsNuCup3Ht1eEYx/b8349wfjT0VA3AZZuPbo2EtqykQOZ/2HGsZbarPruMrr/OTOXzRM83fgtpryP5K+9HV+XVN2NK7a5HMbBNY2lH8c2A68sGH4TNb/ZMv5Hw9c2K5qnA5cWek/B/hppb/uSw1p7TZXUz5H2tb6RM2wukBN/TaIAWn2T+By0t042mgKSO5U4IZF1Qi2sDAg++aXm68F9wbz2EN9QH6V9b8UA2ITq4fdwPdbjvvEclZk3pas/xDwh5rx8qbXKZXXt9Bd18dr5rOtz7pNJAPSLW86fQT4R4vp5lj+NvtZLNwmge5f/geAuyv9m0i7hDsep7tpto/uOyFuXWQdJ4oB6fZq0m7WjgPAh1tOu9xrkZXAa7Ky/MueN6+2073Ns6fHPGboXltNJQPSbQ1wLQvfmxuAH7aYtu12yFJsyfrzNUgekItIu3yfVSnLA5LP4wwKX+o6KtxIr3cu6fjI1ZWynaQv53OD6dqsQe4iHY/oZQXwZuCzWfmWrP9+4G/Ahvn+6vbHGuB1pI34rcBP5sv3Af8m7VGD7jWI2x8jYpbyB6I+ldVpy3z5QRZu3AK8tzJd/isM8FDN/F/U9s1o8PtsfkfoPvh4w/ywP2flWyvTfTkb9qP58v01y+wMG4VutvmtWX42sZo9E/hGVnY9T/0K1xl0E2slcEJNWb4d0mki5XuvqveUatoOyZtXK0hrHWETq5cLSSftVY+qXw6c3zB+mybWiaRzrHpZBVwCnFwzbAvws0p/p4mUB2R75fUm0trswWzcvHn1Kjz+MTJmKb8Kb2pidboDwLpsnB3UN7HurJl/3sTaPIA650e915B231ZPRVlH98mGO7LpHqR7e+iTA6ifTawpciLd7ffrWPgL3jGMg4WQfuWre6WeAL4FPFYpu5DuYzp5M+tG0nNXqtxArzAg7bwTeFNWdnXNeMPYzQup+ZVvh1yV9W+n2+tZGJpdLHxmYN18p5oBae/rLDyKXXfUfFhrEOje3ftA1l93QuRJpCZe0zTnsHDNNPUMSHsbgC/2GGdYaxCIj3S/kuazkKMziW1eZdyL1Z/LSCcv5hdLdbRZgxym/uKkJidT/zmdTfq1P1gz7IJgftvpbo512LzKGJD+zADfBM4E/lczvG4Nkp8E+CfgJX0scz1pl+ymrLyzvfDzmmnODOb3WuB5pOvPc2fUlE01m1jd11I8o8f4pwOfbxhWdxpKU1OnrYeA7zUMe2NN2fHAxcH8VjcMv4CnTlfRiJil/H72fSzcs/PtFtMcIx3Eq9pIWoPk497M0g68raP++Moc8B+6j7N8oUX9b2PhD8Mq0nUipT+LkTsOku8nH7ZZRuO0hr2kK/XOBd7RcpqjpD1bd5G+pDuA5zeMexC4h/rr3yMzwGnA04JxHgC+RmoyXQC8q+W89wHfJYX9faTT/EfRzRQ89d6AaNQVDYjbIFLAgEgBAyIFDIgUMCBSwIBIAQMiBQyIFDAgUqB0QA4UXr5G3yMlF146IPltdaTcNSUXnj+xaNjuJd1o+Uy6Hw6j6XY36Z7Iu0tXRJIkSVNpHemRBPeQ7iX7trLVUQszpDvi/450Udkuel/OrEVYTXo8WH4pZpv726qculuYtn3eo/pwEfXXKt9aslLq6WHqP7d+7uhSXOnjIG003RVkqc/d0PJ6QUP5WH1u4xAQqRgDIgUMiBQwIFLAgEgBAyIFDIgUMCBSwIBIAQMiBQyIFDAgUsCASAEDIgUMiBQwIFLAgEgBAyIFDIgUMCBSwIBIAQMiBQyIFDAgUsCASAEDIgUMiBQwIFLAgEgBAyIFDIgUMCBSwIBIAQMiBQyIFDAgUsCASAEDIgUMiBQwIFLAgEgBAyIFDIgUMCBSwIBIAQMiBQyIFDAgUsCASAEDIgUMiBQwIFLAgEgBAyIFDIgUWFW6AktwAvCZ+dczi+wWO63L7D3dRBjngBwHfLp0JTTZbGJJAQOiYTtaugL9GIeA3Fe6AhqYw8AdpSvRj3EIyC3ATaUroYG4EnisdCX6MS57HNYCHwO2Aasr5XM9/i51nNLTj0Md20z/OLAb+A2SJEmSJEmSBuz/VRQ5DizgqzYAAAAASUVORK5CYII=";
            icons.Add(firstRow);

            if (iconsList != null && iconsList.Rows.Count > 0)
                foreach (DataRow dr in iconsList.Rows)
                {
                    object[] curRow = new object[3];
                    int tmp = 0;
                    if (int.TryParse(dr["Id"].ToString(), out tmp))
                    {
                        curRow[0] = tmp;
                    }
                    curRow[1] = dr["Name"].ToString();
                    // Data is copied as stored, so every entry carries the whole icon payload.
                    // Response size grows with both the number and the size of icons in the scope.
                    curRow[2] = dr["Data"].ToString();
                    icons.Add(curRow);
                }
            return JsonConvert.SerializeObject(icons);
        }

        /// <summary>
        /// Save the icon in database
        /// </summary>
        [WebMethod(Description = "Store the icons in Database")]
        public string StoreFile(NewNotificationTemplateDTO data)
        { 
            // Deduplicates by content: an icon is inserted only if no NM_Icons row has exactly the
            // same Data. Either way the response is the JSON-serialized id of a row holding that
            // data. SaveIcon, by contrast, checks by name and scope.
            DbManager conn = new DbManager();
            conn.CommandType = System.Data.CommandType.Text;

            // Base64 text contains '+', which URL form decoding turns into a space. Restoring '+'
            // before the comparison and the insert lets an identical image match the row that
            // already exists.
            string img = data.iconData.Replace(" ", "+");
            // The new Id is computed inside the statement as MAX(Id)+1. Existing ids 1 to 7 give
            // 8, and an empty table gives isnull(NULL,0)+1 = 1. The OUTPUT clause returns that id
            // as a one-row result, so both branches answer with a single Id column.
            string sql = @"IF NOT EXISTS (SELECT 1 FROM NM_Icons WHERE Data = @Data)
                        BEGIN 
                            DECLARE @NewId INT 
                            SET @NewId = (isnull((SELECT MAX(Id) FROM NM_Icons), 0) + 1)
                            INSERT INTO NM_Icons (Id, Name, Description, Data, Scope, isDeleted) OUTPUT Inserted.ID VALUES (@NewId, @Name, @Description, @Data, @Scope, 0)
                        END  
                        ELSE  
                        BEGIN  
	                        SELECT Id FROM NM_Icons WHERE Data = @Data
                        END";

            conn.AddParameter("Name", data.iconName);
            conn.AddParameter("Description", data.iconDescription);
            conn.AddParameter("Data", img);
            // Icons stored through this method always get the TEMPLATE scope, whatever the request
            // holds. GetIcons must be called with that scope to list them.
            conn.AddParameter("Scope", (int)NotificationManagerScope.TEMPLATE);


            conn.CommandType = System.Data.CommandType.Text;
            DataTable table = conn.ExecuteQuery(sql);
            // Takes the first column of the first row, which is the Id from either branch. If
            // several rows share the same Data, the first one returned is used.
            var newObj = table.Rows[0].ItemArray.First();
            return JsonConvert.SerializeObject(newObj);

        }


        /// <summary>
        /// Load the icon selected, from DB
        /// </summary>
        [WebMethod(Description = "Load selected icon from Database")]
        public string LoadImage(int id)
        {
            // Returns the Data column of the icon with this id as a JSON string. An id with no row
            // makes Rows[0] throw IndexOutOfRangeException instead of returning null.
            DbManager conn = new DbManager();
            conn.CommandType = System.Data.CommandType.Text;
            conn.AddParameter("Id", id);
            DataTable table = conn.ExecuteQuery("select Data from NM_Icons WHERE Id = @Id");
            var newObj = table.Rows[0].ItemArray.First();
            return JsonConvert.SerializeObject(newObj);
        }

        /// <summary>
        /// Load the audio selected from DB
        /// </summary>
        [WebMethod(Description = "Load selected audio from Database")]
        public string LoadAudio(int id)
        {
            DbManager conn = new DbManager();
            conn.CommandType = System.Data.CommandType.Text;
            conn.AddParameter("Id", id);
            // Data is converted to varchar(max) in SQL, so the single column arrives as text and
            // Json.NET emits a JSON string. As with LoadImage, an unknown id makes Rows[0] throw.
            DataTable table = conn.ExecuteQuery("select Convert(varchar(max), Data) from NM_Audio WHERE Id = @Id");
            var newObj = table.Rows[0].ItemArray.First();
            return JsonConvert.SerializeObject(newObj);
        }

        /// <summary>
        /// Get the audio
        /// </summary>
        [WebMethod(Description = "Return the list of audio")]
        public string GetAudio()
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = System.Data.CommandType.Text;

            DataTable audielist = dbManager.ExecuteQuery("select * from NM_Audio");

            List<object[]> icons = new List<object[]>();
            // The placeholder here is [-1, "New"]. Only Id and Name are copied into the entries
            // even though select * also reads Data; the sound itself is returned by LoadAudio for
            // a given id.
            object[] firstRow = new object[2];
            firstRow[0] = -1;
            firstRow[1] = "New";
            icons.Add(firstRow);

            if (audielist != null && audielist.Rows.Count > 0)
                foreach (DataRow dr in audielist.Rows)
                {
                    object[] curRow = new object[2];
                    int tmp = 0;
                    if (int.TryParse(dr["Id"].ToString(), out tmp))
                    {
                        curRow[0] = tmp;
                    }
                    curRow[1] = dr["Name"].ToString();
                    icons.Add(curRow);
                }
            return JsonConvert.SerializeObject(icons);
        }


        /// <summary>
        /// Return all priorities
        /// </summary>
        [WebMethod(Description = "Return the list of priorities")]
        public string GetNotificationPriorities()
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = System.Data.CommandType.Text;

            DataTable notificationPriorities = dbManager.ExecuteQuery("select * from NM_NotificationPriorities");

            // Pairs are [id, Description], with no placeholder. These ids are what the add and
            // edit methods store as the template Priority, and GetTemplateList resolves them back
            // to the Description through its join.
            List<object[]> notificationTypes = new List<object[]>();

            if (notificationPriorities != null && notificationPriorities.Rows.Count > 0)
                foreach (DataRow dr in notificationPriorities.Rows)
                {
                    object[] curRow = new object[2];
                    int tmpId = 0;
                    if (int.TryParse(dr["Id"].ToString(), out tmpId))
                    {
                        curRow[0] = tmpId;
                    }
                    curRow[1] = dr["Description"].ToString();

                    notificationTypes.Add(curRow);
                }

            return JsonConvert.SerializeObject(notificationTypes);
        }

        /// <summary>
        /// Return all actions
        /// </summary>
        [WebMethod(Description = "Return the list of actions")]
        public string GetActionsTemplate()
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = System.Data.CommandType.Text;

            // Builds six-slot entries [id, icon column 2, icon column 3, Name, Description, Url],
            // preceded by a placeholder with id -1 and empty strings. Every action triggers one
            // more query for its icon, so database round trips grow with the number of actions.
            DataTable iconsList = dbManager.ExecuteQuery("select * from NM_RegistryActions");
            List<object[]> icons = new List<object[]>();
            object[] firstRow = new object[6];
            firstRow[0] = -1;
            firstRow[1] = "";
            firstRow[2] = "";
            firstRow[3] = "";
            firstRow[4] = "";
            firstRow[5] = "";
            icons.Add(firstRow);

            if (iconsList != null && iconsList.Rows.Count > 0)
                foreach (DataRow dr in iconsList.Rows)
                {
                    object[] curRow = new object[6];
                    int tmpId = 0;
                    int tmpIdIcon = 0;
                    if (int.TryParse(dr["Id"].ToString(), out tmpId))
                    {
                        curRow[0] = tmpId;
                    }
                    // A NULL or non-numeric IconId skips the icon lookup entirely. Slots 1 and 2
                    // then stay null, rather than holding the strings used when the icon id
                    // matches no row.
                    if (int.TryParse(dr["IconId"].ToString(), out tmpIdIcon))
                    {
                        // The same dbManager runs this query while the loop walks the DataTable
                        // returned earlier. That table is already held in memory, so the new query
                        // does not disturb the iteration.
                        DataTable getIcons = dbManager.ExecuteQuery("select * from NM_Icons where id =" + tmpIdIcon.ToString());
                        if (getIcons.Rows.Count > 0)
                        {
                            DataRowCollection dr2 = getIcons.Rows;
                            // Icon fields are read by position, ItemArray[2] and ItemArray[3],
                            // from a select *. Which columns these are therefore depends on the
                            // column order of NM_Icons, and reordering that table changes what
                            // clients receive.
                            curRow[1] = dr2[0].ItemArray[2].ToString();
                            curRow[2] = dr2[0].ItemArray[3].ToString();
                        }
                        else
                        {
                            // When the icon id matches no row, slot 1 becomes the empty string and
                            // slot 2 a single space.
                            curRow[1] = "";
                            curRow[2] = " ";
                        }
                    }
                    // Name, Description and Url are filled for every action, whatever happened in
                    // the icon lookup.
                    curRow[3] = dr["Name"].ToString();
                    curRow[4] = dr["Description"].ToString();
                    curRow[5] = dr["Url"].ToString();
                    icons.Add(curRow);
                }
            return JsonConvert.SerializeObject(icons);
        }



        /// <summary>
        /// Retrieve the list of parameter types
        /// </summary>
        [WebMethod(Description = "Return the list of parameter Types")]
        public string GetParameterTypes()
        {
            List<object[]> types = new List<object[]>();
            DataTable AllTypes = new DataTable();
            // Passes the GartatroDb connection string explicitly, unlike the other lookups, which
            // use DbManager's parameterless constructor. The object initializer sets CommandType
            // before ExecuteQuery runs.
            AllTypes = new DbManager(ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString)
            {
                CommandType = System.Data.CommandType.Text
            }.ExecuteQuery("SELECT eventTypeId, description FROM S_EVTDD_TYPES");
            if (AllTypes != null && AllTypes.Rows.Count > 0)
            {
                foreach (DataRow dr in AllTypes.Rows)
                {
                    object[] curRow = new object[2];
                    // eventTypeId is passed through as the raw column value, not parsed. Its JSON
                    // type follows the database column type, and a NULL becomes JSON null.
                    curRow[0] = dr["eventTypeId"];
                    curRow[1] = dr["description"].ToString();
                    types.Add(curRow);
                }
            }

            return JsonConvert.SerializeObject(types);
        }

        /// <summary>
        /// Retrieve the list of parameter alarms
        /// </summary>
        [WebMethod(Description = "Return the list of parameter Alarms")]
        public string getParameterAlarms()
        {
            // Merges alarms from four tables into one list of [source, id, description, code]
            // entries. Slot 0 tags the source: 1 is ControllerErrors, 2 VariableMessageSignAlarms,
            // 3 TunnelAlarms and 4 EnvironmentSensorAlarms.
            List<object[]> alarms = new List<object[]>();
            DataTable AllAlarms = new DataTable();


            DbManager dbManager = new DbManager();
            dbManager.CommandType = System.Data.CommandType.Text;

            // Controller errors are collapsed per (Description, ControllerErrorCode) pair, keeping
            // the smallest ControllerErrorID as the id, and rows with an empty description are
            // dropped. For example, ids 5 and 9 that both have description X and code E1 yield one
            // entry with id 5.
            AllAlarms = dbManager.ExecuteQuery("SELECT min(ControllerErrorID) as Id, " +
                                                    "Description," +
                                                    "ControllerErrorCode as Type" +
                                                    " FROM ControllerErrors WHERE Description <> '' GROUP BY Description, ControllerErrorCode");

            if (AllAlarms != null && AllAlarms.Rows.Count > 0)
            {
                foreach (DataRow dr in AllAlarms.Rows)
                {
                    object[] curRow = new object[4];
                    curRow[0] = 1;
                    curRow[1] = dr["Id"];
                    curRow[2] = dr["Description"].ToString();
                    curRow[3] = dr["Type"].ToString();
                    alarms.Add(curRow);
                }
            }

            // The three later sources are read row by row without grouping, so a repeated
            // description appears as separate entries. The same DbManager and the same DataTable
            // variable are reused for each query.
            AllAlarms = dbManager.ExecuteQuery("SELECT VariableMessageSignAlarmID as Id, " +
                                                            "AlarmDescription as Description," +
                                                            "AlarmCode as Type" +
                                                        " FROM VariableMessageSignAlarms");
            if (AllAlarms != null && AllAlarms.Rows.Count > 0)
            {
                foreach (DataRow dr in AllAlarms.Rows)
                {
                    object[] curRow = new object[4];
                    curRow[0] = 2;
                    curRow[1] = dr["Id"];
                    curRow[2] = dr["Description"].ToString();
                    curRow[3] = dr["Type"].ToString();
                    alarms.Add(curRow);
                }
            }

            AllAlarms = dbManager.ExecuteQuery("SELECT TunnelAlarmID as Id, " +
                                                            "AlarmDescription as Description," +
                                                            "AlarmCode as Type" +
                                                        " FROM TunnelAlarms");
            if (AllAlarms != null && AllAlarms.Rows.Count > 0)
            {
                foreach (DataRow dr in AllAlarms.Rows)
                {
                    object[] curRow = new object[4];
                    curRow[0] = 3;
                    curRow[1] = dr["Id"];
                    curRow[2] = dr["Description"].ToString();
                    curRow[3] = dr["Type"].ToString();
                    alarms.Add(curRow);
                }
            }

            AllAlarms = dbManager.ExecuteQuery("SELECT [EnvironmentSensorAlarmID] as Id, " +
                                                            "AlarmDescription as Description," +
                                                            "AlarmCode as Type" +
                                                        " FROM [EnvironmentSensorAlarms]");
            if (AllAlarms != null && AllAlarms.Rows.Count > 0)
            {
                foreach (DataRow dr in AllAlarms.Rows)
                {
                    object[] curRow = new object[4];
                    curRow[0] = 4;
                    curRow[1] = dr["Id"];
                    curRow[2] = dr["Description"].ToString();
                    curRow[3] = dr["Type"].ToString();
                    alarms.Add(curRow);
                }
            }
            // Entries come out grouped by source in the order 1, 2, 3, 4. Within each group they
            // keep the order in which the query returned them.
            return JsonConvert.SerializeObject(alarms);
        }

        /// <summary>
        /// Retrieve the list of parameter subtypes
        /// </summary>
        [WebMethod(Description = "Return the list of parameter Subtypes")]
        public string GetParameterSubtypes()
        {
            List<object[]> subtypes = new List<object[]>();
            DataTable AllSubtypes = new DataTable();
            // Lists every type/subtype mapping as [eventTypeId, eventSubtypeId, subtype
            // description]. The inner joins drop mappings whose type or subtype row is missing;
            // the join on S_EVTDD_TYPES adds no output columns and acts only as that filter.
            AllSubtypes = new DbManager(ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString)
            {
                CommandType = System.Data.CommandType.Text
            }.ExecuteQuery("SELECT STM.eventTypeId as eventTypeId,\r\n                                                STM.eventSubtypeId as eventSubtypeId,\r\n\t                                            SS.description as subtypeDescription\r\n                                        FROM [S_EVTDD_TYPEMAPPING] as STM\r\n                                        inner join [S_EVTDD_TYPES] as S on STM.eventTypeId = S.eventTypeId\r\n                                        inner join [S_EVTDD_SUBTYPES] as SS on STM.eventSubtypeId = SS.eventSubtypeId");
            if (AllSubtypes != null && AllSubtypes.Rows.Count > 0)
            {
                foreach (DataRow dr in AllSubtypes.Rows)
                {
                    object[] curRow = new object[3];
                    curRow[0] = dr["eventTypeId"];
                    curRow[1] = dr["eventSubtypeId"];
                    curRow[2] = dr["subtypeDescription"].ToString();
                    subtypes.Add(curRow);
                }
            }
            return JsonConvert.SerializeObject(subtypes);
        }

        /// <summary>
        /// Retrieve the list of parameter sources
        /// </summary>
        [WebMethod(Description = "Return the list of parameter Source")]
        public string getParameterSource()
        {
            // Builds tagged entries in slot 0. Tag 2 marks template parameter values, shaped [2,
            // id, description]. Tag 3 marks alarm devices, shaped [3, id, description, type].
            // Entries in one array therefore have different lengths, and no tag 1 entries are
            // produced here.
            List<object[]> sources = new List<object[]>();
            DataTable AllSources = new DataTable();

            DbManager dbManager = new DbManager();
            dbManager.CommandType = System.Data.CommandType.Text;


            AllSources = dbManager.ExecuteQuery("SELECT Id, Description\r\n                                FROM NM_TemplateParametersValue");
            if (AllSources != null && AllSources.Rows.Count > 0)
            {
                foreach (DataRow dr in AllSources.Rows)
                {
                    object[] curRow = new object[3];
                    curRow[0] = 2;
                    curRow[1] = dr["Id"];
                    curRow[2] = dr["Description"].ToString();
                    sources.Add(curRow);
                }
            }

            // The device query reuses the same DbManager and DataTable variable. Entries from the
            // first query are already in the sources list when it runs.
            AllSources = dbManager.ExecuteQuery("SELECT Id, Description,Type\r\n                            FROM NM_ParametersAlarmDevice");
            if (AllSources != null && AllSources.Rows.Count > 0)
            {
                foreach (DataRow dr in AllSources.Rows)
                {
                    object[] curRow = new object[4];
                    curRow[0] = 3;
                    curRow[1] = dr["Id"];
                    curRow[2] = dr["Description"].ToString();
                    curRow[3] = dr["Type"].ToString();
                    sources.Add(curRow);
                }
            }
            return JsonConvert.SerializeObject(sources);
        }

        /// <summary>
        /// Retrieve the list of parameter severity
        /// </summary>
        [WebMethod(Description = "Return the list of severity")]
        public string getParameterSeverity()
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = System.Data.CommandType.Text;

            // Pairs are [id, Description], where the id is the raw column value. There is no
            // placeholder, so an empty table gives [].
            DataTable severity = dbManager.ExecuteQuery("SELECT ErrorSeverityID AS Id, Description FROM ErrorSeverity");
            List<object[]> severities = new List<object[]>();
            if (severity != null && severity.Rows.Count > 0)
            {
                foreach (DataRow dr in severity.Rows)
                {
                    object[] curRow = new object[2];
                    curRow[0] = dr["Id"];
                    curRow[1] = dr["Description"].ToString();
                    severities.Add(curRow);
                }
            }
            return JsonConvert.SerializeObject(severities);
        }

        /// <summary>
        /// Returns every row of Users as [UserID, UserName, FirstName, LastName, e-mail], with no
        /// placeholder and no filtering. A UserID that does not parse leaves slot 0 null.
        /// </summary>
        [WebMethod(Description = "Return the list of recipientTypeUsers")]
        public string GetRecipientTypeUsers()
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = System.Data.CommandType.Text;

            DataTable usersList = dbManager.ExecuteQuery(@"SELECT 
                                        UserID,
                                        UserName,
                                        FirstName,
                                        LastName,
                                        EMail
                                    FROM Users");

            List<object[]> usersRes = new List<object[]>();


            if (usersList != null && usersList.Rows.Count > 0)
                foreach (DataRow dr in usersList.Rows)
                {
                    object[] curRow = new object[5];
                    int tmp = 0;
                    if (int.TryParse(dr["UserID"].ToString(), out tmp))
                    {
                        curRow[0] = tmp;
                    }
                    curRow[1] = dr["UserName"].ToString();
                    curRow[2] = dr["FirstName"].ToString();
                    curRow[3] = dr["LastName"].ToString();
                    // The column is selected as EMail but read as "Email". DataRow lookup by name
                    // falls back to a case-insensitive match when no exact match exists, so the
                    // value is still found.
                    curRow[4] = dr["Email"].ToString();
                    usersRes.Add(curRow);
                }

            return JsonConvert.SerializeObject(usersRes);
        }

        /// <summary>
        /// Returns every group as [GroupID, Name, Description, ParentGroupID], with no placeholder
        /// or filtering.
        /// </summary>
        [WebMethod(Description = "Return the list of recipientTypeGroups")]
        public string GetRecipientTypeGroups()
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = System.Data.CommandType.Text;

            DataTable groupsList = dbManager.ExecuteQuery(@"SELECT 
                                            GroupID, 
                                            Name, 
                                            Description, 
                                            ParentGroupID 
                                        FROM Groups");

            List<object[]> groupsRes = new List<object[]>();


            if (groupsList != null && groupsList.Rows.Count > 0)
                foreach (DataRow dr in groupsList.Rows)
                {
                    object[] curRow = new object[4];
                    int tmp = 0;
                    int tmp1 = 0;
                    if (int.TryParse(dr["GroupID"].ToString(), out tmp))
                    {
                        curRow[0] = tmp;
                    }
                    curRow[1] = dr["Name"].ToString();
                    curRow[2] = dr["Description"].ToString();
                    // A NULL ParentGroupID fails TryParse, so slot 3 stays null and serializes as
                    // JSON null for a group without a parent.
                    if (int.TryParse(dr["ParentGroupID"].ToString(), out tmp1))
                    {
                        curRow[3] = tmp1;
                    }
                    groupsRes.Add(curRow);
                }

            return JsonConvert.SerializeObject(groupsRes);
        }

        /// <summary>
        /// Add a template
        /// </summary>
        [WebMethod(Description = "Add new templates")]
        public ReturnValue AddNewTemplate(NewNotificationTemplateDTO data)
        {
            // Result starts as false and becomes true only on an "OK" reply from the stored
            // procedure. Every other path reports failure, and on some of them Error is left
            // unset.
            ReturnValue result = new ReturnValue() { Result = false };
            // CheckTemplate runs with ADD, so no template id is excluded. Any field it reports
            // blocks the insert, and those fields are listed in the error message instead.
            List<string> duplicate = CheckTemplate(data, NotificationManagerOperation.ADD);


            if (duplicate.Count == 0)
            {
                DbManager conn = new DbManager();
                // The whole template is sent as parameters of one call to the NM_AddTemplate
                // procedure. The template row, actions, recipients, escalations and parameters are
                // written by that procedure, not by separate statements here.
                conn.CommandType = CommandType.StoredProcedure;

                // Actions are sent only for notification type 1. For other types data.actions is
                // never read; for type 1 it must not be null, because Count is read.
                if (data.notificationTypeId == 1 && data.actions.Count > 0)
                {
                    DataTable actionsListDt = new DataTable();

                    // The columns are added without a type, so they are string columns and the ids
                    // travel as text. SQL Server maps table-valued parameter columns by position,
                    // so this Id, IconId order must match the table type the procedure declares.
                    actionsListDt.Columns.Add("Id");
                    actionsListDt.Columns.Add("IconId");

                    data.actions.ForEach(action =>
                    {
                        DataRow row = actionsListDt.NewRow();
                        row[0] = action.id;
                        row[1] = action.iconId;
                        actionsListDt.Rows.Add(row);
                    });

                    SqlParameter actionsListParam = new SqlParameter("@actionList", SqlDbType.Structured);
                    actionsListParam.Value = actionsListDt;
                    conn.AddParameter(actionsListParam, ParameterDirection.Input);
                }

                // Recipients are sent for every notification type, so data.recipientList must not
                // be null for any type. An empty list omits @recipientList entirely, which SQL
                // Server treats as an empty table.
                if (data.recipientList.Count > 0)
                {
                    DataTable recipientListDt = new DataTable();
                    recipientListDt.Columns.Add("TypeId");
                    recipientListDt.Columns.Add("RecipientId");

                    data.recipientList.ForEach(recipient =>
                    {
                        DataRow row = recipientListDt.NewRow();
                        row[0] = recipient.typeId;
                        row[1] = recipient.recipientId;
                        recipientListDt.Rows.Add(row);
                    });

                    SqlParameter recipientListParam = new SqlParameter("@recipientList", SqlDbType.Structured);
                    recipientListParam.Value = recipientListDt;
                    conn.AddParameter(recipientListParam, ParameterDirection.Input);
                }

                // Escalation recipients use the same TypeId, RecipientId layout. Like actions,
                // they are sent only for notification type 1 and only when the list is non-empty.
                if (data.notificationTypeId == 1 && data.escalationReminderList.Count > 0)
                {
                    DataTable escalationListDt = new DataTable();

                    escalationListDt.Columns.Add("TypeId");
                    escalationListDt.Columns.Add("RecipientId");

                    data.escalationReminderList.ForEach(recipient =>
                    {
                        DataRow row = escalationListDt.NewRow();
                        row[0] = recipient.typeId;
                        row[1] = recipient.recipientId;                       
                        escalationListDt.Rows.Add(row);
                    });

                    SqlParameter recipientListParam = new SqlParameter("@escalationList", SqlDbType.Structured);
                    recipientListParam.Value = escalationListDt;
                    conn.AddParameter(recipientListParam, ParameterDirection.Input);
                }

                // Names are passed without "@" and must match the procedure's parameter names.
                // None of these scalar values is checked for null; only the nullable settings
                // below are.
                conn.AddParameter("situationTypeId", data.situationTypeId);
                conn.AddParameter("name", data.templateName);   
                conn.AddParameter("subSituationTypeId", data.subSituationTypeId);
                conn.AddParameter("type", data.notificationTypeId);
                conn.AddParameter("body", data.body);
                conn.AddParameter("isDeleted", 0);
                // CreationDate and LastUpdate both take the web server's local clock, not the
                // database server's time.
                conn.AddParameter("CreationDate", DateTime.Now);
                conn.AddParameter("LastUpdate", DateTime.Now);
                conn.AddParameter("CreatedBy", data.createdBy);
                conn.AddParameter("isUserArea", data.isUserArea);
                conn.AddParameter("Advance", data.advance);
                conn.AddParameter("Delay", data.delay);

                // Absent nullable settings are sent as DBNull, so the columns are stored as NULL.
                // escalationHeader, by contrast, falls back to the empty string, so this method
                // never passes it as NULL.
                if (data.acknowledgementRule != null)
                {
                    conn.AddParameter("acknowledgementRule", data.acknowledgementRule);
                }
                else
                {
                    conn.AddParameter("acknowledgementRule", DBNull.Value);
                }

                if(!String.IsNullOrEmpty(data.escalationHeader))
                {
                    conn.AddParameter("escalationHeader", data.escalationHeader);
                }
                else
                {
                    conn.AddParameter("escalationHeader", "");
                }

                if (data.remindersNumber != null)
                {
                    conn.AddParameter("remindersNumber", data.remindersNumber);
                }
                else
                {
                    conn.AddParameter("remindersNumber", DBNull.Value);
                }

                if (data.reminderFrequency != null)
                {
                    conn.AddParameter("reminderFrequency", data.reminderFrequency);
                }
                else
                {
                    conn.AddParameter("reminderFrequency", DBNull.Value);
                }

                if (data.escalationPriority != null)
                {
                    conn.AddParameter("escalationPriority", data.escalationPriority);
                }
                else
                {
                    conn.AddParameter("escalationPriority", DBNull.Value);
                }

                // Template parameters go as a four-column table (label, key, value, parameter id),
                // and only for type 1. For other types data.parameters is not read.
                if (data.notificationTypeId == 1 && data.parameters.Count > 0)
                {
                    DataTable paramListDt = new DataTable();

                    paramListDt.Columns.Add("ParameterLabel");
                    paramListDt.Columns.Add("ParameterKey");
                    paramListDt.Columns.Add("ParameterValue");
                    paramListDt.Columns.Add("ParameterId");

                    data.parameters.ForEach(parameters =>
                    {
                        DataRow row = paramListDt.NewRow();
                        row[0] = parameters.parameterLabel;
                        row[1] = parameters.parameterKey;
                        row[2] = parameters.parameterValue;
                        row[3] = parameters.parameterId;
                        paramListDt.Rows.Add(row);
                    });

                    SqlParameter paramListParam = new SqlParameter("@parameterList", SqlDbType.Structured);
                    paramListParam.Value = paramListDt;
                    conn.AddParameter(paramListParam, ParameterDirection.Input);
                }

                // Type 1 templates take their title, footer, icon, audio, balloon duration and
                // priority from the request. AudioId falls back to 0 when the request has none.
                if(data.notificationTypeId == 1)
                {
                    if (data.audioId != null)
                    {
                        conn.AddParameter("AudioId", data.audioId);
                    }
                    else
                    {
                        conn.AddParameter("AudioId", 0);
                    }
                    conn.AddParameter("title", data.title);
                    conn.AddParameter("footer", data.footer);
                    conn.AddParameter("iconId", data.iconId);
                    conn.AddParameter("balloonDuration", data.duration);
                    conn.AddParameter("priority", data.priority);
                }
                else
                {
                    // Other types reuse the title parameter for data.subject, and zero or nullify
                    // the fields that only type 1 uses. GetSelectedTemplate reads that stored
                    // value back into title, not subject.
                    conn.AddParameter("title", data.subject);
                    conn.AddParameter("iconId", 0);
                    conn.AddParameter("audioId", 0);
                    conn.AddParameter("balloonDuration", 0);
                    conn.AddParameter("footer", DBNull.Value);
                    conn.AddParameter("priority", DBNull.Value);
                }
                
                // Because CommandType.StoredProcedure is set, the string passed here is the
                // procedure's name, not SQL text.
                DataTable retTable = conn.ExecuteQuery("NM_AddTemplate");

                // Only a single-row reply is interpreted. A null or multi-row result leaves Result
                // false and Error unset.
                if (retTable != null && retTable.Rows.Count == 1)
                {
                    // Field<string> requires RetMessage to be a string column, or it throws
                    // InvalidCastException. Exactly "OK" means success; any other text, including
                    // null, becomes the error returned to the caller.
                    string retParam = retTable.Rows[0].Field<string>("RetMessage");
                    if (retParam == "OK")
                    {
                        result.Result = true;
                    }
                    else
                    {
                        result.Error = retParam;
                    }
                }
            }
            else
            {
                // For example, a duplicate list of ["Name"] produces "...Duplicated parameters:
                // Name", and ["Name","Type"] produces "...Name, Type".
                result.Error = string.Format("A template with these configurations already exists. Duplicated parameters: {0}", string.Join(", ", duplicate));
            }

            return result;
        }


        /// <summary>
        /// Returns the template record with selected id
        /// </summary>
        [WebMethod(Description = "Return the record of select template")]
        public NewNotificationTemplateDTO GetSelectedTemplate(string templateId)
        {
            // Builds one template from five queries on the same DbManager: the main row, then its
            // parameters, actions, recipients and escalation recipients. The child queries run
            // even when the main row is missing. A deleted or unknown id therefore yields a DTO
            // with default scalar fields whose lists may still be filled.
            DbManager dbManager = new DbManager();
            dbManager.CommandType = System.Data.CommandType.Text;

            // A null templateId is replaced by the empty string, so the parameter is never null.
            dbManager.AddParameter("templateId", templateId ?? string.Empty);
            DataTable notifications = dbManager.ExecuteQuery(@"
                SELECT t.Id as TemplateId,
                t.Name,
                t.SituationTypeId,
                s.Name as SituationName,
                s.Description as SituationDescription,
                t.SubSituationTypeId,
                sub.Name as SubSituationName,
                sub.Description as SubSituationDescription,
                nt.Id as NotificationTypeId, 
                nt.Type as NotificationType,
                t.Title, 
                t.Priority,
                t.Body,
                t.Footer,
                t.IconId,
                ni.Name as IconName,
                t.AudioId,
                t.BalloonDuration,
                t.AcknowledgementRule,
                t.RemindersNumber,
                t.ReminderFrequency,
                t.EscalationHeader,
                t.EscalationPriority,
                t.isUserArea,
                t.Advance,
                t.Delay
                FROM NM_Templates as t (nolock) 
                INNER JOIN NM_SituationTypes as s (nolock) 
                    on t.SituationTypeId = s.Id 
                INNER JOIN NM_SubSituationTypes as sub (nolock)
                    on t.SubSituationTypeId = sub.Id 
                INNER JOIN NM_NotificationType as nt (nolock)
                    on t.Type = nt.Id
                LEFT JOIN NM_Icons as ni (nolock)
                    on t.IconId = ni.Id
                WHERE t.isDeleted <> 1 AND t.Id = @templateId");
            // The DTO is created before any check, so callers always receive an object, never
            // null.
            NewNotificationTemplateDTO element = new NewNotificationTemplateDTO();

            if (notifications != null && notifications.Rows.Count > 0)
            {
                // Fields are overwritten for each row, so if several rows came back, the last one
                // would determine the result.
                foreach (DataRow dr in notifications.Rows)
                {
                    element.templateId = Convert.ToInt32(dr["TemplateId"]);

                    if (dr["Name"] != DBNull.Value)
                    {
                        element.templateName = dr["Name"].ToString();
                    }

                    element.situationTypeId = Convert.ToInt32(dr["SituationTypeId"]);

                    if (dr["SituationName"] != DBNull.Value)
                    {
                        element.situation = dr["SituationName"].ToString();
                    }

                    element.subSituationTypeId = Convert.ToInt32(dr["SubSituationTypeId"]);


                    // Here the sub-situation's Name is used, whereas GetTemplateList shows its
                    // Description.
                    if (dr["SubSituationName"] != DBNull.Value)
                    {
                        element.subSituation = dr["SubSituationName"].ToString();
                    }

                    element.notificationTypeId = Convert.ToInt32(dr["NotificationTypeId"]);

                    if (dr["NotificationType"] != DBNull.Value)
                    {
                        element.notificationType = dr["NotificationType"].ToString();
                    }

                    if (dr["Title"] != DBNull.Value)
                    {
                        element.title = dr["Title"].ToString();
                    }

                    if (dr["Body"] != DBNull.Value)
                    {
                        element.body = dr["Body"].ToString();
                    }

                    if (dr["Footer"] != DBNull.Value)
                    {
                        element.footer = dr["Footer"].ToString();
                    }

                    // IconId, AudioId, BalloonDuration, isUserArea, Advance and Delay are
                    // converted without a DBNull check. A NULL in any of them makes
                    // Convert.ToInt32 throw InvalidCastException and fails the whole call.
                    element.iconId = Convert.ToInt32(dr["IconId"]);
                    element.audioId = Convert.ToInt32(dr["AudioId"]);
                    element.duration = Convert.ToInt32(dr["BalloonDuration"]);

                    // Priority is returned here as its numeric id, whereas GetTemplateList returns
                    // the priority's Description text.
                    if (dr["Priority"] != DBNull.Value)
                    {
                        element.priority = Convert.ToInt32(dr["Priority"]);
                    }

                    if (dr["EscalationPriority"] != DBNull.Value)
                    {
                        element.escalationPriority = Convert.ToInt32(dr["EscalationPriority"]);
                    }

                    if (dr["AcknowledgementRule"] != DBNull.Value)
                    {
                        element.acknowledgementRule = Convert.ToInt32(dr["AcknowledgementRule"]);
                    }

                    if (dr["EscalationHeader"] != DBNull.Value)
                    {
                        element.escalationHeader = dr["EscalationHeader"].ToString();
                    }

                    if (dr["RemindersNumber"] != DBNull.Value)
                    {
                        element.remindersNumber = Convert.ToInt32(dr["RemindersNumber"]);
                    }

                    if (dr["ReminderFrequency"] != DBNull.Value)
                    {
                        element.reminderFrequency = Convert.ToInt32(dr["ReminderFrequency"]);
                    }

                    element.isUserArea = Convert.ToInt32(dr["isUserArea"]);
                    element.advance = Convert.ToInt32(dr["Advance"]);
                    element.delay = Convert.ToInt32(dr["Delay"]);

                }
            }

            // templateId is added again before each following query on the same DbManager, so
            // every query is given its own @templateId parameter.
            dbManager.AddParameter("templateId", templateId ?? string.Empty);
            DataTable parameters = dbManager.ExecuteQuery(@"SELECT Id,templateId, ParameterLabel, ParameterKey, ParameterValue, ParameterId FROM NM_TemplateParameters WHERE  TemplateId = @templateId");

            if (parameters != null && parameters.Rows.Count > 0)
            {
                // A list is assigned only when rows exist. With no rows, the DTO keeps whatever
                // its own initialization gives this property; the same holds for actions,
                // recipients and escalations below.
                element.parameters = new List<Parameter>();
                foreach (DataRow dr in parameters.Rows)
                {
                    Parameter tmpParameter = new Parameter();
                    tmpParameter.Id = dr["Id"].ToString();
                    tmpParameter.parameterLabel = dr["ParameterLabel"].ToString();
                    tmpParameter.parameterKey = dr["ParameterKey"].ToString();
                    tmpParameter.parameterValue = dr["ParameterValue"].ToString();

                    if (dr["ParameterId"] != DBNull.Value)
                    {
                        tmpParameter.parameterId = Convert.ToInt32(dr["ParameterId"]);
                    }

                    element.parameters.Add(tmpParameter);
                }
            }

            dbManager.AddParameter("templateId", templateId ?? string.Empty);
            // Only action rows with isDeleted = 0 are read. EditTemplate marks old action rows as
            // deleted instead of removing them, so this filter is what hides them.
            DataTable actions = dbManager.ExecuteQuery("SELECT ActionId, IconId FROM NM_RegistryActionsTemplate WHERE isDeleted = 0 AND TemplateId = @templateId");

            if (actions != null && actions.Rows.Count > 0)
            {
                element.actions = new List<Classes.Action>();
                foreach (DataRow dr in actions.Rows)
                {
                    Classes.Action curAction = new Classes.Action();
                    curAction.id = Convert.ToInt32(dr["ActionId"]);
                    // ActionId and IconId are converted without DBNull checks, so both must hold
                    // values.
                    curAction.iconId = Convert.ToInt32(dr["IconId"]);

                    element.actions.Add(curAction);
                }
            }

            dbManager.AddParameter("templateId", templateId ?? string.Empty);
            // Recipients are read without a deletion filter, because EditTemplate physically
            // deletes and reinserts them.
            DataTable recipients = dbManager.ExecuteQuery("SELECT RecipientId, RecipientTypeId FROM NM_Recipients WHERE TemplateId = @templateId");

            if (recipients != null && recipients.Rows.Count > 0)
            {
                element.recipientList = new List<RecipientList>();
                foreach (DataRow dr in recipients.Rows)
                {
                    RecipientList recipient = new RecipientList();
                    recipient.recipientId = Convert.ToInt32(dr["RecipientId"]);
                    recipient.typeId = Convert.ToInt32(dr["RecipientTypeId"]);

                    element.recipientList.Add(recipient);
                }
            }

            dbManager.AddParameter("templateId", templateId ?? string.Empty);
            // Escalation recipients use the same RecipientList shape as ordinary recipients but
            // come from NM_EscalationReminder.
            DataTable escalationRecipients = dbManager.ExecuteQuery("SELECT RecipientId, RecipientTypeId FROM NM_EscalationReminder WHERE TemplateId = @templateId");

            if (escalationRecipients != null && escalationRecipients.Rows.Count > 0)
            {
                element.escalationReminderList = new List<RecipientList>();
                foreach (DataRow dr in escalationRecipients.Rows)
                {
                    RecipientList recipient = new RecipientList();
                    recipient.recipientId = Convert.ToInt32(dr["RecipientId"]);
                    recipient.typeId = Convert.ToInt32(dr["RecipientTypeId"]);

                    element.escalationReminderList.Add(recipient);
                }
            }

            return element;
        }

        /// <summary>
        /// Edit a template
        /// </summary>

        [WebMethod(Description = "Edit template")]
        public ReturnValue EditTemplate(NewNotificationTemplateDTO data)
        {
            // Applies an edit in stages. First the child rows (actions, recipients, escalations,
            // parameters) are rewritten, each by its own statements. Then the template row itself
            // is updated last, and the outcome of that update alone sets Result.
            ReturnValue result = new ReturnValue() { Result = false };
            // With EDIT, CheckTemplate ignores the template's own row, so saving it under its
            // current name is not reported as a clash.
            List<string> duplicate = CheckTemplate(data, NotificationManagerOperation.EDIT);

            if (duplicate.Count == 0)
            {
                DbManager conn = new DbManager();
                // conn first runs the child deletes. It receives the parameters for the final
                // UPDATE only afterwards.
                conn.CommandType = System.Data.CommandType.Text;

                // Every listed column is overwritten. Fields the caller leaves unset are written
                // as sent (null, 0 or empty), not kept from the stored row.
                string sql = @"UPDATE NM_Templates
                       SET SituationTypeId = @SituationTypeId, 
                          Name = @Name, 
                          SubSituationTypeId = @SubSituationTypeId,
                          Title = @Title, 
                          Body = @Body, 
                          Footer = @Footer, 
                          IconId = @IconId, 
                          AudioId = @AudioId, 
                          Type = @Type, 
                          BalloonDuration = @BalloonDuration, 
                          isDeleted = @isDeleted,
                          Priority = @Priority,
                          AcknowledgementRule = @AcknowledgementRule,
                          RemindersNumber = @RemindersNumber,
                          ReminderFrequency = @ReminderFrequency,
                          EscalationHeader = @EscalationHeader,
                          EscalationPriority = @EscalationPriority,
                        LastUpdate = @LastUpdate,
                        isUserArea = @isUserArea,
                        Advance = @Advance,
                        Delay = @Delay
                      WHERE Id = " + data.templateId.ToString();

                //Delete the old ones
                string deleteActions = @"UPDATE NM_RegistryActionsTemplate SET isDeleted = 1 WHERE TemplateId = " + data.templateId.ToString();
                // Old actions are soft-deleted, not removed. GetSelectedTemplate reads only rows
                // with isDeleted = 0, so afterwards the template shows just the actions inserted
                // next.
                conn.ExecuteNonQuery(deleteActions);

                //insert the new actions
                if (data.actions.Count > 0)
                {
                    // Each action becomes one INSERT through a separate DbManager, and an empty
                    // list leaves no active actions. data.actions must not be null for any type,
                    // because Count is read.
                    DbManager db_rec = new DbManager();
                    db_rec.CommandType = System.Data.CommandType.Text;
                    data.actions.ForEach(action =>
                    {
                        string sql_actions = @"INSERT INTO NM_RegistryActionsTemplate (ActionId, TemplateId, IconId) VALUES ("
                                                + action.id.ToString() + ", "
                                                + data.templateId.ToString() + ", "
                                                + action.iconId.ToString() + ")";
                        db_rec.ExecuteNonQuery(sql_actions);
                    });
                }

                //Delete the old recipients
                string deleteRecipients = @"DELETE FROM NM_Recipients WHERE TemplateId = " + data.templateId.ToString();
                // Recipients are removed outright before reinsertion, so the stored set ends up
                // matching data.recipientList exactly.
                conn.ExecuteNonQuery(deleteRecipients);

                //insert the recipients
                if (data.recipientList.Count > 0)
                {
                    DbManager db_rec = new DbManager();
                    db_rec.CommandType = System.Data.CommandType.Text;
                    data.recipientList.ForEach(recipient =>
                    {
                        // Each insert computes its own Id as MAX(Id)+1 when it runs, so
                        // consecutive inserts count upward. With a current maximum of 10, three
                        // recipients get 11, 12 and 13.
                        string sql_actions = @"INSERT INTO NM_Recipients (Id, TemplateId, RecipientTypeId, RecipientId) VALUES ((isnull((SELECT MAX(Id) FROM NM_Recipients), 0) + 1), "
                                                + data.templateId.ToString() + ", "
                                                + recipient.typeId.ToString() + ", "
                                                + recipient.recipientId.ToString() + ")";
                        db_rec.ExecuteNonQuery(sql_actions);
                    });
                }

                //Delete the old escalations
                string deleteEscalations = @"DELETE FROM NM_EscalationReminder WHERE TemplateId = " + data.templateId.ToString();
                // Escalation recipients are replaced the same way: deleted first, then reinserted
                // from data.escalationReminderList, which must not be null.
                conn.ExecuteNonQuery(deleteEscalations);

                // insert the escalations
                if (data.escalationReminderList.Count > 0)
                {
                    DbManager db_esc = new DbManager();
                    db_esc.CommandType = System.Data.CommandType.Text;
                    data.escalationReminderList.ForEach(recipient =>
                    {
                        string sql_escalations = @"INSERT INTO NM_EscalationReminder (TemplateId, RecipientTypeId, RecipientId) VALUES ("
                                                + data.templateId.ToString() + ", "
                                                + recipient.typeId.ToString() + ", "
                                                + recipient.recipientId.ToString() + ")";
                        db_esc.ExecuteNonQuery(sql_escalations);
                    });
                }

                DbManager dbManager = new DbManager();
                dbManager.CommandType = System.Data.CommandType.Text;

                // Deletes those of the template's parameters whose keys are not in the request,
                // and keeps the rest to be updated below.
                string delete_parameters = @"DELETE FROM NM_TemplateParameters WHERE TemplateId = @templateId";
                dbManager.AddParameter("templateId", data.templateId);
                // Adds one placeholder per key. With keys a and b, the statement ends in "AND
                // ParameterKey NOT IN (@delKey0, @delKey1)", with delKey0 = a and delKey1 = b.
                for (int i = 0; i < data.parameters.Count; i++)
                {
                    delete_parameters += (i == 0 ? " AND ParameterKey NOT IN (" : ", ") + "@delKey" + i.ToString();
                    dbManager.AddParameter("delKey" + i.ToString(), data.parameters[i].parameterKey);
                }
                // The closing parenthesis is added only when the list was opened. With no
                // parameters the condition stays TemplateId alone, and every parameter of the
                // template is deleted.
                if (data.parameters.Count > 0)
                {
                    delete_parameters += ")";
                }
                dbManager.ExecuteNonQuery(delete_parameters);

                // This update statement targets a parameter row that already exists, matched by
                // template and row Id. It runs only in the branch that found that Id.
                string insert_parameter = @"UPDATE NM_TemplateParameters SET 
                                            ParameterLabel = @paramLabel
                                            , ParameterKey = @paramKey
                                            , ParameterTypeId = @parameterTypeId  
                                            , Visible = @visible 
                                            , System = @system 
                                            , UserEditable = @usrEditable
                                            , ShowInReports = @showInReports
                                            , SystemEditable = @sysEditable
                                            , ParameterValue = @paramValue
                                            , ParameterId = @paramId
                                              WHERE TemplateId = @templateId AND Id = @id ";

                foreach (Parameter par in data.parameters)
                {
                    // Looks up the existing row by (TemplateId, ParameterKey). Parameters are
                    // added again before each statement on this DbManager, as in
                    // GetSelectedTemplate.
                    string select_parameter = @"SELECT Id FROM NM_TemplateParameters WHERE TemplateId = @templateId AND ParameterKey = @parameterKey";
                    dbManager.AddParameter("templateId", data.templateId);
                    dbManager.AddParameter("parameterKey", par.parameterKey);
                    DataTable table = dbManager.ExecuteQuery(select_parameter);
                    string id = string.Empty;

                    // When no row exists for this key, a new one is inserted. Its Id is MAX(Id)+1
                    // over the whole NM_TemplateParameters table.
                    if (table != null && table.Rows.Count == 0)
                    {
                        // New rows get 0 for ParameterTypeId and for every visibility and
                        // editability flag, and the update branch writes the same zeros. After an
                        // edit, these columns are 0 for every parameter in the request.
                        string insert_parameter1 = @"INSERT INTO NM_TemplateParameters (Id, TemplateId, ParameterLabel, ParameterKey, ParameterTypeId, Visible, System, UserEditable, ShowInReports, SystemEditable, ParameterValue, ParameterId) 
                                                VALUES ((isnull((SELECT MAX(Id) FROM NM_TemplateParameters), 0) + 1), @templateId, @paramLabel, @paramKey, @parameterTypeId, @visible, @system, @usrEditable, @showInReports, @sysEditable, @paramValue, @paramId)";
                        dbManager.AddParameter("paramLabel", par.parameterLabel);
                        dbManager.AddParameter("paramKey", par.parameterKey);
                        dbManager.AddParameter("parameterTypeId", 0);
                        dbManager.AddParameter("visible", 0);
                        dbManager.AddParameter("system", 0);
                        dbManager.AddParameter("usrEditable", 0);
                        dbManager.AddParameter("showInReports", 0);
                        dbManager.AddParameter("sysEditable", 0);
                        dbManager.AddParameter("paramValue", par.parameterValue);
                        dbManager.AddParameter("templateId", data.templateId);
                        dbManager.AddParameter("paramId", par.parameterId);
                        dbManager.ExecuteNonQuery(insert_parameter1);

                    }
                    else if (table != null && table.Rows.Count > 0)
                    {
                        // If several rows share this key, only the Id of the first row returned is
                        // updated.
                        id = table.Rows[0]["Id"].ToString();
                        dbManager.AddParameter("paramLabel", par.parameterLabel);
                        dbManager.AddParameter("paramKey", par.parameterKey);
                        dbManager.AddParameter("parameterTypeId", 0);
                        dbManager.AddParameter("visible", 0);
                        dbManager.AddParameter("system", 0);
                        dbManager.AddParameter("usrEditable", 0);
                        dbManager.AddParameter("showInReports", 0);
                        dbManager.AddParameter("sysEditable", 0);
                        dbManager.AddParameter("paramValue", par.parameterValue);
                        dbManager.AddParameter("templateId", data.templateId);
                        dbManager.AddParameter("paramId", par.parameterId);
                        dbManager.AddParameter("id", id);

                        dbManager.ExecuteNonQuery(insert_parameter);
                    }
                    else
                    {
                        // Reached only when the lookup returned null. id is still empty at that
                        // point, so the edit stops with an ArgumentNullException, and the child
                        // rows changed above stay changed.
                        if (string.IsNullOrEmpty(id))
                        {
                            throw new ArgumentNullException("Id is null");
                        }
                    }
                }
                
                // The parameters for the final UPDATE are added to conn only now, after its
                // earlier delete statements have already run.
                conn.AddParameter("SituationTypeId", data.situationTypeId);
                conn.AddParameter("Name", data.templateName);
                conn.AddParameter("SubSituationTypeId", data.subSituationTypeId);
                conn.AddParameter("Type", data.notificationTypeId);
                conn.AddParameter("Body", data.body);
                conn.AddParameter("isDeleted", 0);
                conn.AddParameter("LastUpdate", DateTime.Now);
                conn.AddParameter("isUserArea", data.isUserArea);
                conn.AddParameter("Advance", data.advance);
                conn.AddParameter("Delay", data.delay);

                if (data.acknowledgementRule != null)
                {
                    conn.AddParameter("acknowledgementRule", data.acknowledgementRule);
                }
                else
                {
                    conn.AddParameter("acknowledgementRule", DBNull.Value);
                }

                if (!String.IsNullOrEmpty(data.escalationHeader))
                {
                    conn.AddParameter("escalationHeader", data.escalationHeader);
                }
                else
                {
                    conn.AddParameter("escalationHeader", "");
                }

                if (data.remindersNumber != null)
                {
                    conn.AddParameter("remindersNumber", data.remindersNumber);
                }
                else
                {
                    conn.AddParameter("remindersNumber", DBNull.Value);
                }

                if (data.reminderFrequency != null)
                {
                    conn.AddParameter("reminderFrequency", data.reminderFrequency);
                }
                else
                {
                    conn.AddParameter("reminderFrequency", DBNull.Value);
                }

                if (data.escalationPriority != null)
                {
                    conn.AddParameter("escalationPriority", data.escalationPriority);
                }
                else
                {
                    conn.AddParameter("escalationPriority", DBNull.Value);
                }

                // Type 1 takes icon, audio, balloon duration, footer and priority from the
                // request. Other types store subject as Title and reset the rest, matching
                // AddNewTemplate.
                if (data.notificationTypeId == 1)
                {
                    if (data.audioId != null)
                    {
                        conn.AddParameter("AudioId", data.audioId);
                    }
                    else
                    {
                        conn.AddParameter("AudioId", 0);
                    }
                    conn.AddParameter("Title", data.title);
                    conn.AddParameter("Footer", data.footer);
                    conn.AddParameter("IconId", data.iconId);
                    conn.AddParameter("BalloonDuration", data.duration);
                    conn.AddParameter("priority", data.priority);
                }
                else
                {
                    conn.AddParameter("title", data.subject);
                    conn.AddParameter("iconId", 0);
                    conn.AddParameter("audioId", 0);
                    conn.AddParameter("balloonDuration", 0);
                    conn.AddParameter("footer", DBNull.Value);
                    conn.AddParameter("priority", DBNull.Value);
                }

                // The result of this UPDATE alone becomes Result. The child-row changes made above
                // are already written and remain whatever this reports.
                result.Result = conn.ExecuteNonQuery(sql);
            }
            else if(duplicate.Count == 1 && duplicate[0] == "Name")
            {
                // A duplicate list of exactly ["Name"] gets a name-specific message. Any other
                // list is spelled out in the same form AddNewTemplate uses.
                result.Error = "A template with the same name already exists.";
            }
            else
            {
                result.Error = string.Format("A template with these configurations already exists. Duplicated parameters: {0}", string.Join(", ", duplicate));
            }

            return result;
        }


        /// <summary>
        /// Remove a Template changing the flag isDeleted
        /// </summary>
        [WebMethod(Description = "Delete template")]
        public bool DeleteTemplate(string idTemplate)
        {
            // Soft delete: the row stays in NM_Templates with isDeleted = 1 and LastUpdate set to
            // now. The template reads that filter on isDeleted stop returning it.
            bool ret = true;
            DbManager conn = new DbManager();
            string sql = @"UPDATE NM_Templates
                       SET isDeleted = @isDeleted, LastUpdate = @deleteDate 
                      WHERE Id = @idTemplate";

            conn.AddParameter("isDeleted", 1);
            conn.AddParameter("deleteDate", DateTime.Now);
            conn.AddParameter("idTemplate", idTemplate ?? string.Empty);
            conn.CommandType = System.Data.CommandType.Text;
            // ANDing with the initial true leaves the value unchanged, so the result is simply
            // what ExecuteNonQuery reports.
            ret &= conn.ExecuteNonQuery(sql);
            return ret;
        }

        /// <summary>
        /// Remove multiple selected Template by changing the flag isDeleted
        /// </summary>
        [WebMethod(Description = "Delete multi templates")]
        public bool DeleteMultiTemplate(int[] idTemplateArray)
        {
            // Starts as true, so an empty array returns true without touching the database.
            bool ret = true;
            DbManager conn = new DbManager();

            // Each id gets its own UPDATE. One failure makes the result false, but the loop
            // continues, so the remaining ids are still marked deleted.
            for (int i = 0; i < idTemplateArray.Length; i++)
            {
                string sql = @"UPDATE NM_Templates
                       SET isDeleted = @isDeleted
                      WHERE Id = " + idTemplateArray[i].ToString();

                // isDeleted is added again on every pass, before each statement. Unlike
                // DeleteTemplate, LastUpdate is left unchanged.
                conn.AddParameter("isDeleted", 1);
                conn.CommandType = System.Data.CommandType.Text;
                ret &= conn.ExecuteNonQuery(sql);
            }

            return ret;
        }

        /// <summary>
        /// Records that a user acknowledged a notification instance. AckTime takes the database
        /// server's current time through GetDate(), and AckUserId takes currentUser. The returned
        /// bool is ExecuteNonQuery's result.
        /// </summary>
        [WebMethod(Description = "Update Check Event Assignee for notification popup")]
        public bool UpdateCheckAssigneeEvent(int notificationId, int currentUser)
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = System.Data.CommandType.Text;

            string query = "UPDATE NM_NotificationInstance SET AckTime = GetDate(), AckUserId = @currentUser WHERE Id = @notificationId";
            dbManager.AddParameter("@notificationId", notificationId, System.Data.SqlDbType.Int, 10);
            dbManager.AddParameter("@currentUser", currentUser, System.Data.SqlDbType.Int, 10);

            return dbManager.ExecuteNonQuery(query);

        }

        /// <summary>
        /// Returns the new audio id, or null when the name is already in NM_Audio or the procedure
        /// gives back no usable id. The name check is a separate query that runs before
        /// NM_SaveAudio is called.
        /// </summary>
        [WebMethod(Description = "Save new audio")]
        public int? SaveAudio(TemplateAudio audio)
        {
            DbManager dbManagerCheck = new DbManager();
            string query = string.Empty;
            DataTable audios = null;
            dbManagerCheck.CommandType = CommandType.Text;

            // Only the name is compared, so any existing row with that name blocks the save.
            query = "SELECT TOP 1 * FROM NM_Audio WHERE Name = @name";
            dbManagerCheck.AddParameter("name", audio.name ?? string.Empty);

            audios = dbManagerCheck.ExecuteQuery(query);

            if (audios != null && audios.Rows.Count > 0)
            {
                return null;
            }

            DbManager dbManager = new DbManager();
            // The row itself is written by the NM_SaveAudio procedure, which reports the new id as
            // text in RetMessage.
            dbManager.CommandType = CommandType.StoredProcedure;

            dbManager.AddParameter("audioName", audio.name);
            dbManager.AddParameter("audioDescription", audio.description);
            dbManager.AddParameter("audioData", audio.data);

            DataTable newAudio = dbManager.ExecuteQuery("NM_SaveAudio");

            if (newAudio != null && newAudio.Rows.Count == 1)
            {
                string audioRes = newAudio.Rows[0].Field<string>("RetMessage");
                if (!String.IsNullOrEmpty(audioRes))
                {
                    // Convert.ToInt32 parses that text, so "42" becomes 42. Non-numeric text makes
                    // it throw FormatException instead of returning null.
                    return Convert.ToInt32(audioRes);
                }
            }

            return null;
        }

        /// <summary>
        /// Follows the same flow as SaveAudio, but for icons. The name check covers only
        /// non-deleted icons in the requested scope, so the same name can still be saved under a
        /// different scope.
        /// </summary>
        [WebMethod(Description = "Save new icon")]
        public int? SaveIcon(TemplateIcon icon)
        {

            DbManager dbManagerCheck = new DbManager();
            dbManagerCheck.CommandType = CommandType.Text;
            string query = string.Empty;
            DataTable icons = null;

            query = "SELECT TOP 1 * FROM NM_Icons WHERE Name = @name AND isDeleted = 0 AND Scope = " + ((int)icon.scope).ToString();
            dbManagerCheck.AddParameter("name", icon.name ?? string.Empty);

            icons = dbManagerCheck.ExecuteQuery(query);

            if (icons != null && icons.Rows.Count > 0)
            {
                return null;
            }

            DbManager dbManager = new DbManager();
            dbManager.CommandType = CommandType.StoredProcedure;

            dbManager.AddParameter("iconName", icon.name);
            dbManager.AddParameter("iconDescription", icon.description);
            dbManager.AddParameter("iconData", icon.data);
            // The scope is passed to NM_SaveIcon as the enum value itself. GetIcons later filters
            // by its integer value.
            dbManager.AddParameter("iconScope", icon.scope);

            DataTable newIcon = dbManager.ExecuteQuery("NM_SaveIcon");

            if (newIcon != null && newIcon.Rows.Count == 1)
            {
                // RetMessage is read as text and parsed exactly as in SaveAudio: empty means null,
                // and non-numeric text throws.
                string iconRes = newIcon.Rows[0].Field<string>("RetMessage");
                if (!String.IsNullOrEmpty(iconRes))
                {
                    return Convert.ToInt32(iconRes);
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the names of fields that clash with another non-deleted template, or an empty
        /// list when none do. AddNewTemplate and EditTemplate write only when the list is empty,
        /// and the method is also callable directly as a web method.
        /// </summary>
        [WebMethod(Description = "Check template integrity")]
        public List<string> CheckTemplate(NewNotificationTemplateDTO data, NotificationManagerOperation op)
        {
            List<string> res = new List<string>();
            DbManager dbManager = new DbManager();
            dbManager.CommandType = CommandType.Text;
            string query = string.Empty;
            string idCondition = string.Empty;
            DataTable duplicate = null;

            // For EDIT the template's own id is excluded; templateId 12 appends " AND Id <> 12". A
            // template therefore never clashes with itself.
            if (op == NotificationManagerOperation.EDIT)
            {
                idCondition = " AND Id <> " + data.templateId.ToString();
            }
            query = "SELECT * FROM NM_Templates WHERE Name = @templateName AND isDeleted = 0";
            query += idCondition;
            dbManager.AddParameter("templateName", data.templateName ?? string.Empty);

            duplicate = dbManager.ExecuteQuery(query);

            // A name match ends the check at once, returning just ["Name"] without running the
            // type-specific queries below.
            if (duplicate != null && duplicate.Rows.Count > 0)
            {
                res.Add("Name");
                return res;
            }

            // Type 1 compares name, type and priority, and a match reports all three fields. Other
            // types compare name and type only.
            if (data.notificationTypeId == 1)
            {
                query = "SELECT * FROM NM_Templates WHERE " +
                    " Name = @templateName" +
                    " AND Type = " + data.notificationTypeId.ToString() +
                    " AND Priority = " + data.priority.ToString() +
                    " AND isDeleted = 0";
                query += idCondition;
                dbManager.AddParameter("templateName", data.templateName ?? string.Empty);

                duplicate = dbManager.ExecuteQuery(query);

                if (duplicate != null && duplicate.Rows.Count > 0)
                {
                    res.Add("Name");
                    res.Add("Type");
                    res.Add("Priority");
                }
            }
            else
            {
                // For non-type-1 templates, priority is not part of the comparison, and a match
                // reports Name and Type.
                query = "SELECT * FROM NM_Templates WHERE " +
                    " Name = @templateName" +
                    " AND Type = " + data.notificationTypeId.ToString() +
                    " AND isDeleted = 0";
                query += idCondition;
                dbManager.AddParameter("templateName", data.templateName ?? string.Empty);

                duplicate = dbManager.ExecuteQuery(query);

                if (duplicate != null && duplicate.Rows.Count > 0)
                {
                    res.Add("Name");
                    res.Add("Type");
                }
            }

            return res;
        }
        #endregion
    }
}
