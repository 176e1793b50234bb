/*
 * Tests AutorunForm and Program.Main by running them in-process under Mono and reaching their
 * private fields and methods through reflection. The static constructor first writes a fake
 * OemVer.reg for each setup variant, plus shell scripts that leave a ".ran" mark file when run, in
 * place of the setup, the guide and the release notes. The click tests delete a mark, call a
 * private handler on a background thread while xdotool presses Return to close any message box,
 * then poll for the mark. Layout, INI, version and culture tests read private state directly.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Autorun.Tests
{
    /// <summary>
    /// Runs under Mono as its own exe, so Application.StartupPath is this folder, where the build
    /// put Autorun.exe, Autorun.exe.config and Autorun.ini. One class, so its tests never run at
    /// the same time and no key press reaches another test's window.
    /// </summary>
    public class AutorunFormTests
    {
        private static readonly string Here = Application.StartupPath;
        private static readonly string Setup = Path.Combine(Here, "APPS", "PROSETDX", "Winx64", "DxSetup.exe");
        private static readonly string Guide = Path.Combine(Here, "index.htm");
        private static readonly string Readme = Path.Combine(Here, "readme.txt");
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        static AutorunFormTests()
        {
            // Each variant's OemVer.reg holds the variant's name as its version.
            foreach (string variant in new[] { "Win32", "Winx64", "Win32Legacy", "Winx64Legacy" })
            {
                // Directory.CreateDirectory does nothing if the folder exists, so repeated runs in
                // the same build folder reuse it.
                string folder = Path.Combine(Here, "APPS", "PROSETDX", variant);
                Directory.CreateDirectory(folder);
                File.WriteAllText(Path.Combine(folder, "OemVer.reg"), "\"OEMVersion\"=\"" + variant + "\"\r\n");
            }
            // The Winx64 setup, the guide and the release notes only leave a mark that they ran.
            foreach (string file in new[] { Setup, Guide, Readme })
            {
                // $0 is the script's own path, so running file creates exactly file + ".ran", the
                // name ClickRuns polls for.
                File.WriteAllText(file, "#!/bin/sh\ntouch \"$0.ran\"\n");
                // The scripts must be executable to be started directly, and WaitForExit keeps a
                // later test from starting one before chmod has finished.
                Process.Start(new ProcessStartInfo("chmod", "+x \"" + file + "\"") { UseShellExecute = false }).WaitForExit();
            }
        }

        /// <summary>Deletes file's mark, runs click with its messages dismissed, then waits up to 30 s for the mark.</summary>
        private static bool ClickRuns(AutorunForm form, string click, string file)
        {
            // File.Delete does not throw when the mark is absent, and removing it first keeps a
            // mark left by an earlier run from passing the check.
            File.Delete(file + ".ran");
            // The handler is called as if the form itself were the sender. The assert fails if the
            // handler is still blocked after message dismissal gives up.
            Assert.True(RunDismissingMessages(() => Call(form, click, form, EventArgs.Empty)));
            // 60 polls of 500 ms give the 30 s limit. A process started by the handler may take a
            // moment to write its mark.
            for (int i = 0; i < 60 && !File.Exists(file + ".ran"); i++)
            {
                Thread.Sleep(500);
            }
            return File.Exists(file + ".ran");
        }

        private static T Field<T>(AutorunForm form, string name)
        {
            // GetField returns null for a misspelt name, so a wrong name shows up as a
            // NullReferenceException, not a failed assert.
            return (T)typeof(AutorunForm).GetField(name, Private).GetValue(form);
        }

        private static void SetField(AutorunForm form, string name, object value)
        {
            typeof(AutorunForm).GetField(name, Private).SetValue(form, value);
        }

        private static object Call(AutorunForm form, string name, params object[] args)
        {
            // Invoke wraps anything the method throws in a TargetInvocationException.
            return typeof(AutorunForm).GetMethod(name, Private).Invoke(form, args);
        }

        /// <summary>Presses Return, which dismisses a message box, until done holds or 30 s pass.</summary>
        private static void PressReturnUntil(Func<bool> done)
        {
            // done is checked before each press, so no key is sent once the work has finished.
            // Each done here waits up to 500 ms, which makes 60 rounds about 30 s.
            for (int i = 0; i < 60 && !done(); i++)
            {
                // xdotool sends the key to whichever window has focus, which is why these tests
                // must not run in parallel.
                Process.Start(new ProcessStartInfo("xdotool", "key Return") { UseShellExecute = false }).WaitForExit();
            }
        }

        /// <summary>Runs action on a thread of its own, dismissing its messages; false if it still runs.</summary>
        private static bool RunDismissingMessages(Action action)
        {
            // A background thread cannot keep the test process alive if the action never returns.
            var run = new Thread(() => action()) { IsBackground = true };
            run.Start();
            // Join(500) returns true as soon as the thread ends, which stops the presses.
            PressReturnUntil(() => run.Join(500));
            return !run.IsAlive;
        }

        [Fact]
        public void SecondLaunchOnlyShowsItsMessage()
        {
            // The mutex is created owned by this thread and is held until the block ends, so it
            // stays held for Main's whole run. Main must then return once its messages are
            // dismissed and leave no form open.
            using (new Mutex(true, "PROSetAutorun"))
            {
                MethodInfo main = typeof(AutorunForm).Assembly.GetType("Autorun.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
                Assert.True(RunDismissingMessages(() => main.Invoke(null, null)));
                Assert.Empty(Application.OpenForms);
            }
        }

        [Fact]
        public void StartCheckExitsWithCode1WhenAutorunIniIsMissing()
        {
            // A fresh, uniquely named folder with the exe and config but no Autorun.ini is what
            // the test name means by the INI being missing.
            string folder = Path.Combine(Path.GetTempPath(), "autorun-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.Copy(Path.Combine(Here, "Autorun.exe"), Path.Combine(folder, "Autorun.exe"));
            File.Copy(Path.Combine(Here, "Autorun.exe.config"), Path.Combine(folder, "Autorun.exe.config"));
            using (Process autorun = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(folder, "Autorun.exe") + "\"") { UseShellExecute = false }))
            {
                // Presses Return until the process exits; if it is still running after about 30 s,
                // HasExited is false and the test fails.
                PressReturnUntil(() => autorun.WaitForExit(500));
                Assert.True(autorun.HasExited);
                Assert.Equal(1, autorun.ExitCode);
            }
        }

        [Fact]
        public void MainWindowShowsTextsVersionAndCentredButtons()
        {
            using (var form = new AutorunForm())
            {
                form.Show();
                Button guide = Field<Button>(form, "guideButton");
                Button release = Field<Button>(form, "releaseButton");
                Assert.Equal("Network Connections", form.Text);
                // No fields are set here, so the label shows the version of whatever variant the
                // form picked by itself; that is the Win32 one in this environment.
                Assert.Equal("Version: Win32", Field<Label>(form, "versionLabel").Text);
                Assert.False(Field<Button>(form, "installButton").Visible);
                Assert.True(guide.Visible && release.Visible);
                Assert.Equal(new[] { guide.Width, guide.Width }, new[] { release.Width, Field<Button>(form, "installButton").Width });
                // The expected left edge is half of what remains of 584 after the button's width.
                // A button 200 wide, for example, gives (584 - 200) / 2 = 192.
                Assert.Equal(new[] { (584 - guide.Width) / 2, 140 }, new[] { guide.Left, guide.Top });
                Assert.Equal(new[] { (584 - guide.Width) / 2, 220 }, new[] { release.Left, release.Top });
            }
        }

        [Fact]
        public void ReadINIPathsGivesEachKeyItsOwnPath()
        {
            using (var form = new AutorunForm())
            {
                // The expected paths join StartupPath and the INI values with backslashes, even
                // under Mono.
                Assert.Equal(Here + "\\APPS\\PROSETDX\\Winx64\\DxSetup.exe", form.ReadINIPaths("DXSetupx64"));
                Assert.Equal(Here + "\\APPS\\PROSETDX\\Winx64Legacy\\DxSetup.exe", form.ReadINIPaths("DXSetupx64_Legacy"));
                // An unknown key still returns the folder followed by a single backslash, with
                // nothing after it.
                Assert.Equal(Here + "\\", form.ReadINIPaths("NoSuchKey"));
            }
        }

        [Fact]
        public void InstallButtonTakesTheFirstSlotForAMD64WithItsSetup()
        {
            using (var form = new AutorunForm())
            {
                form.Show();
                SetField(form, "OSbit", "AMD64");
                SetField(form, "NTVersion", new[] { 10, 0 });
                // SetPositions is called again after the fields change, because Show laid the
                // buttons out using the form's own detected values.
                Call(form, "SetPositions");
                Button install = Field<Button>(form, "installButton");
                Assert.True(install.Visible);
                // The install button takes 140 and the other two each move down one 80-pixel slot.
                Assert.Equal(new[] { 140, 220, 300 }, new[] { install.Top, Field<Button>(form, "guideButton").Top, Field<Button>(form, "releaseButton").Top });
            }
        }

        [Fact]
        public void InstallRunsTheSetupForTheOSAndProcessor()
        {
            using (var form = new AutorunForm())
            {
                SetField(form, "OSbit", "AMD64");
                SetField(form, "NTVersion", new[] { 10, 0 });
                // Setup is the Winx64 script, so this passes only if AMD64 on 10.0 chooses the
                // non-legacy x64 variant.
                Assert.True(ClickRuns(form, "installButton_Click", Setup));
            }
        }

        [Fact]
        public void GuideAndReleaseOpenTheFilesAutorunIniNamesFromAnyFolder()
        {
            string saved = Environment.CurrentDirectory;
            using (var form = new AutorunForm())
            {
                try
                {
                    // Moving the working directory away from the build folder shows that the
                    // handlers resolve the INI paths from StartupPath, not from the current
                    // directory.
                    Environment.CurrentDirectory = Path.GetTempPath();
                    Assert.True(ClickRuns(form, "guideButton_Click", Guide));
                    Assert.True(ClickRuns(form, "releaseButton_Click", Readme));
                }
                finally
                {
                    Environment.CurrentDirectory = saved;
                }
            }
        }

        [Fact]
        public void OnlySupportedVersionsInstallAndOnly61IsLegacy()
        {
            using (var form = new AutorunForm())
            {
                // An int[] cannot be treated as object[], so params wraps it and it reaches the
                // method as its single argument.
                Func<string, int, int, bool> rule = (name, major, minor) => (bool)Call(form, name, new[] { major, minor });
                Assert.False(rule("IsOSSupported", 6, 0));
                Assert.False(rule("IsOSSupported", 5, 1));
                Assert.True(rule("IsOSSupported", 6, 1));
                Assert.True(rule("IsOSSupported", 10, 0));
                Assert.True(rule("IsLegacyOS", 6, 1));
                Assert.False(rule("IsLegacyOS", 6, 0));
                Assert.False(rule("IsLegacyOS", 10, 0));
            }
        }

        [Fact]
        public void VersionComesFromTheVariantTheInstallWouldRun()
        {
            using (var form = new AutorunForm())
            {
                SetField(form, "OSbit", "AMD64");
                SetField(form, "NTVersion", new[] { 10, 0 });
                // The expected values are the variant names the static constructor wrote into each
                // OemVer.reg.
                Assert.Equal("Winx64", form.ReadVersionFromRegFile());
                SetField(form, "OSbit", "x86");
                SetField(form, "NTVersion", new[] { 6, 1 });
                // x86 on 6.1 picks the 32-bit legacy folder, matching IsLegacyOS being true only
                // for 6.1.
                Assert.Equal("Win32Legacy", form.ReadVersionFromRegFile());
            }
        }

        [Fact]
        public void NetworkingLinkClickMarksTheLinkVisited()
        {
            using (var form = new AutorunForm())
            {
                // The handler gets null for its event args, so it must not depend on them; any
                // message it shows is dismissed.
                Assert.True(RunDismissingMessages(() => Call(form, "networkingLink_LinkClicked", form, null)));
                Assert.True(Field<LinkLabel>(form, "networkingLink").LinkVisited);
            }
        }

        [Fact]
        public void NetworkingLinkFollowsTheCultureAndFallsBackToEnglish()
        {
            CultureInfo saved = Thread.CurrentThread.CurrentCulture;
            using (var form = new AutorunForm())
            {
                try
                {
                    // Changing the culture of the test thread affects this call only, and the
                    // finally block restores it so later tests on this thread keep their culture.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                    Assert.Contains("//de.networkvendor.example/", (string)Call(form, "GetLocalizedNetworkingString"));
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-CA");
                    // fr-CA is expected to give the US address, so a culture with no entry of its
                    // own falls back to English.
                    Assert.Contains("//us.networkvendor.example/", (string)Call(form, "GetLocalizedNetworkingString"));
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = saved;
                }
            }
        }
    }
}
