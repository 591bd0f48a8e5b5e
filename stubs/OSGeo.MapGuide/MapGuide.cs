// Stands in for the web-tier API of the MapGuide map server (OSGeo.MapGuide), which is not
// available here: only the members 003's GetMGTiles handler and MgFunctions_SetLayerStatus page
// call. The stand-in reaches the site over the map agent's HTTP operations, at the address the
// web-tier configuration file names ([SiteConnectionProperties] IpAddress and Port):
// http://IpAddress:Port/mapguide/mapagent/mapagent.fcgi. Tiles are fetched with GETTILEIMAGE.
// Runtime maps live in the map server's session repository, which the stand-in does not hold, so
// MgMap.Open fails.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace OSGeo.MapGuide
{
    public static class MapGuideApi
    {
        internal static Dictionary<string, string> Settings;

        /// <summary>Reads the "key = value" lines of the configuration file, keyed "Section.Key".</summary>
        public static void MgInitializeWebTier(string configFile)
        {
            var settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string section = "";
            foreach (string raw in File.ReadAllLines(configFile))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    section = line.Substring(1, line.Length - 2).Trim();
                else if (line.Length > 0 && !line.StartsWith("#") && !line.StartsWith(";") && line.Contains("="))
                    settings[section + "." + line.Substring(0, line.IndexOf('=')).Trim()] = line.Substring(line.IndexOf('=') + 1).Trim();
            }
            Settings = settings;
        }
    }

    public static class MgServiceType
    {
        public const int ResourceService = 0;
        public const int TileService = 5;
    }

    public class MgUserInformation : IDisposable
    {
        internal readonly string SessionId;
        internal readonly string UserName;

        public MgUserInformation(string sessionId)
        {
            SessionId = sessionId;
        }

        public MgUserInformation(string userName, string password)
        {
            UserName = userName;
        }

        public void Dispose() { }
    }

    public class MgSiteConnection : IDisposable
    {
        private string _agentUrl;
        private MgUserInformation _user;

        public void Open(MgUserInformation userInformation)
        {
            if (MapGuideApi.Settings == null)
                throw new InvalidOperationException("The web tier is not initialized.");
            string ip, port;
            if (!MapGuideApi.Settings.TryGetValue("SiteConnectionProperties.IpAddress", out ip) || !MapGuideApi.Settings.TryGetValue("SiteConnectionProperties.Port", out port))
                throw new InvalidOperationException("The web tier configuration names no site.");
            _agentUrl = "http://" + ip + ":" + port + "/mapguide/mapagent/mapagent.fcgi";
            _user = userInformation;
        }

        public MgService CreateService(int serviceType)
        {
            if (_agentUrl == null)
                throw new InvalidOperationException("The site connection is not open.");
            if (serviceType == MgServiceType.TileService)
                return new MgTileService(_agentUrl, _user);
            if (serviceType == MgServiceType.ResourceService)
                return new MgResourceService(_agentUrl, _user);
            throw new ArgumentOutOfRangeException("serviceType");
        }

        public void Dispose() { }
    }

    public abstract class MgService : IDisposable
    {
        protected readonly string AgentUrl;
        internal readonly MgUserInformation User;

        protected MgService(string agentUrl, MgUserInformation user)
        {
            AgentUrl = agentUrl;
            User = user;
        }

        /// <summary>The agent URL with the operation and the caller's session or user name.</summary>
        protected string Request(string operation)
        {
            string who = User.SessionId != null ? "&SESSION=" + Uri.EscapeDataString(User.SessionId) : "&USERNAME=" + Uri.EscapeDataString(User.UserName ?? "");
            return AgentUrl + "?OPERATION=" + operation + "&VERSION=1.2.0" + who;
        }

        public void Dispose() { }
    }

    public class MgResourceService : MgService
    {
        internal MgResourceService(string agentUrl, MgUserInformation user) : base(agentUrl, user) { }
    }

    public class MgTileService : MgService
    {
        internal MgTileService(string agentUrl, MgUserInformation user) : base(agentUrl, user) { }

        public MgByteReader GetTile(MgResourceIdentifier mapDefinition, string baseMapLayerGroupName, int tileColumn, int tileRow, int scaleIndex)
        {
            string url = Request("GETTILEIMAGE") +
                "&MAPDEFINITION=" + Uri.EscapeDataString(mapDefinition.ToString()) +
                "&BASEMAPLAYERGROUPNAME=" + Uri.EscapeDataString(baseMapLayerGroupName) +
                "&TILECOL=" + tileColumn + "&TILEROW=" + tileRow + "&SCALEINDEX=" + scaleIndex;
            using (WebClient client = new WebClient())
            {
                return new MgByteReader(client.DownloadData(url));
            }
        }
    }

    public class MgResourceIdentifier : IDisposable
    {
        private readonly string _resource;

        public MgResourceIdentifier(string resource)
        {
            _resource = resource;
        }

        public override string ToString()
        {
            return _resource;
        }

        public void Dispose() { }
    }

    public class MgByteReader : IDisposable
    {
        private readonly MemoryStream _content;

        internal MgByteReader(byte[] content)
        {
            _content = new MemoryStream(content);
        }

        public int Read(byte[] buffer, int length)
        {
            return _content.Read(buffer, 0, length);
        }

        public void Dispose()
        {
            _content.Dispose();
        }
    }

    public class MgMap
    {
        private readonly MgLayerCollection _layers = new MgLayerCollection();

        public void Open(MgResourceService resourceService, string mapName)
        {
            throw new InvalidOperationException("The runtime map '" + mapName + "' is held by the map server's session repository.");
        }

        public MgLayerCollection GetLayers()
        {
            return _layers;
        }

        public void Save(MgResourceService resourceService) { }
    }

    public class MgLayerCollection
    {
        private readonly Dictionary<string, MgLayer> _layers = new Dictionary<string, MgLayer>();

        /// <summary>The layer of that name, or null.</summary>
        public MgLayer GetItem(string name)
        {
            MgLayer layer;
            return _layers.TryGetValue(name, out layer) ? layer : null;
        }
    }

    public class MgLayer
    {
        private bool _visible;
        private bool _selectable;

        public void SetVisible(bool visible) { _visible = visible; }

        public void SetSelectable(bool selectable) { _selectable = selectable; }
    }
}
