using System;
using System.Data;
using System.Linq;
using System.Reflection;
using MySql.Data.MySqlClient;
using WebMonitor.DBHelper;

namespace WebMonitor.Tests
{
    // What the test classes share: names no earlier run has used, the private fields and
    // handlers of the forms they drive, one value read from the database, and the id of a row inserted.
    static class Reach
    {
        public static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        public static T Get<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                {
                    return (T)f.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static void Call(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        public static object Scalar(string sql, params object[] values)
        {
            var parameters = values.Select((v, i) => new MySqlParameter("@p" + i, v)).ToArray();
            return Mysql.ExecuteScaler(sql, CommandType.Text, parameters);
        }

        /// <summary>Runs an INSERT with Scalar's parameters and gives the id it made.</summary>
        public static int Insert(string sql, params object[] values)
        {
            return Convert.ToInt32(Scalar(sql + "; SELECT LAST_INSERT_ID()", values));
        }
    }
}
