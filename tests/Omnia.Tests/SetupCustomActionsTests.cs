using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration.Install;
using System.IO;
using System.IO.Compression;
using Elvovia.Setup.ClassLibraries.CustomActions.Omnia;
using Microsoft.Win32;
using OmniaSetupWebCustomActions;
using Xunit;

namespace Omnia.Tests
{
    /// <summary>
    /// The web components' custom action, called as installutil calls it: Install then Commit on
    /// one saved state, Uninstall on the state Install saved, TARGETDIR= in the context (Mono's
    /// InstallContext keeps the '/' of "/TARGETDIR=" in the key).
    /// </summary>
    [Collection("display")]
    public class SetupCustomActionsTests : IDisposable
    {
        readonly string target = Path.Combine(Path.GetTempPath(), "omnia-web-test-" + Guid.NewGuid().ToString("N"));
        string Package => Path.Combine(target, OmniaSetupTools.WEB_PACKAGE_FILE);

        public SetupCustomActionsTests()
        {
            Directory.CreateDirectory(target);
            Registry.LocalMachine.DeleteSubKeyTree(OmniaSetupTools.WEB_REGISTRY_SUBKEY_PRODUCT_INFO, false);
        }

        public void Dispose()
        {
            Directory.Delete(target, true);
            Registry.LocalMachine.DeleteSubKeyTree(OmniaSetupTools.WEB_REGISTRY_SUBKEY_PRODUCT_INFO, false);
        }

        InstallerClass Installer() => new InstallerClass { Context = new InstallContext(null, new[] { "TARGETDIR=" + target, "WEBPORT=8080" }) };

        void LayPackage()
        {
            string content = Path.Combine(target + ".content", "WebServicesApp");
            Directory.CreateDirectory(content);
            File.WriteAllText(Path.Combine(content, "web.config"), "<configuration />");
            ZipFile.CreateFromDirectory(Path.GetDirectoryName(content), Package);
            Directory.Delete(Path.GetDirectoryName(content), true);
        }

        [Fact]
        public void InstallAndCommitUnzipThePackageAndKeepTheParametersInTheRegistry()
        {
            LayPackage();
            var state = new Hashtable();

            var installer = Installer();
            installer.Install(state);
            using (DisplayFixture.CloseMessageBoxes(new List<string>()))
                installer.Commit(state);

            Assert.Equal("<configuration />", File.ReadAllText(Path.Combine(target, "WebServicesApp", "web.config")));
            using (var key = Registry.LocalMachine.OpenSubKey(OmniaSetupTools.WEB_REGISTRY_SUBKEY_PRODUCT_INFO))
            {
                Assert.Equal(target, key.GetValue("TARGETDIR"));
                Assert.Equal("8080", key.GetValue("WEBPORT"));
            }
        }

        [Fact]
        public void UninstallRemovesTheUnzippedFilesAndTheProductInfo()
        {
            LayPackage();
            ZipFile.ExtractToDirectory(Package, target);
            File.WriteAllText(Path.Combine(target, "WebServicesApp", "user.txt"), "kept");
            Registry.LocalMachine.CreateSubKey(OmniaSetupTools.WEB_REGISTRY_SUBKEY_PRODUCT_INFO).SetValue("TARGETDIR", target);

            Installer().Uninstall(new Hashtable { ["TARGETDIR"] = target, ["WEBPORT"] = "8080" });

            Assert.Equal(new[] { "user.txt" }, Array.ConvertAll(Directory.GetFiles(Path.Combine(target, "WebServicesApp")), Path.GetFileName));
            Assert.Null(Registry.LocalMachine.OpenSubKey(OmniaSetupTools.WEB_REGISTRY_SUBKEY_PRODUCT_INFO));
        }

        [Fact]
        public void CommitWithAPackageThatCannotBeUnzippedWarnsAndFailsWithoutTouchingTheRegistry()
        {
            File.WriteAllText(Package, "not a zip");
            var state = new Hashtable();
            var installer = Installer();
            installer.Install(state);

            var boxes = new List<string>();
            using (DisplayFixture.CloseMessageBoxes(boxes))
                Assert.Throws<InstallException>(() => installer.Commit(state));

            Assert.Equal(new[] { "Warning" }, boxes);
            Assert.Null(Registry.LocalMachine.OpenSubKey(OmniaSetupTools.WEB_REGISTRY_SUBKEY_PRODUCT_INFO));
        }
    }
}
