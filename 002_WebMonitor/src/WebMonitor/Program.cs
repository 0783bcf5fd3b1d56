using System;
using System.IO;
using System.Web;
using System.Data;
using System.Text;
using System.Threading;
using System.Diagnostics;
using System.Security.Principal;
using System.ServiceProcess;
using System.Windows.Forms;

using WebMonitor.CustomClass;
using WebMonitor.Utility;
using Gartador.Monitor.Engine.Common;


namespace WebMonitor
{
    /// <summary>
    /// Startup entry for the monitoring tool. Every step before the main window reports progress on
    /// the splash screen, and most steps catch their own failures so that startup carries on.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Windows versions before 6 have no elevation prompt, so the tool runs at once with
        /// whatever rights the user has. On 6 and later it runs only as administrator. Otherwise it
        /// starts a new copy of itself with a shell verb and ends this one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [STAThread]
        private static void Main()
        {
            //检查系统版本
            if (Environment.OSVersion.Version.Major < 6)
            {
                RunApplication();
                return;
            }

            //检查操作系统是否为 Vista或 win7 的管理员身份
            WindowsIdentity current = WindowsIdentity.GetCurrent();
            Application.EnableVisualStyles();
            WindowsPrincipal principal = new WindowsPrincipal(current);
            if (principal.IsInRole(WindowsBuiltInRole.Administrator))
            {
                Application.EnableVisualStyles();
                RunApplication();
                return;
            }
            else
            {
                //非管理员身份重新启动
                ProcessStartInfo info = new ProcessStartInfo();
                // The relaunch needs the shell to start the process, because the verb is honoured
                // only through it. This instance then exits without running the startup steps, so
                // only the relaunched copy goes on.
                info.FileName = Application.ExecutablePath;
                info.Verb = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53002);
                try
                {
                    Process.Start(info);
                }
                catch (System.ComponentModel.Win32Exception)
                {
                }
                Application.Exit();
            }
        }

        /// <summary>
        /// Runs the whole startup sequence while holding a named mutex, so one instance at a time
        /// gets past the check. Order matters: the database service must be running before the
        /// tunnel config, the MySQL settings and the schema update are handled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void RunApplication()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            bool createdNew;
            // The mutex is named after the product name and is held for the whole using block,
            // including Application.Run. A second launch therefore sees createdNew as false for as
            // long as the main window is open.
            using( Mutex mutex = new Mutex(true, Application.ProductName,out createdNew) )
            {
                if (createdNew)
                { 
                DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = true;
                    DevComponents.DotNetBar.MessageBoxEx.EnableGlass = true;
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    //设置启动界面
                    CustomForm.SplashScreen.Splasher.Show(typeof(CustomForm.SplashScreen.SplashForm));
                    System.Threading.Thread.Sleep(200);
                    CustomForm.SplashScreen.Splasher.Status = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53016);
                    MainForm f;
                    string version = string.Format(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53042), Application.ProductVersion);
                    CustomForm.SplashScreen.Splasher.Version = version;

                    System.Threading.Thread.Sleep(200);
                    try
                    {
                        CustomForm.SplashScreen.Splasher.Status = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53062);
                        // The update check runs only when a local update config file exists. Any
                        // exception in this block is swallowed, and startup goes on as if no
                        // update were found.
                        if (File.Exists(UpdateUtil.LocalConfigFilePath)) // 检查是否有更新
                        {
                            if (UpdateUtil.DownloadConfigFile())
                            {
                                if (UpdateUtil.IsUpdate())
                                {
                                    CustomForm.SplashScreen.Splasher.Status = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53088);
                                    System.Windows.Forms.DialogResult dr = MessageBox.Show(null, rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53118), rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53152), MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                                    if (dr == DialogResult.OK)
                                    {
                                        // Both services are stopped before the updater starts. The
                                        // early return then skips the main window, and leaving the
                                        // using block releases the mutex, so the updater is not
                                        // blocked by this instance.
                                        ServicesUnavailable(true, true);//更新前先停止数据备份和清楚清理两项服务
                                        //执行升级器
                                        string updaterexe = Application.StartupPath + rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53164);
                                        new System.Diagnostics.Process() { StartInfo = { WindowStyle = ProcessWindowStyle.Normal, CreateNoWindow = true, FileName = updaterexe, Arguments = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53204) } }.Start();
                                        return;
                                    }
                                }
                                else
                                {
                                    CustomForm.SplashScreen.Splasher.Status = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53216);
                                    // No update is pending, so the files left from an earlier
                                    // update are removed.
                                    UpdateUtil.DeleteUpdatedFiles();
                                }
                            }
                        }
                        else
                        {
                            CustomForm.SplashScreen.Splasher.Status = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53252);
                        }
                    }
                    catch (Exception e)
                    {
                    }

                    System.Threading.Thread.Sleep(200);
                    CustomForm.SplashScreen.Splasher.Status = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53282);
                    if (true)
                    {
                        // Only one licence state sets isNotLower to true. Every other state leaves
                        // it false, and a false value can bring up the registration prompt once
                        // the splash closes.
                        bool isNotLower = false;
                        Authentication Auth = new Authentication();
                        StaticCommon.registModel = Auth.GetRegistraInfo();
                        string registState = StaticCommon.registModel.State;
                        // This state shows the registration message at once. The message is then
                        // replaced, so later screens see the new text.
                        if (registState == rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53308))
                        {
                            MessageBox.Show(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53342) + StaticCommon.registModel.Message, rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53356), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                            StaticCommon.registModel.Message = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53368);
                        }
                        else if (registState == rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53316))
                        {
                            isNotLower = false;
                        }
                        else if (registState == rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53324))
                        {
                            isNotLower = false;
                        }
                        else if (registState == rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53330))
                        {
                            isNotLower = true;
                        }
                        else if (registState == rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53336))
                        {
                            isNotLower = false;
                        }
                        else
                        {
                            isNotLower = false;
                            // An unknown state shows the registration message next to the version
                            // on the splash screen.
                            CustomForm.SplashScreen.Splasher.Version = string.Format(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53380), version, StaticCommon.registModel.Message);
                        }
                        CustomForm.SplashScreen.Splasher.Status = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53408);
                        //是否最小化
                        IsMinForm = Boolret();
                        // This step and the other version-gated steps below run only when the
                        // product version is at or below a fixed version. A newer build skips
                        // them.
                        if (new Version(Application.ProductVersion) <= new Version(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53438)))
                        {
                            UpdateDirFile();
                        }
                        //启动数据库服务
                        try
                        {
                            CustomForm.SplashScreen.Splasher.Status = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53456);
                            // The service is started if needed, and the code then waits at most 20
                            // seconds for it to run. A timeout or a missing service throws, and
                            // the error only goes to the splash status, so startup continues.
                            ServiceController myServiceController = new ServiceController(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53490));
                            if (myServiceController.Status != ServiceControllerStatus.Running)
                            {
                                CustomForm.SplashScreen.Splasher.Status = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53514);
                                myServiceController.Start();
                            }
                            myServiceController.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, 20));
                        }
                        catch (Exception e)
                        {
                            CustomForm.SplashScreen.Splasher.Status = string.Format(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53548), e.Message);
                        }

                        //更新frpc.ini
                        if (new Version(Application.ProductVersion) <= new Version(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53624)))
                        {
                            checkFrpConfigurate();
                        }
                        //检查是否存在数据库服务
                        InstallMysql();
                        //修改MySql参数
                        if (new Version(Application.ProductVersion) <= new Version(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53642))) {
                            ModifyMySqlForm();
                        }

                        Thread.Sleep(200);
                        // The schema update runs after the service steps, because it needs a
                        // running database.
                        IsUpdateTable();
                        Thread.Sleep(200);
                        CustomForm.SplashScreen.Splasher.Status = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53660);
                        //读取链接关键字列表
                        NewsLableDictonary = NewsLableClass.GetNewsLableDictonary();
                        // Set only after the keyword dictionary has loaded, so readers can take it
                        // as a sign that data setup is done.
                        IsDataServiceInit = true;
                        ClickGetPingLun = IsOpenChatGetNews();
                        try
                        {
                            CustomForm.SplashScreen.Splasher.Status = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53686);
                            int nHide = 0;
                            // If this call throws, State and HideScreen keep their default values,
                            // false and 0.
                            State = (Gartador.Monitor.Engine.Common.StaticCommon.IsMaximum(out nHide));
                            HideScreen = nHide;
                        }
                        catch { }

                        Thread.Sleep(200);
                        CustomForm.SplashScreen.Splasher.Status = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53714);

                        f = MainForm.CreateInstance();
                        if (f == null)
                        {
                            MessageBox.Show(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53734), rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53748), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Application.Exit();
                            return;
                        }
                        CustomForm.SplashScreen.Splasher.Status = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53760);
                        Thread.Sleep(200);
                        CustomForm.SplashScreen.Splasher.Close();
                        // With this licence state and isNotLower false, the main window opens only
                        // after the registration dialog returns OK. A No answer or a cancelled
                        // dialog ends startup without showing the main window.
                        if (StaticCommon.registModel.State == rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53774) && !isNotLower)
                        {
                            DialogResult res = MessageBox.Show(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53782), rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53846), MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                            if (res == DialogResult.Yes)
                            {
                                CustomForm.SystemSet.SysRegistra reg = new CustomForm.SystemSet.SysRegistra();
                                if (reg.ShowDialog() == DialogResult.OK)
                                {
                                    Application.Run(f);
                                }
                            }
                        }
                        else
                            Application.Run(f);
                    }
                }
                else
                {
                    // Reached when another process already holds the mutex.
                    MessageBox.Show(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53858), rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53876));
                }
            }
        }

        //是否最小化启动
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static bool Boolret()
        {
            // Any exception while reading the config gives false, so startup is not minimised.
            try
            {
                string MinForm = ConfigHelper.GetConfig(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53888), rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53912));
                // The value is trimmed and lower-cased before comparing, so case and surrounding
                // spaces do not matter.
                return MinForm.Trim().ToLower() == rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53924) ? true : false;
            }
            catch { }
            return false;
        }

        //是否启动内网聊天删取
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static bool IsOpenChatGetNews()
        {
            try
            {
                string mark = ConfigHelper.GetConfig(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53936), rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53970));
                // Null, empty or unreadable config values all give false.
                return string.IsNullOrEmpty(mark) ? false : (mark.Trim().ToLower().Equals(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53984)) ? true : false);
            }
            catch { }
            return false;
        }




        //安装MYSQL服务
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static bool InstallMysql()
        {
            // Installs the MySQL service if it is missing, then starts it and waits for it.
            // Returns false, with the error on the splash status, if it is still missing after the
            // install or fails to start within 20 seconds.
            CustomForm.SplashScreen.Splasher.Status = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(53996);
            string MySqlServerName = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(54032);
            ServiceController MySqlController = null;
            bool isExistService = false;
            try
            {
                //1 检查是否安装过服务
                isExistService = IsExistServices(MySqlServerName);
                if (!isExistService)
                {
                    CustomForm.SplashScreen.Splasher.Status = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(54050);
                    //检查MYSQL安装目录是否存在
                    string MySqlPath = Application.StartupPath + rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(54090);
                    // If the expected file is not under the default folder, the whole startup tree
                    // is searched. The first match found is used, and its file part is cut off to
                    // leave the folder. If there is no match, the install stops.
                    if (!File.Exists(MySqlPath + rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(54116)))
                    {
                        //在下级目录中找
                        string[] files = Directory.GetFiles(Application.StartupPath, rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(54144), SearchOption.AllDirectories);
                        if (files != null && files.Length > 0)
                        {
                            MySqlPath = files[0].Replace(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(54170), "");
                        }
                        else
                        {
                            throw new Exception(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(54198));
                        }
                    }

                    //检查MYSQL配置文件是否存在
                    string IniMySqlPath = Application.StartupPath + rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(54254);
                    // The config file is looked up the same way. The first match also wins here.
                    if (!File.Exists(IniMySqlPath + rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(54272)))
                    {
                        //在下级目录中找
                        string[] files = Directory.GetFiles(Application.StartupPath, rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(54300), SearchOption.AllDirectories);
                        if (files != null && files.Length > 0)
                        {
                            IniMySqlPath = files[0].Replace(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(54326), "");
                        }
                        else
                        {
                            throw new Exception(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(54354));
                        }
                    }

                    //安装服务
                    string cmd = string.Format(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(54410), IniMySqlPath);
                    Process process = new Process();
                    process.StartInfo.FileName = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(54502);
                    process.StartInfo.WorkingDirectory = MySqlPath;

                    // The shell is driven through redirected standard input. The install command
                    // is written first, then a final line, and WaitForExit blocks until the shell
                    // process ends.
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.RedirectStandardInput = true;
                    process.StartInfo.RedirectStandardOutput = true;
                    process.StartInfo.RedirectStandardError = true;
                    process.StartInfo.CreateNoWindow = true;
                    process.Start();
                    process.StandardInput.WriteLine(cmd);
                    process.StandardInput.WriteLine(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(54520));
                    process.WaitForExit();

                }
                // The service list is checked again after installing, because the shell's exit
                // does not show whether the install worked.
                isExistService = IsExistServices(MySqlServerName);
                if (!isExistService)
                {
                    throw new Exception(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(54532));
                }
                else
                {
                    //启动服务
                    CustomForm.SplashScreen.Splasher.Status = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(54558);
                    System.Threading.Thread.Sleep(200);
                    MySqlController = new ServiceController(MySqlServerName);
                    CustomForm.SplashScreen.Splasher.Status = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(54588);
                    if (MySqlController.Status != ServiceControllerStatus.Running)
                    {
                        CustomForm.SplashScreen.Splasher.Status = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(54624);
                        MySqlController.Start();
                    }
                    MySqlController.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, 20));
                }
                return true;
            }
            catch (Exception e)
            {
                CustomForm.SplashScreen.Splasher.Status = string.Format(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(54664), e.Message);
                return false;
            }

        }


        //执行MySqlMyIni
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static bool ModifyMySqlForm()
        {
            // Runs the fixed SQL text against the database. Returns true only if at least one row
            // was affected. Any error gives false, with a status message.
            try
            {
                CustomForm.SplashScreen.Splasher.Status = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(54674);
                int effectNum = 0;
                string saveProc = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(54698);
                effectNum = DBHelper.Mysql.ExecuteNoneQuery(saveProc, CommandType.Text, null);

                return effectNum > 0;
            }
            catch (Exception e) {
                CustomForm.SplashScreen.Splasher.Status = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(55272);
                return false;
            }
        }


        //检查frpc配置
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static bool checkFrpConfigurate()
        {
            // Rewrites the tunnel-client config in place, swapping a fixed text for a path based
            // on where the file was found. The file is read and written back in Encoding.Default,
            // which keeps its encoding unchanged.
            try
            {
                StringBuilder str = new StringBuilder();
                string strHost = Application.StartupPath + rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(55312);
                string escape = "";
                if (!File.Exists(strHost))
                {
                    // If the file is not at its default place, the first match under the startup
                    // folder is used. If there is none, this throws and the method returns false.
                    string[] files = Directory.GetFiles(Application.StartupPath, rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(55354), SearchOption.AllDirectories);
                    if (files != null && files.Length > 0)
                    {
                        strHost = files[0];
                    }
                    else
                    {
                        throw new Exception(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(55380));
                    }
                }
                // Builds the text to insert from the file's own path: a fixed part is removed and
                // another part is substituted.
                escape = strHost.Replace(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(55450), "");
                escape = escape.Replace(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(55478), rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(55484));
                //读取文件
                StreamReader srh = new StreamReader(strHost, Encoding.Default, false, 1024 * 100);
                //一次性读取出来
                str.Append(srh.ReadToEnd().Trim());
                str.ToString();
                str = str.Replace(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(55490), escape);
                srh.Close();
                //写文件
                StreamWriter swh = new StreamWriter(strHost, false, Encoding.Default);
                swh.Write(str.ToString());
                swh.Close();
                return true;
            }
            catch (Exception e)
            {
                CustomForm.SplashScreen.Splasher.Status = string.Format(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(55512), e.Message);
                return false;
            }
        }



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static bool IsExistServices(string keyName)
        {
            // Exact, case-sensitive match on the service name against every installed service.
            ServiceController[] servicesController = ServiceController.GetServices();
            foreach (ServiceController controller in servicesController)
            {
                if (controller.ServiceName == keyName)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Stops each selected service that exists and is not already stopped, waiting up to 20
        /// seconds for each one. A timeout or error returns false, and any service not yet handled
        /// stays as it was.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static bool ServicesUnavailable(bool isUnServBak, bool isunCleanServBak)
        {
            try
            {
                if (isUnServBak)
                {
                    string mySQLServiceBak = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(55522);

                    if (IsExistServices(mySQLServiceBak))
                    {
                        //停止服务
                        ServiceController myServiceController = new ServiceController(mySQLServiceBak);
                        if (myServiceController.Status != ServiceControllerStatus.Stopped)
                        {
                            CustomForm.SplashScreen.Splasher.Status = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(55546);
                            myServiceController.Stop();
                            myServiceController.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 0, 20));
                        }
                    }
                }

                if (isunCleanServBak)
                {
                    string cleanServBak = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(55574);
                    if (IsExistServices(cleanServBak))
                    {
                        //停止服务
                        ServiceController cleanSeviceController = new ServiceController(cleanServBak);
                        if (cleanSeviceController.Status != ServiceControllerStatus.Stopped)
                        {
                            CustomForm.SplashScreen.Splasher.Status = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(55592);
                            cleanSeviceController.Stop();
                            cleanSeviceController.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 0, 20));
                        }
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                return false;
            }

        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        //数据库更新
        static bool IsUpdateTable()
        {

            try
            {
                // The script file is deleted only after DatabaseUpdate succeeds. A failed update
                // therefore runs again at the next start.
                if (File.Exists(DatabaseClass.DBScriptFileName))
                {
                    CustomForm.SplashScreen.Splasher.Status = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(55622);
                    //启动服务
                    string strMySqlService = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(55646);
                    ServiceController myServiceController = new ServiceController(strMySqlService);
                    // The service is started here again, so this method does not depend on the
                    // earlier start attempts having worked.
                    if (myServiceController.Status != ServiceControllerStatus.Running)
                    {
                        myServiceController.Start();
                    }
                    myServiceController.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, 20));
                    if (myServiceController.Status == ServiceControllerStatus.Running)
                    {
                        if (DatabaseClass.DatabaseUpdate())
                        {
                            File.Delete(DatabaseClass.DBScriptFileName);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads a service path from the registry and keeps the text before a fixed marker. If the
        /// key, the value or the marker is missing, the exception is swallowed and nothing is
        /// copied.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        //检查服务安装路劲
        private static void UpdateDirFile()
        {
            try
            {
                string key = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(55670);
                string path = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(55694) + key;
                string curPath = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(path).GetValue(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(55766)).ToString();
                int index = curPath.IndexOf(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(55788));
                curPath = curPath.Substring(0, index);
                DirectoryInfo source = new DirectoryInfo(curPath);
                DirectoryInfo target = new DirectoryInfo(Application.StartupPath + rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(55814));
                // Files are copied only when the registered folder differs from the folder under
                // the startup path. The copy goes from the startup-path folder into the registered
                // folder, after the first of the two services has been stopped.
                if (!string.Equals(source.FullName, target.FullName))
                {
                    CustomForm.SplashScreen.Splasher.Status = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(55836);
                    ServicesUnavailable(true, false);
                    CopyDirectory(target, source);
                }
            }
            catch { }
        }


        /// <summary>
        /// Recursive copy that overwrites files of the same name. Any exception ends the rest of
        /// the copy silently, which can leave the target partly updated.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void CopyDirectory(DirectoryInfo source, DirectoryInfo target)
        {
            try
            {
                if (!Directory.Exists(target.FullName))
                {
                    Directory.CreateDirectory(target.FullName);
                }
                foreach (FileInfo fi in source.GetFiles())
                {
                    // File.Copy here does not overwrite, so the old file is deleted first.
                    // Deleting a file that does not exist does not throw.
                    File.Delete(target.FullName + rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(55864) + fi.Name);
                    File.Copy(fi.FullName, target.FullName + rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(55870) + fi.Name);
                }
                foreach (DirectoryInfo sourceSubDirectory in source.GetDirectories())
                {
                    CopyDirectory(sourceSubDirectory, new DirectoryInfo(target.FullName + rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(55876) + sourceSubDirectory.Name));
                }
            }
            catch (Exception e)
            { }
        }

        private static bool isDataServiceInit;
        public static bool IsDataServiceInit
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return isDataServiceInit; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { isDataServiceInit = value; }
        }

        //获取全局的新闻关键字列表
        public static System.Collections.Generic.Dictionary<int, WebMonitor.Model.tb_newslable> NewsLableDictonary
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return newsLableDictonary; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { newsLableDictonary = value; }
        }

        private static System.Collections.Generic.Dictionary<int, WebMonitor.Model.tb_newslable> newsLableDictonary;
        //标志是否点点击了获取评论
        public static bool ClickGetPingLun {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return GlobalParams.ClickGetPingLun; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { GlobalParams.ClickGetPingLun = value; }
        }



        private static bool isMinForm;
        /// <summary>
        /// Set once during startup from the config. Only this class can change it.
        /// </summary>
        public static bool IsMinForm
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return isMinForm; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set { isMinForm = value; }
        }


        private static bool state;
        /// <summary>
        /// Set during startup from IsMaximum. It stays false if that call throws.
        /// </summary>
        public static bool State
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return state; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set { state = value; }
        }

        private static int hideScreen;
        /// <summary>
        /// The hide value returned by IsMaximum. It stays 0 if that call throws.
        /// </summary>
        public static int HideScreen
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return hideScreen; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set { hideScreen = value; }
        }
    }
}
