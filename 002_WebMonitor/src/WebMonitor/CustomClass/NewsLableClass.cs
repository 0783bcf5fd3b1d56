using System.Collections.Generic;
using System.Data;
using WebMonitor.DBHelper;
using WebMonitor.Model;
using WebMonitor.Utility;

namespace WebMonitor.CustomClass
{
    /// <summary>
    /// 新闻标签
    /// </summary>
    public class NewsLableClass
    {
        /// <summary>
        /// All labels by id, in their display order; null when they cannot be read.
        /// </summary>
        public static Dictionary<int, tb_newslable> GetNewsLableDictonary()
        {
            DataTable dt = Mysql.GetDataTable("SELECT ID, Name, BgColor, FontColor, IsSystem, OrderNum FROM newslable ORDER BY OrderNum, ID", CommandType.Text);
            if (dt == null)
            {
                return null;
            }
            Dictionary<int, tb_newslable> dic = new Dictionary<int, tb_newslable>();
            foreach (DataRow row in dt.Rows)
            {
                tb_newslable lable = new tb_newslable();
                lable.ID = row["ID"].GetInt() ?? 0;
                lable.Name = row["Name"].GetString();
                lable.BgColor = row["BgColor"].GetString();
                lable.FontColor = row["FontColor"].GetString();
                lable.IsSystem = row["IsSystem"].GetBoolean() ?? false;
                lable.OrderNum = row["OrderNum"].GetInt() ?? 0;
                dic[lable.ID] = lable;
            }
            return dic;
        }
    }

    public static class NewsLabelProvider
    {
        /// <summary>
        /// The news labels, read afresh from the database.
        /// </summary>
        public static Dictionary<int, tb_newslable> Distance
        {
            get { return NewsLableClass.GetNewsLableDictonary(); }
        }
    }
}
