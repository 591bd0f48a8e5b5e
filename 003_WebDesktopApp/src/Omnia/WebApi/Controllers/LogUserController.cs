/*
 * Small per-user actions for the web client: logging a user action, checking a username, and
 * returning the user's recents and favorites. User identity comes from the session entry
 * "currentUser", and favorites come from the access web service as string-array rows. Put and
 * Delete do no work, and index returns no data.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using WebDesktopApp.WS_Access;
using System.Web;

namespace Omnia.WebApi.Controllers
{
    public class LogUserController : OmniaBasicController
    {
        public class LogUserRequest
        {
            public String Action { get; set; }
            public String Function { get; set; }
        }

        public class Recents
        {
            public String Type;
            public String Url;
            public String Title;
        }

        public class Favorites
        {
            public String Type;
            public String Url;
            public String Title;
        }

        [System.Web.Http.ActionName("index")]
        public Object Get()
        {
            // Always an empty list with cant 0, in the {list, cant} shape used by the other list
            // actions.
            var list = new List<object>();
            return new { list, cant = 0 };
        }

        [HttpPost]
        [System.Web.Http.ActionName("insert")]
        public void Post(LogUserRequest value)
        {
            OMNIAPage.LogUserAction(value.Action, value.Function);
        }

        public void Put(int id, [FromBody]string value)
        {
        }

        public void Delete(int id)
        {
        }


        [HttpGet]
        [System.Web.Http.ActionName("checkuser")]
        public int GetCheckUsername(string value)
        {
            WebDesktopApp.WS_Access.WS_Access2 OMNIASecurityService_GetCheckUsername = new WebDesktopApp.WS_Access.WS_Access2();
            // The service's integer result is passed back unchanged.
            return OMNIASecurityService_GetCheckUsername.CheckUsername(value);
        }

        /// <summary>
        /// Falls back to user id 1 when the session holds no user.
        /// </summary>
        public int UserID()
        {
            User usr = (User)(HttpContext.Current.Session["currentUser"]);

            if (usr != null)
                return usr._iUserID;
            return 1;
        }

        [HttpGet]
        [System.Web.Http.ActionName("getuserrecents")]
        public List<Recents> FillRecents()
        {
            List<Recents> lis = new List<Recents>();

            System.Collections.ArrayList al = new System.Collections.ArrayList();
            if (HttpContext.Current.Session["recents"] != null)
                al = (System.Collections.ArrayList)((System.Collections.ArrayList)HttpContext.Current.Session["recents"]).Clone();

            // Nothing adds to lis, so this action always returns an empty list.
            return lis;
        }

        [HttpGet]
        [System.Web.Http.ActionName("getuserfavorites")]
        public List<Favorites> FillFavorites()
        {
            List<Favorites> lis = new List<Favorites>();

            WebDesktopApp.WS_Access.WS_Access2 OMNIASecurityService_GetFavorites = new WebDesktopApp.WS_Access.WS_Access2();

            int userid = UserID();

            // Each row holds type, title and url at indexes 0, 1 and 2, an order that differs from
            // the field order of Favorites.
            foreach (string[] row in OMNIASecurityService_GetFavorites.GetUserFavorites(userid))
            {
                Favorites fav = new Favorites();
                fav.Type = row[0].ToString();
                fav.Title = row[1].ToString();
                fav.Url = row[2].ToString();

                lis.Add(fav);
            }

            return lis;

        }
    }
}
