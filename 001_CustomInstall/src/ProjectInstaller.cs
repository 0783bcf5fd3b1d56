using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.Text;
using System.IO;

namespace CustomInstall
{
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        public override void Install(System.Collections.IDictionary stateSaver)
        {
            base.Install(stateSaver);
            //install mysql

            try
            {
                string targetDir = Context.Parameters["TARGETDIR"];
                WriteFile(targetDir);
                ProcessStartInfo info = new ProcessStartInfo(string.Format("{0}\\MySQL5.1\\install.bat", targetDir));
                info.WindowStyle = ProcessWindowStyle.Hidden;
                info.UseShellExecute = true;
                Process process = Process.Start(info);
                process.WaitForExit(60000);//wait 60 second 

                //update sphinx config file param                
                string sphinxConfigFilePath = string.Format("{0}\\sphinx\\sphinx.conf", targetDir);
                string config = string.Empty;
                using (StreamReader sr = new StreamReader(sphinxConfigFilePath, Encoding.Default))
                {
                    config = sr.ReadToEnd();
                }
                config = config.Replace(@"D:\WebMonitor\", targetDir);
                using (StreamWriter sw = new StreamWriter(sphinxConfigFilePath, false, Encoding.Default))
                {
                    sw.Write(config);
                }
                //install sphinx             
                ProcessStartInfo sphinxInfo = new ProcessStartInfo(string.Format("{0}\\sphinx\\install.bat", targetDir));
                sphinxInfo.WindowStyle = ProcessWindowStyle.Hidden;
                sphinxInfo.UseShellExecute = true;
                process = Process.Start(sphinxInfo);
                process.WaitForExit(60000);//wait 60 second 

            }
            catch
            {

            }

        }
        public override void Uninstall(System.Collections.IDictionary savedState)
        {
            //stop process
            StopProcess("mysqld");
            //uninstall mysql
            try
            {
                string targetDir = Context.Parameters["TARGETDIR"];

                ProcessStartInfo info = new ProcessStartInfo(string.Format("{0}\\MySQL5.1\\uninstall.bat", targetDir));
                info.WindowStyle = ProcessWindowStyle.Hidden;
                info.UseShellExecute = true;
                Process process = Process.Start(info);
                process.WaitForExit(60000);//wait 60 second 
            }
            catch
            {

            }
            StopProcess("searchd");
            //uninstall sphinx
            try
            {
                string targetDir = Context.Parameters["TARGETDIR"];

                ProcessStartInfo info = new ProcessStartInfo(string.Format("{0}\\sphinx\\uninstall.bat", targetDir));
                info.WindowStyle = ProcessWindowStyle.Hidden;
                info.UseShellExecute = true;
                Process process = Process.Start(info);
                process.WaitForExit(60000);//wait 60 second 
            }
            catch
            {

            }
            base.Uninstall(savedState);
        }
        private void WriteFile(string dirPath)
        {
            string parentDir = Path.GetDirectoryName(dirPath);
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("[client]");
            sb.AppendLine("port=3366");
            sb.AppendLine("[mysql]");
            sb.AppendLine("default-character-set=utf8");
            sb.AppendLine("[mysqld]");
            sb.AppendLine("port=3366");
            sb.AppendLine(string.Format("basedir={0}\\MySQL5.1", parentDir));
            sb.AppendLine(string.Format("datadir={0}\\MySQL5.1\\Data", parentDir));
            sb.AppendLine("default-character-set=utf8");
            sb.AppendLine("skip-name-resolve");
            sb.AppendLine("default-storage-engine=INNODB");
            sb.AppendLine("sql-mode=\"STRICT_TRANS_TABLES,NO_AUTO_CREATE_USER,NO_ENGINE_SUBSTITUTION\"");
            sb.AppendLine("max_connections=100");
            sb.AppendLine("table_cache=256");
            sb.AppendLine("tmp_table_size=17M");
            sb.AppendLine("myisam_max_sort_file_size=100G");
            sb.AppendLine("myisam_sort_buffer_size=34M");
            sb.AppendLine("key_buffer_size=25M");
            sb.AppendLine("read_buffer_size=64K");
            sb.AppendLine("read_rnd_buffer_size=256K");
            sb.AppendLine("sort_buffer_size=256K");
            sb.AppendLine("innodb_additional_mem_pool_size=2M");
            sb.AppendLine("innodb_log_buffer_size=1M");
            sb.AppendLine("innodb_buffer_pool_size=47M");
            sb.AppendLine("innodb_log_file_size=24M");
            FileStream fs = new FileStream(string.Format("{0}\\MySQL5.1\\my.ini", parentDir), FileMode.Create);
            StreamWriter sw = new StreamWriter(fs);
            sw.Write(sb.ToString());
            sw.Close();
            fs.Close();
        }
        private void StopProcess(string ProcessName)
        {
            try
            {
                Process[] allProcess = Process.GetProcessesByName(ProcessName);
                foreach (Process process in allProcess)
                {
                    process.Kill();
                }
            }
            catch
            {
            }
        }
    }
}
