using System;
using System.Data;
using MySql.Data.MySqlClient;
using WebMonitor.DBHelper;

namespace WebMonitor.CustomClass
{
    /// <summary>
    /// 系统设置: the rows (index, value) of the syssettings table.
    /// </summary>
    public class SysSettingsClass
    {
        public DataTable GetSysSettings()
        {
            return Mysql.GetDataTable("SELECT `index`, `value` FROM syssettings", CommandType.Text);
        }

        /// <summary>
        /// Saves the schedule interval and count, the report period and the software style.
        /// </summary>
        public bool UpdateBasicSysSettings(string schOptTime, string schOptNum, string reListTime, string permStation, out string errMsg)
        {
            return Update(new string[] { "SchOptTime", "SchOptNum", "ReListTime", "PermStation" }, new string[] { schOptTime, schOptNum, reListTime, permStation }, out errMsg);
        }

        /// <summary>
        /// Saves the most news kept before the oldest are deleted.
        /// </summary>
        public bool UpdateAcquisitionSettings(int autoDeleteMax, out string errMsg)
        {
            return Update(new string[] { "autoDeleteMax" }, new string[] { autoDeleteMax.ToString() }, out errMsg);
        }

        private bool Update(string[] keys, string[] values, out string errMsg)
        {
            errMsg = string.Empty;
            try
            {
                for (int i = 0; i < keys.Length; i++)
                {
                    Mysql.ExecuteNoneQuery("REPLACE INTO syssettings (`index`, `value`) VALUES (@index, @value)", CommandType.Text, new MySqlParameter[] {
                        new MySqlParameter("@index", keys[i]),
                        new MySqlParameter("@value", values[i])
                    });
                }
                return true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return false;
            }
        }
    }
}
