using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Reflection;

namespace Utils
{
    /// <summary>
    /// Checks the version announced at the version-info address and installs the zip archive at the
    /// update-files address into the program's folder.
    /// </summary>
    public class Updater
    {
        private readonly string versionInfoUrl;
        private readonly string updateFilesUrl;
        private System.Timers.Timer updateTimer;

        public Updater(string versionInfoUrl, string updateFilesUrl)
        {
            this.versionInfoUrl = versionInfoUrl;
            this.updateFilesUrl = updateFilesUrl;
        }

        /// <summary>
        /// True when the announced version is newer than this program's; false when it is not, and
        /// when the address can't be reached or its text is no version.
        /// </summary>
        public bool ExistUpdate()
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    Version announced;
                    return Version.TryParse(client.DownloadString(versionInfoUrl).Trim(), out announced)
                        && announced > typeof(Updater).Assembly.GetName().Version;
                }
            }
            catch (WebException)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes every file of the update archive into the program's folder, over the old ones.
        /// </summary>
        public void UpdateFiles()
        {
            using (WebClient client = new WebClient())
            using (ZipArchive archive = new ZipArchive(new MemoryStream(client.DownloadData(updateFilesUrl))))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, entry.FullName);
                    if (entry.Name.Length == 0)
                    {
                        continue;
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    entry.ExtractToFile(path, true);
                }
            }
        }

        /// <summary>
        /// Repeats the check every interval milliseconds and installs an update when there is one.
        /// </summary>
        public void SubscribeUpdater(double interval)
        {
            updateTimer = new System.Timers.Timer(interval);
            updateTimer.Elapsed += (sender, e) =>
            {
                if (ExistUpdate())
                {
                    UpdateFiles();
                }
            };
            updateTimer.Start();
        }
    }
}
