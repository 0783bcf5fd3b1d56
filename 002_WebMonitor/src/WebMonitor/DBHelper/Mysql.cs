using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;
using WebMonitor.Utility;

namespace WebMonitor.DBHelper
{
    /// <summary>
    /// Runs commands against the MySQL database and the Sphinx index (SphinxQL), whose connection
    /// strings are the appSettings ConnectionString and SphinxConnectionString. Commands that
    /// change data throw on failure; the readers give null, as their callers check.
    /// </summary>
    public static class Mysql
    {
        public static string ConnectionString
        {
            get { return ConfigHelper.GetConfig("ConnectionString"); }
        }

        public static string SphinxConnectionString
        {
            get { return ConfigHelper.GetConfig("SphinxConnectionString"); }
        }

        private static MySqlCommand CreateCommand(MySqlConnection conn, string cmdText, CommandType cmdType, MySqlParameter[] parameters)
        {
            MySqlCommand cmd = new MySqlCommand(cmdText, conn);
            cmd.CommandType = cmdType;
            if (parameters != null)
            {
                // The collection is cleared after each run, so a parameter can go to several
                // commands in turn.
                cmd.Parameters.AddRange(parameters);
            }
            return cmd;
        }

        private static int Execute(string connectionString, string cmdText, CommandType cmdType, MySqlParameter[] parameters)
        {
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                conn.Open();
                using (MySqlCommand cmd = CreateCommand(conn, cmdText, cmdType, parameters))
                {
                    int rows = cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                    return rows;
                }
            }
        }

        public static int ExecuteNoneQuery(string cmdText, CommandType cmdType)
        {
            return ExecuteNoneQuery(cmdText, cmdType, null);
        }

        public static int ExecuteNoneQuery(string cmdText, CommandType cmdType, MySqlParameter[] parameters)
        {
            return Execute(ConnectionString, cmdText, cmdType, parameters);
        }

        /// <summary>
        /// Runs the command once for each parameter array, in one connection, and returns the
        /// total of the affected rows.
        /// </summary>
        public static int ExecuteNonQuery(string cmdText, CommandType cmdType, List<MySqlParameter[]> parameterList)
        {
            int total = 0;
            using (MySqlConnection conn = new MySqlConnection(ConnectionString))
            {
                conn.Open();
                foreach (MySqlParameter[] parameters in parameterList)
                {
                    using (MySqlCommand cmd = CreateCommand(conn, cmdText, cmdType, parameters))
                    {
                        total += cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                    }
                }
            }
            return total;
        }

        public static DataTable GetDataTable(string cmdText, CommandType cmdType)
        {
            return GetDataTable(cmdText, cmdType, null);
        }

        public static DataTable GetDataTable(string cmdText, CommandType cmdType, MySqlParameter[] parameters)
        {
            DataSet ds = GetDataSet(cmdText, cmdType, parameters);
            return (ds == null || ds.Tables.Count == 0) ? null : ds.Tables[0];
        }

        public static DataSet GetDataSet(string cmdText, CommandType cmdType, MySqlParameter[] parameters)
        {
            return GetDataSet(ConnectionString, cmdText, cmdType, parameters);
        }

        private static DataSet GetDataSet(string connectionString, string cmdText, CommandType cmdType, MySqlParameter[] parameters)
        {
            try
            {
                using (MySqlConnection conn = new MySqlConnection(connectionString))
                {
                    conn.Open();
                    using (MySqlCommand cmd = CreateCommand(conn, cmdText, cmdType, parameters))
                    using (MySqlDataAdapter adapter = new MySqlDataAdapter(cmd))
                    {
                        DataSet ds = new DataSet();
                        adapter.Fill(ds);
                        cmd.Parameters.Clear();
                        return ds;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogWriter.Error(ex, cmdText);
                return null;
            }
        }

        public static object ExecuteScaler(string cmdText, CommandType cmdType, MySqlParameter[] parameters)
        {
            using (MySqlConnection conn = new MySqlConnection(ConnectionString))
            {
                conn.Open();
                using (MySqlCommand cmd = CreateCommand(conn, cmdText, cmdType, parameters))
                {
                    object obj = cmd.ExecuteScalar();
                    cmd.Parameters.Clear();
                    return obj == DBNull.Value ? null : obj;
                }
            }
        }

        public static int ExecuteNoneQuerySphinx(string cmdText)
        {
            return ExecuteNoneQuerySphinx(cmdText, CommandType.Text, null);
        }

        public static int ExecuteNoneQuerySphinx(string cmdText, CommandType cmdType, MySqlParameter[] parameters)
        {
            return Execute(SphinxConnectionString, cmdText, cmdType, parameters);
        }

        public static DataSet GetDataSetSphinx(string cmdText, CommandType cmdType, MySqlParameter[] parameters)
        {
            return GetDataSet(SphinxConnectionString, cmdText, cmdType, parameters);
        }
    }
}
