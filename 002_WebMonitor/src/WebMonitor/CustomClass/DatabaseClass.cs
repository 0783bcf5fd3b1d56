using System;
using System.IO;
using MySql.Data.MySqlClient;
using WebMonitor.DBHelper;

namespace WebMonitor.CustomClass
{
    /// <summary>
    /// Runs a database update script that an update left beside the program.
    /// </summary>
    public class DatabaseClass
    {
        public static string DBScriptFileName
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "update.sql"); }
        }

        /// <summary>
        /// Runs every statement of the script (DELIMITER lines allowed); false if one fails.
        /// </summary>
        public static bool DatabaseUpdate()
        {
            try
            {
                using (MySqlConnection conn = new MySqlConnection(Mysql.ConnectionString))
                {
                    MySqlScript script = new MySqlScript(conn, File.ReadAllText(DBScriptFileName));
                    script.Execute();
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.LogWriter.Error(ex, DBScriptFileName);
                return false;
            }
        }
    }
}
