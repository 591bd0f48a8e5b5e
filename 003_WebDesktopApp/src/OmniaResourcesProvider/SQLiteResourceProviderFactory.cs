using System.Collections;
using System.Configuration;
using System.Globalization;
using System.Resources;
using System.Web;
using System.Web.Compilation;
using Mono.Data.Sqlite;

namespace OmniaResourcesProvider
{
    /// <summary>
    /// The desktop's resource provider factory (web.config, globalization resourceProviderFactoryType):
    /// the global and local resources that the pages read (GetGlobalResourceObject,
    /// GetLocalResourceObject) are the rows of the Resources table of a SQLite database
    /// (connection string "OmniaResources"), one set a resource class and culture, cached until
    /// ClearCache.
    /// </summary>
    public class SQLiteResourceProviderFactory : ResourceProviderFactory
    {
        private static readonly Hashtable _cache = Hashtable.Synchronized(new Hashtable());

        public override IResourceProvider CreateGlobalResourceProvider(string classKey)
        {
            // Mono's HttpContext asks for a class key as the name of its generated class ("Resources.X").
            if (classKey.StartsWith("Resources."))
                classKey = classKey.Substring("Resources.".Length);
            return new SQLiteResourceProvider(classKey);
        }

        public override IResourceProvider CreateLocalResourceProvider(string virtualPath)
        {
            return new SQLiteResourceProvider(VirtualPathUtility.GetFileName(virtualPath));
        }

        /// <summary>
        /// The cultures the database holds resources for, by name, the invariant culture ("") first.
        /// </summary>
        public static ArrayList GetSupportedCultures()
        {
            ArrayList cultures = new ArrayList();
            using (SqliteConnection cn = Open())
            using (SqliteCommand cmd = new SqliteCommand("SELECT DISTINCT CultureCode FROM Resources ORDER BY CultureCode", cn))
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                    cultures.Add(reader.GetString(0));
            }
            return cultures;
        }

        /// <summary>
        /// Drops the cached resource sets, so that the next reads see the database as it is now.
        /// </summary>
        public static void ClearCache()
        {
            _cache.Clear();
        }

        private static SqliteConnection Open()
        {
            SqliteConnection cn = new SqliteConnection(ConfigurationManager.ConnectionStrings["OmniaResources"].ConnectionString);
            cn.Open();
            return cn;
        }

        private static Hashtable GetResources(string classKey, string cultureName)
        {
            string cacheKey = classKey + "|" + cultureName;
            Hashtable resources = (Hashtable)_cache[cacheKey];
            if (resources == null)
            {
                resources = new Hashtable();
                using (SqliteConnection cn = Open())
                using (SqliteCommand cmd = new SqliteCommand("SELECT ResourceKey, ResourceValue FROM Resources WHERE ResourceType = @type AND CultureCode = @culture", cn))
                {
                    cmd.Parameters.AddWithValue("@type", classKey);
                    cmd.Parameters.AddWithValue("@culture", cultureName);
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                            resources[reader.GetString(0)] = reader.GetString(1);
                    }
                }
                _cache[cacheKey] = resources;
            }
            return resources;
        }

        private class SQLiteResourceProvider : IResourceProvider
        {
            private readonly string _classKey;

            public SQLiteResourceProvider(string classKey)
            {
                _classKey = classKey;
            }

            /// <summary>
            /// The value in the culture asked for (else the current UI culture), else in its parent
            /// cultures up to the invariant one; null where none has the key.
            /// </summary>
            public object GetObject(string resourceKey, CultureInfo culture)
            {
                for (CultureInfo c = culture ?? CultureInfo.CurrentUICulture; ; c = c.Parent)
                {
                    object value = GetResources(_classKey, c.Name)[resourceKey];
                    if (value != null || c.Equals(CultureInfo.InvariantCulture))
                        return value;
                }
            }

            public IResourceReader ResourceReader
            {
                get { return new ResourceReader(GetResources(_classKey, "")); }
            }
        }

        private class ResourceReader : IResourceReader
        {
            private readonly Hashtable _resources;

            public ResourceReader(Hashtable resources)
            {
                _resources = resources;
            }

            public IDictionaryEnumerator GetEnumerator()
            {
                return _resources.GetEnumerator();
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return _resources.GetEnumerator();
            }

            public void Close()
            {
            }

            public void Dispose()
            {
            }
        }
    }
}
