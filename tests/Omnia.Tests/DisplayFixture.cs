using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Omnia.Tests
{
    /// <summary>
    /// For the WinForms parts (LorroVel, the installer's message box): an Xvfb display unless
    /// DISPLAY is set, and Mono's machine registry in a folder of the tests' own.
    /// </summary>
    public sealed class DisplayFixture : IDisposable
    {
        readonly Process xvfb;
        readonly string registry = Path.Combine(Path.GetTempPath(), "omnia-tests-registry-" + Process.GetCurrentProcess().Id);

        public DisplayFixture()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registry);
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY"))) return;
            for (int n = 50 + Process.GetCurrentProcess().Id % 200; ; n++)
            {
                if (File.Exists("/tmp/.X" + n + "-lock")) continue;
                xvfb = Process.Start(new ProcessStartInfo("Xvfb", ":" + n + " -nolisten tcp -screen 0 1024x768x24") { UseShellExecute = false });
                for (int i = 0; i < 100 && !xvfb.HasExited && !File.Exists("/tmp/.X11-unix/X" + n); i++) Thread.Sleep(100);
                if (xvfb.HasExited) continue;
                Environment.SetEnvironmentVariable("DISPLAY", ":" + n);
                return;
            }
        }

        public void Dispose()
        {
            if (xvfb != null && !xvfb.HasExited) xvfb.Kill();
            if (Directory.Exists(registry)) Directory.Delete(registry, true);
        }

        /// <summary>
        /// Closes every message box the thread shows (a modal loop runs the timer) and records
        /// its caption in seen.
        /// </summary>
        public static System.Windows.Forms.Timer CloseMessageBoxes(List<string> seen, Form keep = null)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f != keep).ToArray())
                {
                    seen.Add(f.Text);
                    f.Close();
                }
            };
            timer.Start();
            return timer;
        }
    }

    [CollectionDefinition("display")]
    public class DisplayCollection : ICollectionFixture<DisplayFixture> { }
}
