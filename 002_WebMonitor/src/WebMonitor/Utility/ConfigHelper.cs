using System;
using System.Configuration;

namespace WebMonitor.Utility
{
    /// <summary>
    /// Reads and writes the program's appSettings; SetConfig saves them to the exe's .config file.
    /// </summary>
    public static class ConfigHelper
    {
        private static KeyValueConfigurationCollection settings;

        public static string GetConfig(string key)
        {
            // Under Mono, once System.Web's HttpUtility has run, ConfigurationManager.AppSettings
            // answers from the (empty) web configuration; so the settings are read from the
            // application's own configuration file.
            if (settings == null)
            {
                ExeConfigurationFileMap map = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
                settings = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None).AppSettings.Settings;
            }
            KeyValueConfigurationElement element = settings[key];
            return element == null ? null : element.Value;
        }

        public static string GetConfig(string key, string defaultValue)
        {
            return GetConfig(key) ?? defaultValue;
        }

        public static bool SetConfig(string key, string value)
        {
            try
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                if (config.AppSettings.Settings[key] == null)
                {
                    config.AppSettings.Settings.Add(key, value);
                }
                else
                {
                    config.AppSettings.Settings[key].Value = value;
                }
                config.Save(ConfigurationSaveMode.Modified);
                settings = null;
                ConfigurationManager.RefreshSection("appSettings");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
