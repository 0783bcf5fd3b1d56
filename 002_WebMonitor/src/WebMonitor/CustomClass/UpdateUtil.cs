using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using DevComponents.DotNetBar;

namespace WebMonitor.CustomClass
{
    /// <summary>
    /// The update check of the start: the local update list (UpdateList.xml beside the program)
    /// names the address of the server's list and the installed version; the server's list is
    /// downloaded beside it and its version compared.
    /// </summary>
    public static class UpdateUtil
    {
        public static string LocalConfigFilePath
        {
            get { return Path.Combine(Application.StartupPath, "UpdateList.xml"); }
        }

        private static string ServerConfigFilePath
        {
            get { return Path.Combine(Application.StartupPath, "UpdateList.server.xml"); }
        }

        /// <summary>
        /// The folder an update's files are downloaded into.
        /// </summary>
        private static string UpdateFolder
        {
            get { return Path.Combine(Application.StartupPath, "Update"); }
        }

        private static string ReadNode(string file, string name)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            XmlNode node = doc.SelectSingleNode("//" + name);
            return node == null ? null : node.InnerText.Trim();
        }

        public static bool DownloadConfigFile()
        {
            try
            {
                string url = ReadNode(LocalConfigFilePath, "Url");
                if (string.IsNullOrEmpty(url))
                {
                    return false;
                }
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(url, ServerConfigFilePath);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// True when the server's list names a newer version than the local one.
        /// </summary>
        public static bool IsUpdate()
        {
            string local = ReadNode(LocalConfigFilePath, "Version");
            string server = ReadNode(ServerConfigFilePath, "Version");
            if (string.IsNullOrEmpty(server))
            {
                return false;
            }
            return new Version(server) > new Version(string.IsNullOrEmpty(local) ? Application.ProductVersion : local);
        }

        /// <summary>
        /// Removes what an earlier update left: the downloaded files and the server's list.
        /// </summary>
        public static void DeleteUpdatedFiles()
        {
            if (Directory.Exists(UpdateFolder))
            {
                Directory.Delete(UpdateFolder, true);
            }
            if (File.Exists(ServerConfigFilePath))
            {
                File.Delete(ServerConfigFilePath);
            }
        }

        /// <summary>
        /// Starts a program that lies beside this one.
        /// </summary>
        public static void StartApplication(string fileName)
        {
            try
            {
                Process.Start(new ProcessStartInfo(Path.Combine(Application.StartupPath, fileName)) { WorkingDirectory = Application.StartupPath });
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message);
            }
        }
    }
}
