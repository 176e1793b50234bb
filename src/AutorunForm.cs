/*
 * Builds an installer launch window: the constructor checks that the INI and config files sit
 * beside the executable, reads setup, readme and guide paths from Autorun.ini, and loads localized
 * texts from resources. It also reads the version shown in the corner from an OemVer.reg file
 * picked by OS generation and architecture. Button widths are then made equal, the buttons are
 * centered, and only the buttons whose target files exist are stacked into fixed vertical slots.
 * The maxWidth field carries the widest button from ButtonSizer to CenterButtons, so sizing must
 * run first. Click handlers shell-execute the chosen file, setup program or localized web page.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Globalization;

namespace Autorun
{ 
    public partial class AutorunForm : Form
    {
        /// <summary>
        /// Widest button width in pixels, set by ButtonSizer and read by CenterButtons; it starts
        /// at zero and only ever grows.
        /// </summary>
        private int maxWidth = 0;

        /// <summary>
        /// Absolute paths built by ReadINIPaths, so each is the startup folder plus the value after
        /// '=' in the matching INI line.
        /// </summary>
        private string DXSetup_64;
        private string DXSetup_32;
        private string DXSetup_64_Legacy;
        private string DXSetup_32_Legacy;
        private string ReadmePath;
        private string GuidePath;
        private string strNetworkENU = "http://us.networkvendor.example/content/www/us/en/ethernet-controllers/ethernet-products.html";
        private string strNetworkFRA = "http://fr.networkvendor.example/content/www/fr/fr/ethernet-controllers/ethernet-products.html";
        private string strNetworkITA = "http://it.networkvendor.example/content/www/it/it/ethernet-controllers/ethernet-products.html";
        private string strNetworkPTB = "http://br.networkvendor.example/content/www/br/pt/ethernet-controllers/ethernet-products.html";
        private string strNetworkESN = "http://la.networkvendor.example/content/www/xl/es/ethernet-controllers/ethernet-products.html";
        private string strNetworkDEU = "http://de.networkvendor.example/content/www/de/de/ethernet-controllers/ethernet-products.html";
        private string strNetworkCHS = "http://cn.networkvendor.example/content/www/cn/zh/ethernet-controllers/ethernet-products.html";
        private string strNetworkCHT = "http://tw.networkvendor.example/content/www/tw/zh/ethernet-controllers/ethernet-products.html";
        private string strNetworkJPN = "http://jp.networkvendor.example/content/www/jp/ja/ethernet-controllers/ethernet-products.html";
        private string strNetworkKOR = "http://kr.networkvendor.example/content/www/kr/ko/ethernet-controllers/ethernet-products.html";
        /// <summary>
        /// Read from the machine-level environment, and compared only against "AMD64" and "x86";
        /// any other value leaves the install button hidden and makes installButton_Click report an
        /// unsupported architecture.
        /// </summary>
        private string OSbit = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE", EnvironmentVariableTarget.Machine);
        /// <summary>
        /// Holds {major, minor} of the OS version; the zeros here are replaced in the constructor
        /// before any check reads it.
        /// </summary>
        private int[] NTVersion = new int[2];

        /// <summary>
        /// Each button's text must already be set, since the width measured with AutoSize on
        /// depends on it.
        /// </summary>
        private void ButtonSizer(List<System.Windows.Forms.Button> bList)
        {
            foreach (Button b in bList)
            {
                // Turning AutoSize on lets the button grow to fit its text so its natural width
                // can be compared.
                b.AutoSize = true;
                if (b.Width > maxWidth) { maxWidth = b.Width; }
            }
            foreach (Button b in bList)
            {
                // AutoSize is turned off again so the assigned common width sticks.
                b.AutoSize = false;
                b.Width = maxWidth;
            }
        }

        /// <summary>
        /// Only X changes here; SetPositions later sets Y and keeps this X.
        /// </summary>
        private void CenterButtons(List<System.Windows.Forms.Button> bList)
        {
            int parentWidth = 584;
            // With the 584-pixel client width from the designer and a 200-pixel button, X = (584 -
            // 200) / 2 = 192.
            int newX = (parentWidth - maxWidth) / 2;
            foreach (Button b in bList)
            {
                b.Location = new System.Drawing.Point(newX, b.Location.Y);
            }
        }

        /// <summary>
        /// Visible buttons are stacked in the order install, guide, release; a hidden button takes
        /// no slot, so with no install button and both documents present, the guide lands at 140
        /// and the release button at 220.
        /// </summary>
        private void SetPositions()
        {
            int[] yPos = { 140, 220, 300 };
            int itemIndex = 0;
            bool useInstall = false;

            // Install stays hidden unless the OS is supported and the setup file for this OS
            // generation and architecture exists.
            installButton.Visible = false; 

            // Version 6.1 uses the legacy setup paths; every other supported version uses the
            // standard ones.
            if (IsOSSupported(NTVersion))
            {   
                if (IsLegacyOS(NTVersion))
                {
                    if ((OSbit == "AMD64") && (File.Exists(DXSetup_64_Legacy)))
                    {
                       useInstall = true;
                    }
                    else if ((OSbit == "x86") && (File.Exists(DXSetup_32_Legacy)))
                    {
                        useInstall = true;
                    }
                }
                else
                {
                    if ((OSbit == "AMD64") && (File.Exists(DXSetup_64)))
                    {
                        useInstall = true;
                    }
                    else if ((OSbit == "x86") && (File.Exists(DXSetup_32)))
                    {
                        useInstall = true;
                    }
                }
            }

            if (useInstall)
            {
                installButton.Location = new System.Drawing.Point(installButton.Location.X, yPos[itemIndex]);
                itemIndex++;
                installButton.Visible = true;
            }
            // A missing guide file hides its button instead of leaving a dead button on screen.
            if (File.Exists(GuidePath))
            {
                guideButton.Location = new System.Drawing.Point(guideButton.Location.X, yPos[itemIndex]);
                itemIndex++;
            }
            else
            {
                guideButton.Visible = false;
            }
            if (File.Exists(ReadmePath))
            {
                releaseButton.Location = new System.Drawing.Point(releaseButton.Location.X, yPos[itemIndex]);
                itemIndex++;
            }
            else
            {
                releaseButton.Visible = false;
            }
        }

        /// <summary>
        /// Returns the startup folder joined with the text after the first '=' on the first line
        /// that contains the feature text anywhere.
        /// </summary>
        public string ReadINIPaths(string feature)
        {
            string executableLocation = Application.StartupPath;
            string iniName = "Autorun.ini";
            executableLocation += "\\" + iniName;
            StreamReader sr = null;
            // The file beside the executable is tried first, then a relative name resolved against
            // the current working directory.
            if (File.Exists(executableLocation))
            {
                sr = File.OpenText(executableLocation);
            }
            else if (File.Exists(iniName))
            {
                sr = File.OpenText(iniName);
            }
            else
            {
                // After this message sr stays null, no lines are read, and the result is just the
                // startup folder followed by a backslash.
                MessageBox.Show("Missing Autorun.ini");
            }

            string line = null;
            string returnFileLoc = null;

            int i;

            if (sr != null)
            {
                while ((line = sr.ReadLine()) != null)
                {
                    if (line.Contains(feature))
                    {
                        i = line.IndexOf("=");
                        // For a line such as Readme=docs\readme.txt the result becomes the startup
                        // folder plus \docs\readme.txt.
                        returnFileLoc = line.Substring(i + 1);
                        break;
                    }
                }
                sr.Close();
            }
            return (Application.StartupPath + "\\" + returnFileLoc);
        }

        /// <summary>
        /// Returns null if the file is missing or has no OEMVersion line; the constructor then
        /// shows only the version prefix.
        /// </summary>
        public string ReadVersionFromRegFile()
        {
            string executableLocation = Application.StartupPath;
            // The 32-bit standard path is the default, used when the OS is not legacy and the
            // architecture is anything but AMD64.
            string fileName = "APPS\\PROSETDX\\Win32\\OemVer.reg";
            if (IsLegacyOS(NTVersion))
            {
                if (OSbit == "AMD64")
                {
                    fileName = "APPS\\PROSETDX\\Winx64Legacy\\OemVer.reg";
                }
                else
                {
                    fileName = "APPS\\PROSETDX\\Win32Legacy\\OemVer.reg";
                }
            }
            else
            {
                if (OSbit == "AMD64")
                {
                    fileName = "APPS\\PROSETDX\\Winx64\\OemVer.reg";
                }
            }
            executableLocation += "\\" + fileName;
            StreamReader sr = null;
            if (File.Exists(executableLocation))
            {
                sr = File.OpenText(executableLocation);
            }
            else if (File.Exists(fileName))
            {
                sr = File.OpenText(fileName);
            }
            else
            {
                MessageBox.Show("Missing Oemver.reg");
            }

            string line = null;
            string version = null;

            int i;

            if (sr != null)
            {
                while ((line = sr.ReadLine()) != null)
                {
                    if (line.Contains("OEMVersion"))
                    {
                        i = line.IndexOf("=");
                        // Skipping two characters drops the '=' and the opening quote: for
                        // "OEMVersion"="1.2" this leaves 1.2" before the next step.
                        version = line.Substring(i + 2);
                        // Removing the last character drops the closing quote, leaving 1.2.
                        version = version.Remove(version.Length - 1);
                        break;
                    }
                }
                sr.Close();
            }
            return version;
        }

        /// <summary>
        /// Shows an error naming the missing file and returns false; it does not stop the program
        /// itself.
        /// </summary>
        private bool pathExist(string path)
        {
            string executableLocation = Application.StartupPath;
            if (File.Exists(executableLocation + "//" + path))
            {
                return true;
            }
            else
            {
                MessageBox.Show("Error: missing " + path);
                return false;
            }
        }
        public AutorunForm()
        {
            // INI file and exe config have to be present to run. If missing, quit.
            if (!pathExist("Autorun.ini") | !pathExist("Autorun.exe.config"))
            {
                // The non-short-circuit | runs both checks, so a message appears for each missing
                // file before the process exits; the form is never built in that case.
                Environment.Exit(1);
            }

            InitializeComponent();
            // Must run before ReadVersionFromRegFile and SetPositions, both of which branch on the
            // OS version.
            NTVersion = GetOSMajorMinorVersions();

            // get the various paths from the INI file
            DXSetup_64 = ReadINIPaths("DXSetupx64");
            DXSetup_32 = ReadINIPaths("DXSetupx86");
            DXSetup_64_Legacy = ReadINIPaths("DXSetupx64_Legacy");
            DXSetup_32_Legacy = ReadINIPaths("DXSetupx86_Legacy");
            ReadmePath = ReadINIPaths("Readme");
            GuidePath = ReadINIPaths("UserGuide");

            // list of buttons to center
            List<System.Windows.Forms.Button> btnList = new List<System.Windows.Forms.Button>();
            // The designer's tab order puts install, guide and release in this same order.
            btnList.Add(installButton);
            btnList.Add(guideButton);
            btnList.Add(releaseButton);

            // setup strings from resource file for title, labels, and buttons
            this.Text = Autorun.Properties.Resources.TitleString;
            topLabel.Text = Autorun.Properties.Resources.TopLabelString;

            // Texts are assigned before ButtonSizer because the buttons are sized to fit them.
            versionLabel.Text = Autorun.Properties.Resources.VersionNumString + ReadVersionFromRegFile();
            releaseButton.Text = Autorun.Properties.Resources.ReleaseButtonString;
            guideButton.Text = Autorun.Properties.Resources.GuideButtonString;
            installButton.Text = Autorun.Properties.Resources.InstallButtonString;
            networkingLink.Text = Autorun.Properties.Resources.HyperlinkString;
            toolTip1.SetToolTip(networkingLink, Autorun.Properties.Resources.HyperlinkTooltipString);
            toolTip1.SetToolTip(guideButton, Autorun.Properties.Resources.GuideTooltipString);
            toolTip1.SetToolTip(releaseButton, Autorun.Properties.Resources.ReleaseTooltipString);
            toolTip1.SetToolTip(installButton, Autorun.Properties.Resources.InstallTooltipString);

            // make sure the header label is on top of the image
            topLabel.BringToFront();

            // handle buttons
            ButtonSizer(btnList);
            // Centering depends on maxWidth, which ButtonSizer has just computed.
            CenterButtons(btnList);
            // Runs last so hiding and slot placement work on the final sizes and X positions.
            SetPositions();
        }

        private int[] GetOSMajorMinorVersions()
        {
            // OSVersion's string form carries a platform name ahead of the numbers, which the
            // replace below strips.
            string v = Environment.OSVersion.ToString();

            // strip letters and space
            v = System.Text.RegularExpressions.Regex.Replace(v, "[A-Za-z ]", "");      

            // ex) 6.2.9200.0 converts to 6.2
            string[] versions = v.Split('.');
            int[] retVersion = new int[2];
            // Only the first two parts are kept; the build and revision are ignored.
            retVersion[0] = int.Parse(versions[0]);
            retVersion[1] = int.Parse(versions[1]);
            return retVersion;
        }

        /// <summary>
        /// Allowed unless the version is 6.2 on a non-server system, exactly 6.0, or has a major
        /// version of 5 or lower; for example 6.1, 6.3 and 10.0 all pass.
        /// </summary>
        private bool IsOSSupported(int[] NTVer)
        {
            bool NTAllow = true;

            if ((NTVer[0] == 6) && (NTVer[1] == 2))
            {
                // not supported for workstation OSes based on Windows 8
                bool isServerOS = OSCheck.IsWindowsServer();
                if (isServerOS == false)
                {
                    NTAllow = false;
                }
            }
            else if ((NTVer[0] == 6) && (NTVer[1] == 0))
            {
                NTAllow = false;
            }
            else if (NTVer[0] <= 5)
            {
                NTAllow = false;
            }
            return NTAllow;
        }

        /// <summary>
        /// True only for version 6.1; it selects the legacy setup programs and the legacy
        /// OemVer.reg folders.
        /// </summary>
        private bool IsLegacyOS(int[] NTVer)
        {
            bool isLegacy = false;
            if ((NTVer[0] == 6) && (NTVer[1] == 1))
            {
                isLegacy = true;
            }
            return isLegacy;
        }

        /// <summary>
        /// The match is on the exact culture name, so a culture such as fr-CA falls through to the
        /// English page.
        /// </summary>
        private string GetLocalizedNetworkingString()
        {
            //Regional and Language Options
            CultureInfo language = CultureInfo.CurrentCulture;
            string currentLang = language.ToString();
            switch (currentLang)
            {
                case "fr-FR":
                    return strNetworkFRA;
                case "it-IT":
                    return strNetworkITA;
                case "pt-BR":
                    return strNetworkPTB;
                case "es-ES":
                    return strNetworkESN;
                case "de-DE":
                    return strNetworkDEU;
                case "zh-CN":
                    return strNetworkCHS;
                case "zh-TW":
                    return strNetworkCHT;
                case "ja-JP":
                    return strNetworkJPN;
                case "ko-KR":
                    return strNetworkKOR;
                case "en-US":
                    return strNetworkENU;
                default:
                    return strNetworkENU;
            }
        }
        /// <summary>
        /// Any failure to start the URL is reported to the user instead of being rethrown.
        /// </summary>
        private void networkingLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Mark the link as visited.
            networkingLink.LinkVisited = true;

            // get the language version
            string url = GetLocalizedNetworkingString();

            try
            {
                Process.Start(url);
            }
            catch (Exception)
            {
                MessageBox.Show("Error: unable to open internet browser");
            }
        }

        private void guideButton_Click(object sender, EventArgs e)
        {
            ProcessStartInfo info = new ProcessStartInfo();
            info.UseShellExecute = true;
            // Shell execute opens the file that Autorun.ini names with its associated program.
            info.FileName = GuidePath;

            try
            {
                Process.Start(info);
            }
            catch (Exception)
            {
                // Any exception from Process.Start, not only a missing file, shows this message.
                MessageBox.Show("Error: file not found");
            }

        }
        private void releaseButton_Click(object sender, EventArgs e)
        {
            ProcessStartInfo info = new ProcessStartInfo();
            info.UseShellExecute = true;
            info.FileName = ReadmePath;

            try
            {
                Process.Start(info);
            }
            catch (Exception)
            {
                MessageBox.Show("Error: file not found");
            }
        }

        /// <summary>
        /// Uses the same architecture and legacy branches as SetPositions; the OS support check is
        /// not repeated because the button is hidden when it fails.
        /// </summary>
        private void installButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (OSbit == "AMD64")
                {
                    if (IsLegacyOS(NTVersion))
                    {
                        Process.Start(DXSetup_64_Legacy);
                    }
                    else
                    {
                        Process.Start(DXSetup_64);
                    }
                }
                else if (OSbit == "x86")
                {
                    if (IsLegacyOS(NTVersion))
                    {
                        Process.Start(DXSetup_32_Legacy);
                    }
                    else
                    {
                        Process.Start(DXSetup_32);
                    }
                }
                else
                {
                    MessageBox.Show("Error: Current architecture unsupported");
                }
            }
            catch (Exception)
            {
                // Any failure to start the setup program, whatever its cause, shows the localized
                // AdminErrorString message.
                MessageBox.Show(Autorun.Properties.Resources.AdminErrorString);
            }
        }
    }
}
