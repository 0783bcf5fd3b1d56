// Stand-in for the maker's updater AutoUpdate.exe, which "检查更新" starts from the program's folder.
// It reads UpdateList.xml beside it as UpdateUtil does: the nodes Url (the address of the server's
// list) and Version (the installed version; without it, WebMonitor.exe's product version).
// The server's list has this form; a file's Url may be absolute or relative to the list's address,
// its Name is the path the file is written to in the program's folder:
//   <UpdateList>
//     <Version>1.2.0.0</Version>
//     <File Name="WebMonitor.exe" Url="WebMonitor.exe" />
//   </UpdateList>
// When the server's version is newer it downloads every File, writes that version into
// UpdateList.xml and says so in a message box; else it says the program is up to date.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;

namespace AutoUpdate
{
    internal static class Program
    {
        private const string Title = "自动更新";

        [STAThread]
        private static void Main()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            string listFile = Path.Combine(folder, "UpdateList.xml");
            if (!File.Exists(listFile))
            {
                MessageBox.Show("没有更新列表（" + listFile + "），无法检查更新。", Title);
                return;
            }
            XmlDocument local = new XmlDocument();
            local.Load(listFile);
            XmlNode url = local.SelectSingleNode("//Url");
            XmlNode version = local.SelectSingleNode("//Version") ?? local.DocumentElement.AppendChild(local.CreateElement("Version"));
            XmlDocument server = new XmlDocument();
            string updated = "";
            try
            {
                string listAddress = url.InnerText.Trim();
                string installed = version.InnerText.Trim();
                if (installed.Length == 0)
                {
                    installed = FileVersionInfo.GetVersionInfo(Path.Combine(folder, "WebMonitor.exe")).ProductVersion;
                }
                server.Load(listAddress);
                XmlNode serverVersion = server.SelectSingleNode("//Version");
                if (serverVersion == null || new Version(serverVersion.InnerText.Trim()) <= new Version(installed))
                {
                    MessageBox.Show("当前已是最新版本（" + installed + "）。", Title);
                    return;
                }
                using (WebClient client = new WebClient())
                {
                    foreach (XmlElement file in server.SelectNodes("//File"))
                    {
                        Uri address = new Uri(new Uri(listAddress), file.GetAttribute("Url"));
                        client.DownloadFile(address, Path.Combine(folder, file.GetAttribute("Name")));
                        updated += "\n" + file.GetAttribute("Name");
                    }
                }
                version.InnerText = serverVersion.InnerText.Trim();
            }
            catch (Exception ex)
            {
                MessageBox.Show("下载更新失败：" + ex.Message, Title);
                return;
            }
            local.Save(listFile);
            MessageBox.Show("已更新到版本 " + version.InnerText + "：" + updated, Title);
        }
    }
}
