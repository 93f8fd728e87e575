/*
 * Each test starts an HttpListener on a free loopback port. A background thread answers
 * /version-info with versionInfo and every other path with a zip holding update-probe.txt. The
 * tests check that only a higher announced version counts as an update, that UpdateFiles extracts
 * the zip into the program's folder, and that SubscribeUpdater installs by itself.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Utils;
using Xunit;

namespace EasyClick_Lite.Tests {
    /// <summary>
    /// Serves version-info and update-files from a server of the test's own on 127.0.0.1.
    /// </summary>
    public class UpdaterTests : IDisposable {

        private readonly HttpListener server = new HttpListener();
        private readonly string address;
        private readonly string probe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "update-probe.txt");
        private string versionInfo;

        public UpdaterTests() {
            // Binding to port 0 lets the OS pick a free port. It is released again and reused in
            // the HttpListener prefix.
            TcpListener port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            address = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port + "/";
            port.Stop();
            server.Prefixes.Add(address);
            server.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose() {
            // Closing the listener makes GetContext throw, which ends Serve. The probe file is
            // deleted so the next test starts without it.
            server.Close();
            File.Delete(probe);
        }

        private void Serve() {
            while (server.IsListening) {
                HttpListenerContext context;
                try {
                    context = server.GetContext();
                } catch (Exception) {
                    return;
                }
                byte[] body = context.Request.Url.AbsolutePath == "/version-info" ? Encoding.ASCII.GetBytes(versionInfo) : UpdateArchive();
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// leaveOpen keeps the MemoryStream usable after the archive is disposed. Disposal has to
        /// come before ToArray so the zip's directory is written.
        /// </summary>
        private static byte[] UpdateArchive() {
            MemoryStream zip = new MemoryStream();
            using (ZipArchive archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
            using (StreamWriter writer = new StreamWriter(archive.CreateEntry("update-probe.txt").Open())) {
                writer.Write("new version");
            }
            return zip.ToArray();
        }

        private Updater NewUpdater() {
            return new Updater(address + "version-info", address + "update-files");
        }

        [Fact]
        public void OnlyANewerAnnouncedVersionIsAnUpdate() {
            Version current = typeof(Updater).Assembly.GetName().Version;
            versionInfo = new Version(current.Major, current.Minor + 1, 0, 0) + "\n";
            Assert.True(NewUpdater().ExistUpdate());
            versionInfo = current.ToString();
            Assert.False(NewUpdater().ExistUpdate());
            versionInfo = "<html>not found</html>";
            Assert.False(NewUpdater().ExistUpdate());
            server.Stop();
            Assert.False(NewUpdater().ExistUpdate());
        }

        [Fact]
        public void UpdateFilesWritesTheArchiveIntoTheProgramsFolder() {
            File.WriteAllText(probe, "old version");
            NewUpdater().UpdateFiles();
            Assert.Equal("new version", File.ReadAllText(probe));
        }

        [Fact]
        public void TheSubscribedCheckInstallsAnUpdateWhenOneIsAnnounced() {
            versionInfo = "99.0.0.0";
            NewUpdater().SubscribeUpdater(1500);
            // Waits up to 100 × 100 ms for the subscribed check to write the probe file.
            for (int i = 0; i < 100 && !File.Exists(probe); i++) {
                Thread.Sleep(100);
            }
            // No update is announced from here on, so the file is written no more.
            versionInfo = "0.0";
            Thread.Sleep(500);
            Assert.Equal("new version", File.ReadAllText(probe));
        }
    }
}
