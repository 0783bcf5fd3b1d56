using System;
using System.Collections;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using CustomInstall;
using Xunit;

namespace WebMonitor.Tests
{
    public class InstallerTests
    {
        // Mono's installutil hands no arguments to the installers it runs, so the test acts as the
        // host does: it gives the installer a context holding TARGETDIR and calls Install and Uninstall.
        [Fact]
        public void InstallWritesMyIniAndPointsSphinxConfAtTheTargetFolder()
        {
            string target = Path.Combine(Path.GetTempPath(), "webmonitor-install-" + Path.GetRandomFileName()) + "/";
            Directory.CreateDirectory(target + "MySQL5.1");
            Directory.CreateDirectory(target + "sphinx");
            File.WriteAllText(target + "sphinx/sphinx.conf", "path = D:\\WebMonitor\\data\\rt_news\n");
            // The shipped batch files, as executables this machine can start.
            foreach (string bat in new[] { "MySQL5.1/install.bat", "sphinx/install.bat" })
            {
                File.WriteAllText(target + bat, "#!/bin/sh\nexit 0\n");
                Process.Start("chmod", "+x " + target + bat).WaitForExit();
            }

            var installer = new ProjectInstaller();
            installer.Context = new InstallContext(null, new[] { "TARGETDIR=" + target });
            installer.Install(new Hashtable());

            string myIni = File.ReadAllText(target + "MySQL5.1/my.ini");
            Assert.Contains("port=3366", myIni);
            Assert.Contains("basedir=" + target.TrimEnd('/') + "\\MySQL5.1", myIni);
            Assert.Equal("path = " + target + "data\\rt_news\n", File.ReadAllText(target + "sphinx/sphinx.conf"));

            installer.Uninstall(null);
            // Uninstall stops every searchd here too; it is started again as scripts/services.sh
            // starts it, for the tests that search the index.
            Process.Start("searchd", "--config \"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "sphinx.conf") + "\"").WaitForExit();
        }
    }
}
