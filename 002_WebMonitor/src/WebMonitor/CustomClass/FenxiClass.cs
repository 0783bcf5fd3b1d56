using System.Data;
using WebMonitor.DBHelper;

namespace WebMonitor.CustomClass
{
    /// <summary>
    /// 分析: each method gives a set of three tables, which the analysis form charts.
    /// </summary>
    public class FenxiClass
    {
        /// <summary>
        /// News counts by theme (first_name), by source (second_name) and by label (third_name).
        /// </summary>
        public DataSet FenxiNewsType()
        {
            return Mysql.GetDataSet("usp_fenxi_newstype", CommandType.StoredProcedure, null);
        }

        /// <summary>
        /// The most frequent keywords (keyword, num, description) for each news type (文章, 漫画,
        /// 图片).
        /// </summary>
        public DataSet FenxiHotKeyword()
        {
            return Mysql.GetDataSet("usp_fenxi_hotkeyword", CommandType.StoredProcedure, null);
        }

        /// <summary>
        /// Comment counts by label (name, num) for each news type (文章, 漫画, 图片).
        /// </summary>
        public DataSet FenxiPNJustify()
        {
            return Mysql.GetDataSet("usp_fenxi_pnjustify", CommandType.StoredProcedure, null);
        }
    }
}
