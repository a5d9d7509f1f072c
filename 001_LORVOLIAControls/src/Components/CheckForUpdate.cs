using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace LORVOLIA.Components
{
    /// <summary>
    /// Frissítés ellenőrző komponens: a VersionURL címen levő XML RootElement eleme alatti Version
    /// értékét hasonlítja a futó program verziójához, és a DownloadURL letöltési oldalt ajánlja fel.
    /// </summary>
    /// <example>&lt;WallpaperChanger&gt;&lt;Version&gt;1.1.0.0&lt;/Version&gt;&lt;DownloadURL&gt;http://…&lt;/DownloadURL&gt;&lt;/WallpaperChanger&gt;</example>
    public class CheckForUpdate : Component
    {
        #region Publikus attribútumok

        /// <summary>
        /// A verzió fájl gyökéreleme
        /// </summary>
        [Category("LORVOLIA Properties")]
        public string RootElement { get; set; }

        /// <summary>
        /// A verzió fájl címe
        /// </summary>
        [Category("LORVOLIA Properties")]
        public Uri VersionURL { get; set; }

        /// <summary>
        /// Igaz esetén a program indulása után egy ellenőrzés fut, amely csak újabb verziónál szól.
        /// </summary>
        [Category("LORVOLIA Properties"), DefaultValue(false)]
        public bool CheckWhenApplicationStarted { get; set; }

        #endregion

        #region Konstruktor

        public CheckForUpdate(IContainer container)
        {
            container.Add(this);
            // The first Idle comes once the program's message loop runs, after the form has read
            // its settings into CheckWhenApplicationStarted.
            Application.Idle += Application_Idle;
        }

        #endregion

        /// <summary>
        /// A háttérben elindítja az ellenőrzést; az eredményt üzenet ablak mutatja.
        /// </summary>
        public void StartAsyncCheck()
        {
            StartAsyncCheck(false);
        }

        private void Application_Idle(object sender, EventArgs e)
        {
            Application.Idle -= Application_Idle;
            if (CheckWhenApplicationStarted)
            {
                StartAsyncCheck(true);
            }
        }

        private void StartAsyncCheck(bool onlyWhenNewer)
        {
            WebClient client = new WebClient();
            // The completed event comes back on the calling (UI) thread.
            client.DownloadStringCompleted += delegate(object sender, DownloadStringCompletedEventArgs e)
            {
                client.Dispose();
                ShowResult(e, onlyWhenNewer);
            };
            client.DownloadStringAsync(VersionURL);
        }

        private void ShowResult(DownloadStringCompletedEventArgs e, bool onlyWhenNewer)
        {
            Version latestVersion;
            string downloadUrl;
            try
            {
                XmlDocument document = new XmlDocument();
                document.LoadXml(e.Result);
                XmlElement root = document[RootElement];
                latestVersion = new Version(root["Version"].InnerText.Trim());
                downloadUrl = root["DownloadURL"] == null ? null : root["DownloadURL"].InnerText.Trim();
            }
            catch
            {
                if (!onlyWhenNewer)
                {
                    MessageBox.Show("The check for update failed.", "Check for update failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }

            Version currentVersion = (Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly()).GetName().Version;
            if (latestVersion > currentVersion)
            {
                if (MessageBox.Show("A newer version (" + latestVersion + ") is available. Do you want to open its download page?", "New version available", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes
                    && !string.IsNullOrEmpty(downloadUrl))
                {
                    Process.Start(downloadUrl);
                }
            }
            else if (!onlyWhenNewer)
            {
                MessageBox.Show("You have the newest version (" + currentVersion + ").", "No new version", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
