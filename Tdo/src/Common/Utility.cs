using System.Configuration;

namespace Tdo.Common
{
    /// <summary>
    /// Helpers shared by the generated models.
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// Returns the connection string stored under that name in the configuration of the
        /// running program, or null when the configuration has none by that name.
        /// </summary>
        public static string ReadConnectionStringIfExists(string name)
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[name];
            return settings == null ? null : settings.ConnectionString;
        }
    }
}
