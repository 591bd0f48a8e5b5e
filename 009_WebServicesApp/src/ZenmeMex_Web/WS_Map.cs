/*
 * Exposes a user's map filter settings and the map layers as SOAP methods, each one a thin call to
 * a stored procedure. Every method creates its own DbManager, adds the integer parameters it needs
 * and returns either the query's DataTable or the Boolean from a non-query execution. No state is
 * kept between calls, so the methods can be called in any order.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Data.SqlClient;
using System.Data;

namespace ZenmeMex_Web
{
    [WebService(Namespace = "http://omnia.elvovia.it/")]
    [System.Web.Services.WebServiceBinding(ConformsTo = System.Web.Services.WsiProfiles.BasicProfile1_1)]
    public class WS_Map : WebService
    {
        #region GET and SET Filters
        /// <summary>
        /// Returns an untyped DataTable, so its columns are whatever the GetMapFiltersByUserId
        /// procedure selects.
        /// </summary>
        [WebMethod(Description = "Get Map Filters Data By User Id")]
        public DataTable GetMapFiltersByUserId(Int32 userId)
        {
            var dbManager = new DbManager { CommandType = CommandType.StoredProcedure };

            // Binds userId explicitly as SqlDbType.Int under the @-prefixed name SQL Server uses
            // for procedure parameters.
            dbManager.AddParameter("@USERID", userId, SqlDbType.Int);

            return dbManager.ExecuteQuery("GetMapFiltersByUserId");
        }

        [WebMethod(Description = "Get Map Helper Filters to Apply By User Id")]
        public DataTable GetMapHelperFiltersByUserId(Int32 userId)
        {
            var dbManager = new DbManager { CommandType = CommandType.StoredProcedure };

            dbManager.AddParameter("@USERID", userId, SqlDbType.Int);

            return dbManager.ExecuteQuery("GetMapHelperFiltersByUserId");
        }

        /// <summary>
        /// Returns the ExecuteNonQuery result to the caller unchanged.
        /// </summary>
        [WebMethod(Description = "Add Map Filter for User Id")]
        public Boolean AddMapFilterForUserId(Int32 filterId, Int32 userId)
        {
            var dbManager = new DbManager { CommandType = CommandType.StoredProcedure };

            dbManager.AddParameter("@USERID", userId, SqlDbType.Int);
            dbManager.AddParameter("@FILTERID", filterId, SqlDbType.Int);

            return dbManager.ExecuteNonQuery("AddMapFilterForUserId");
        }

        [WebMethod(Description = "Delete Map Filter for User Id")]
        public Boolean DeleteMapFilterForUserId(Int32 filterId, Int32 userId)
        {
            var dbManager = new DbManager { CommandType = CommandType.StoredProcedure };

            dbManager.AddParameter("@USERID", userId, SqlDbType.Int);
            dbManager.AddParameter("@FILTERID", filterId, SqlDbType.Int);

            return dbManager.ExecuteNonQuery("DeleteMapFilterForUserId");
        }
        #endregion

        #region GET and SET Map

        /// <summary>
        /// Takes no arguments and adds no parameters; the DataTable from ExecuteQuery is returned
        /// as it is.
        /// </summary>
        [WebMethod(Description = "Get Map Layers")]
        public DataTable GetMapLayers()
        {
            DbManager _dbAccess = new DbManager();
            return _dbAccess.ExecuteQuery("GetMapLayers");
        }


        #endregion
    }
}
