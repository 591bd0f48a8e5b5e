using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using LorroVel.App;
using Microsoft.Win32;
using Xunit;

namespace Omnia.Tests
{
    [Collection("display")]
    public class LorroVelTests : IDisposable
    {
        const string OmniaServerKey = @"SOFTWARE\Omnia Server\Global Settings";
        readonly string dir = Path.Combine(Path.GetTempPath(), "lorrovel-test-" + Guid.NewGuid().ToString("N"));
        string WebConfig => Path.Combine(dir, "web.config");
        string MapIni => Path.Combine(dir, "Dbase", "map.ini");

        public LorroVelTests()
        {
            Directory.CreateDirectory(Path.Combine(dir, "Dbase"));
            Directory.CreateDirectory(Path.Combine(dir, "OmniaServer"));
            File.WriteAllText(WebConfig, "<configuration><connectionStrings>" +
                "<add name=\"OmniaDb\" connectionString=\"Data Source=wsrv;Initial Catalog=OMNIA_work;Integrated Security=False;User ID=wuser;Password=wpwd\" />" +
                "<add name=\"GartatroDb\" connectionString=\"Data Source=gsrv;Initial Catalog=GARTATRO;Integrated Security=False;User ID=guser;Password=gpwd\" />" +
                "</connectionStrings></configuration>");
            File.WriteAllText(MapIni, "[GENERAL]\r\nName=map\r\n[DATABASE]\r\nOmnia=DRIVER={SQL Server};SERVER=msrv;UID=muser;PWD=mpwd;DATABASE=MapDb\r\nTimeout=5\r\n");
            Environment.SetEnvironmentVariable("Dbase", Path.Combine(dir, "Dbase"));
        }

        public void Dispose() => Directory.Delete(dir, true);

        [Fact]
        public void RegistryPasswordIsScrambledAndUnscrambledByTheSameXor()
        {
            // even positions XOR 26, odd positions XOR 3, after trimming
            string scrambled = Security.Crypt(" ab ");
            Assert.Equal(new string(new[] { (char)('a' ^ 26), (char)('b' ^ 3) }), scrambled);
            Assert.Equal("secret", Security.Decrypt(Security.Crypt("secret")));
        }

        [Fact]
        public void StartFillsGartatroFromWebConfigAndOmniaFromMapIni()
        {
            var seen = Run(Config(true));

            Assert.Equal(new[] { "msrv", "MapDb", "muser", "mpwd", "gsrv", "GARTATRO", "guser", "gpwd" }, seen.Take(8));
            Assert.Equal(8, seen.Length);
        }

        [Fact]
        public void StartKeepsAMapIniPasswordWithAnEqualsSignAndTheLinesFurtherParts()
        {
            const string mapIni = "[DATABASE]\r\nOmnia=DRIVER={SQL Server};SERVER=msrv;UID=muser;PWD=mp=wd;DATABASE=MapDb;APP=map\r\n";
            File.WriteAllText(MapIni, mapIni);

            var seen = Run(Config(true));

            Assert.Equal(new[] { "msrv", "MapDb", "muser", "mp=wd" }, seen.Take(4));
            Assert.Equal(mapIni, File.ReadAllText(MapIni));
        }

        [Fact]
        public void SaveWritesWebConfigMapIniAndRegistryAndCloseEndsTheLog()
        {
            var seen = Run(Config(true), new[] { "o-srv", "o-db", "o-user", "o-pw", "g-srv", "g-db", "g-user", "g-pw" }, "btnSave", "btnClose");

            Assert.Equal(new[] { "box:Files saved", "log:LorroVel Ended" }, seen.Skip(8).Select(s => s.Replace("\r", "")).Where(s => !s.StartsWith("reg:")));
            var xml = new XmlDocument();
            xml.Load(WebConfig);
            Assert.Equal("Data Source=o-srv;Initial Catalog=o-db;Integrated Security=False;User ID=o-user;Password=o-pw;",
                xml.SelectSingleNode("//add[@name='OmniaDb']/@connectionString").Value);
            Assert.Equal("Data Source=g-srv;Initial Catalog=g-db;Integrated Security=False;User ID=g-user;Password=g-pw;",
                xml.SelectSingleNode("//add[@name='GartatroDb']/@connectionString").Value);
            Assert.Equal("[GENERAL]\r\nName=map\r\n[DATABASE]\r\nOmnia=DRIVER={SQL Server};SERVER=o-srv;UID=o-user;PWD=o-pw;DATABASE=o-db\r\nTimeout=5\r\n", File.ReadAllText(MapIni));
            Assert.Contains("reg:DATABASE_SERVER=o-srv", seen);
            Assert.Contains("reg:DATABASE_PASSWORD=" + Security.Crypt("o-pw"), seen);
            Assert.Contains("reg:GARTATRO_DATABASE_PASSWORD=" + Security.Crypt("g-pw"), seen);
        }

        [Fact]
        public void SaveWithoutPathWebServicesWritesNothing()
        {
            string mapIni = File.ReadAllText(MapIni);

            var seen = Run(Config(false), new[] { "o-srv" }, "btnSave");

            Assert.Equal(8, seen.Length);
            Assert.Equal(mapIni, File.ReadAllText(MapIni));
        }

        /// <summary>LorroVel's App.config, pointing at the test's files.</summary>
        string Config(bool withPathWebServices)
        {
            string config = Path.Combine(dir, "LorroVel.exe.config");
            File.WriteAllText(config, "<configuration><appSettings>" +
                (withPathWebServices ? "<add key=\"pathWebServices\" value=\"" + WebConfig + "\" />" : "") +
                "<add key=\"pathOmniaServer\" value=\"" + Path.Combine(dir, "OmniaServer") + "\" />" +
                "</appSettings></configuration>");
            return config;
        }

        /// <summary>Runs Form_Main in an application domain of its own that reads the given config.</summary>
        static string[] Run(string config, string[] values = null, params string[] clicks)
        {
            var domain = AppDomain.CreateDomain("LorroVel", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            var form = (FormMainDriver)domain.CreateInstanceAndUnwrap(typeof(FormMainDriver).Assembly.FullName, typeof(FormMainDriver).FullName);
            return form.Run(values ?? new string[0], clicks);
        }

        /// <summary>
        /// Opens Form_Main; returns the 8 text boxes as loaded, the caption of each message box
        /// shown (closed at once), the log's last line once closed and the registry values.
        /// </summary>
        public class FormMainDriver : MarshalByRefObject
        {
            static readonly string[] Fields = { "tbOmniaDataSource", "tbOmniaDbName", "tbOmniaDatabaseUsername", "tbOmniaDatabasePassword",
                "tbGartatroDataSource", "tbGartatroDbName", "tbGartatroDatabaseUsername", "tbGartatroDatabasePassword" };

            public string[] Run(string[] values, string[] clicks)
            {
                Registry.LocalMachine.CreateSubKey(OmniaServerKey).Close();
                var form = new Form_Main();
                var seen = Fields.Select(f => form.Controls.Find(f, true)[0].Text).ToList();
                var boxes = new List<string>();
                form.Shown += (s, e) =>
                {
                    for (int i = 0; i < values.Length; i++) form.Controls.Find(Fields[i], true)[0].Text = values[i];
                    using (DisplayFixture.CloseMessageBoxes(boxes, form))
                        foreach (string button in clicks) ((Button)form.Controls.Find(button, true)[0]).PerformClick();
                    if (!form.IsDisposed) form.Close();
                };
                System.Windows.Forms.Application.Run(form);
                seen.AddRange(boxes.Select(b => "box:" + b));
                if (clicks.Contains("btnClose")) seen.Add("log:" + File.ReadLines(form.LogFileName).Reverse().Skip(1).First().Substring(24));
                using (var key = Registry.LocalMachine.OpenSubKey(OmniaServerKey))
                    seen.AddRange(key.GetValueNames().Select(n => "reg:" + n + "=" + key.GetValue(n)));
                Registry.LocalMachine.DeleteSubKeyTree(OmniaServerKey);
                return seen.ToArray();
            }
        }
    }
}
