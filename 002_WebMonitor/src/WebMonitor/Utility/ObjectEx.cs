using System;

namespace WebMonitor.Utility
{
    /// <summary>
    /// Reads database cell values: null and DBNull give null, anything else is converted.
    /// </summary>
    public static class ObjectEx
    {
        private static bool IsNull(object obj)
        {
            return obj == null || obj == DBNull.Value;
        }

        public static string GetString(this object obj)
        {
            return IsNull(obj) ? null : obj.ToString();
        }

        public static int? GetInt(this object obj)
        {
            int value;
            if (IsNull(obj) || !int.TryParse(obj.ToString(), out value))
            {
                return null;
            }
            return value;
        }

        public static bool? GetBoolean(this object obj)
        {
            if (IsNull(obj))
            {
                return null;
            }
            if (obj is bool)
            {
                return (bool)obj;
            }
            string text = obj.ToString().Trim();
            bool value;
            if (bool.TryParse(text, out value))
            {
                return value;
            }
            long number;
            if (long.TryParse(text, out number))
            {
                return number != 0;
            }
            return null;
        }

        public static DateTime? GetDateTime(this object obj)
        {
            if (IsNull(obj))
            {
                return null;
            }
            if (obj is DateTime)
            {
                return (DateTime)obj;
            }
            DateTime value;
            if (DateTime.TryParse(obj.ToString(), out value))
            {
                return value;
            }
            return null;
        }
    }
}
