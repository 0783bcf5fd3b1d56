/*
 * Wraps MySQL stored-procedure calls made through the Mysql helper. Execute runs a procedure and
 * reads its last two parameters as an error text and a success flag. SetPagerParameters builds the
 * argument array that GetDataTable passes to proc_pager. GetEntity fetches rows from
 * proc_getentity by key.
 */
namespace WebMonitor.CustomClass
{
    using MySql.Data.MySqlClient;
    using System;
    using System.Data;
    using System.Runtime.CompilerServices;
    using WebMonitor.DBHelper;

    public class CommonClass
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Execute(string proc, MySqlParameter[] parameters)
        {
            // The procedure is expected to fill the last parameter with an error message and the
            // second-to-last with a result flag. At least two parameters are needed, and the last
            // one's Value must not be null before ToString is called on it.
            Mysql.ExecuteNoneQuery(proc, CommandType.StoredProcedure, parameters);
            string str = parameters[parameters.Length - 1].Value.ToString();
            if (!string.IsNullOrEmpty(str))
            {
                // Any non-empty error text becomes an exception carrying that text, so the caller
                // never sees a boolean for a failed call.
                throw new Exception(str);
            }
            // A null flag counts as 0; only a value of exactly 1 gives true, so any other number
            // also returns false.
            return (((parameters[parameters.Length - 2].Value == null) ? 0 : Convert.ToInt32(parameters[parameters.Length - 2].Value)) == 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MySqlParameter[] SetPagerParameters(string dataSource, string fields, int curPage, int pageRows, string orderStr, string whereStr)
        {
            // The names and order must match proc_pager's parameter list. p_recordCount is the
            // only parameter declared as output and sits last in the array.
            return new MySqlParameter[] { 
                new MySqlParameter { ParameterName = "p_datasource", Value = dataSource, DbType = DbType.String }, 
                new MySqlParameter { ParameterName = "p_fields", Value = fields, DbType = DbType.String }, 
                new MySqlParameter { ParameterName = "p_curpage", Value = curPage, DbType = DbType.Int32 }, 
                new MySqlParameter { ParameterName = "p_pagerows", Value = pageRows, DbType = DbType.String }, 
                new MySqlParameter { ParameterName = "p_orderstr", Value = orderStr, DbType = DbType.String }, 
                new MySqlParameter { ParameterName = "p_wherestr", Value = whereStr, DbType = DbType.String }, 
                new MySqlParameter { ParameterName = "p_recordCount", DbType = DbType.Int32, Direction = ParameterDirection.Output }
             };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable GetDataTable(MySqlParameter[] parameters)
        {
            return Mysql.GetDataTable("proc_pager", CommandType.StoredProcedure, parameters);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable GetEntity(string dataSource, string keyName, string keyValue, string fields)
        {
            // All four values are sent as strings, so a numeric key value must be converted to
            // text by the caller.
            MySqlParameter[] parameters = new MySqlParameter[] { 
                new MySqlParameter { ParameterName = "p_datasource", Value = dataSource, DbType = DbType.String }, 
                new MySqlParameter { ParameterName = "p_keyname", Value = keyName, DbType = DbType.String }, 
                new MySqlParameter { ParameterName = "p_keyvalue", Value = keyValue, DbType = DbType.String }, 
                new MySqlParameter { ParameterName = "p_fields", Value = fields, DbType = DbType.String }
             };
            return Mysql.GetDataTable("proc_getentity", CommandType.StoredProcedure, parameters);
        }
    }
}
