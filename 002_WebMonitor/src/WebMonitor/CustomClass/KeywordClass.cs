/*
 * Runs keyword management and a keyword click log through MySQL stored procedures called via the
 * Mysql helper. Most methods catch exceptions and report them through errMsg or a null result;
 * ClearClickLog lets them reach the caller. Add and update read the new keyword ID from output
 * parameters picked by array position. The click log round-trips TreeNodeEx nodes: GetLogList
 * marks every node it builds with IsLast, and SaveLogList skips IsLast nodes, so entries loaded
 * from the log are not written back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MySql.Data.MySqlClient;
using System.Data;
using WebMonitor.Utility;

using WebMonitor.DBHelper;
using WebMonitor.Model;
using System.Windows.Forms;
using WebMonitor.CustomControl;

namespace WebMonitor.CustomClass
{
    public class KeywordClass
    {
        /// <summary>
        /// 添加关键字
        /// </summary>
        /// <param name="model"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public static bool KeyWordAdd(KeywordModel model, out string errMsg)
        {
            bool isOk = false;
            errMsg = string.Empty;
            try
            {
                // Output values are later read as para[7] (new ID) and para[8] (error text), so
                // this order must be kept. The spelling parameter is produced by the same
                // ChineseToSpell conversion that KeywordSearch applies to its search term.
                MySqlParameter[] para = new MySqlParameter[]{
                    new MySqlParameter {ParameterName = "?keywordNameAll"   ,DbType = DbType.String, Value = model.KW_NAMEALL},
                    new MySqlParameter {ParameterName = "?keywordNameAny"   ,DbType = DbType.String, Value = model.KW_NAMEANY},
                    new MySqlParameter {ParameterName = "?keywordnameNot"   ,DbType = DbType.String, Value = model.KW_NAMENOT},
                    new MySqlParameter {ParameterName = "?alarmvalue"       ,DbType = DbType.Int32,Value = model.KW_ALARMVALUE},
                    new MySqlParameter {ParameterName = "?themeid"          ,DbType = DbType.Int32, Value = model.THEMEID},
                    new MySqlParameter {ParameterName = "?typeid"           ,DbType = DbType.String, Value= model.TYPEID},
                    new MySqlParameter {ParameterName = "?keywordNameSpell" ,DbType = DbType.String, Value = SmartKernel.Framework.Core.SmartChineseSpell.ChineseToSpell(model.KW_NAMEALL) },
                    new MySqlParameter {ParameterName = "?newKeywordid"     ,DbType = DbType.Int32,Direction = ParameterDirection.Output},
                    new MySqlParameter {ParameterName = "?errorout"         ,DbType = DbType.String, Direction = ParameterDirection.Output}
                };

                Mysql.ExecuteNoneQuery("WebMonitorProAddKeyWord", CommandType.StoredProcedure, para);
                errMsg = para[8].Value.ToString();
                // A returned ID of null or "0" means the procedure refused the keyword. Any other
                // value, for example 42, marks success and is written back as KW_ID "42".
                if (para[7].Value == null || para[7].Value.ToString() == "0")
                {
                    isOk = false;
                }
                else
                {
                    isOk = true;
                    model.KW_ID = para[7].Value.ToString();
                }
            }
            catch (Exception efx)
            {
                // Exceptions come back as text rather than being thrown, and isOk stays false.
                errMsg = efx.Message;
            }

            return isOk;

        }

        /// <summary>
        /// 获取关键词列表
        /// </summary>
        /// <returns></returns>
        public System.Data.DataTable GetKeywordList()
        {

            try
            {
                // Returns null on any exception, so a caller can tell a failed query (null) from
                // no keywords (an empty table).
                System.Data.DataTable dt = Mysql.GetDataTable("WebMonitorProGetSimpleKeywordList", CommandType.StoredProcedure);
                return dt;
            }
            catch (Exception)
            {
                return null;
            }
        }


        /// <summary>
        /// 查询关键词信息
        /// </summary>
        /// <param name="keywordID"></param>
        /// <returns></returns>
        public KeywordModel KeywordSelect(string keywordID, out string errMsg)
        {
            KeywordModel model = null;
            errMsg = string.Empty;

            try
            {
                MySqlParameter[] arrPara = new MySqlParameter[]{
                    new MySqlParameter("?keywordid",keywordID)
                };

                System.Data.DataTable dt = Mysql.GetDataTable("WebMonitorProGetKeywordByID", CommandType.StoredProcedure, arrPara);
                // Only the first row is used. When no row comes back the result stays null and
                // errMsg stays empty, which tells not-found apart from an error.
                if (dt != null && dt.Rows.Count > 0)
                {
                    System.Data.DataRow row = dt.Rows[0];
                    model = new KeywordModel();
                    model.KW_ID = row["Keywordid"].ToString();
                    int out_alarmvalue;
                    // An alarm value that does not parse leaves KW_ALARMVALUE at the new model's
                    // default.
                    if (Int32.TryParse(row["alarmvalue"].ToString(), out out_alarmvalue))
                        model.KW_ALARMVALUE = out_alarmvalue;
                    model.KW_NAMEALL = row["keywordnameAll"].ToString();
                    model.KW_NAMEANY = row["keywordnameAny"].ToString();
                    model.KW_NAMENOT = row["keywordnameNot"].ToString();
                    model.KW_STATUS = row["State"].ToString();
                    model.THEMEID = row["themeId"].ToString();
                    model.THEMENAME = row["keywordTheme"].ToString();
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }

            return model;
        }



        /// <summary>
        /// 搜索关键词
        /// </summary>
        /// <param name="keyword"></param>
        /// <returns></returns>
        public static DataTable KeywordSearch(string keyword, out string errMsg)
        {
            DataTable dt = null;
            errMsg = string.Empty;
            try
            {

                // Both the raw term and its converted form are passed, so the procedure can match
                // either form.
                string keyword2 = SmartKernel.Framework.Core.SmartChineseSpell.ChineseToSpell(keyword); //拼音首字母缩写一起搜索
                MySqlParameter[] para = new MySqlParameter[]
                {
                    new MySqlParameter("?keyword",keyword),
                    new MySqlParameter("?keyword2",keyword2)
                };
                dt = Mysql.GetDataTable("WebMonitorProKeywordLikeSearch", CommandType.StoredProcedure, para);
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }
            return dt;
        }

        /// <summary>
        /// 删除关键词
        /// </summary>
        /// <param name="strKeywordID"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public bool KeywordDelete(string strKeywordID, out string errMsg)
        {
            bool isOk = false;
            errMsg = string.Empty;

            try
            {
                // An empty ID is treated as nothing to delete and reports success without calling
                // the database.
                if (string.IsNullOrEmpty(strKeywordID))
                    return true;

                MySqlParameter[] para = new MySqlParameter[]{
                    new MySqlParameter("?keywordid",strKeywordID),
                    new MySqlParameter("?result",MySqlDbType.Int32),
                    new MySqlParameter("?errorout",MySqlDbType.VarChar)
                };
                para[1].Direction = ParameterDirection.Output;
                para[2].Direction = ParameterDirection.Output;

                Mysql.ExecuteNoneQuery("WebMonitorProDelKeywordByKeywordId", CommandType.StoredProcedure, para);
                errMsg = para[2].Value == null ? string.Empty : para[2].Value.ToString();
                // Only an output result of exactly "1" counts as success. Any other value, or
                // none, returns false, and errMsg carries the procedure's text.
                if (para[1].Value != null && para[1].Value.ToString() == "1")
                    isOk = true;

            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }

            return isOk;
        }

        /// <summary>
        /// 更新关键字
        /// </summary>
        /// <param name="model"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public bool KeywordUpdate(KeywordModel model, out string errMsg)
        {
            bool isOk = false;
            errMsg = string.Empty;
            try
            {
                MySqlParameter[] para = new MySqlParameter[]{
                    new MySqlParameter("?keywordid",MySqlDbType.Int32),
                    new MySqlParameter("?themeid",MySqlDbType.Int32),
                    new MySqlParameter("?alarmvalue",MySqlDbType.Int32),
                    new MySqlParameter("?keywordnameAll",MySqlDbType.VarChar,50),
                    new MySqlParameter("?keywordnameAny",MySqlDbType.VarChar,50),
                    new MySqlParameter("?keywordnameNot",MySqlDbType.VarChar,50),
                    new MySqlParameter("?isusing",MySqlDbType.VarChar,1),
                    new MySqlParameter("?newKeywordid",MySqlDbType.Int32),
                    new MySqlParameter("?errorout",MySqlDbType.VarChar),
                    new MySqlParameter("?keywordNameSpell",MySqlDbType.VarChar,255)
                };

                // A missing ID is sent as SQL NULL rather than an empty string, which would not
                // fit the Int32 parameter.
                if (string.IsNullOrEmpty(model.KW_ID))
                    para[0].Value = DBNull.Value;
                else
                    para[0].Value = model.KW_ID;

                para[1].Value = model.THEMEID;
                para[2].Value = model.KW_ALARMVALUE;
                para[3].Value = model.KW_NAMEALL;
                para[4].Value = model.KW_NAMEANY;
                para[5].Value = model.KW_NAMENOT;
                // The status string goes into the one-character isusing parameter unchanged.
                para[6].Value = model.KW_STATUS;
                para[7].Direction = ParameterDirection.Output;
                para[8].Direction = ParameterDirection.Output;
                // The spelling column is recomputed from KW_NAMEALL on every update, so it follows
                // renamed keywords.
                para[9].Value = SmartKernel.Framework.Core.SmartChineseSpell.ChineseToSpell(model.KW_NAMEALL);

                Mysql.ExecuteNoneQuery("WebMonitorProUpdateKeyWord", CommandType.StoredProcedure, para);
                errMsg = para[8].Value.ToString();
                // As in KeyWordAdd, "0" or null means failure. On success KW_ID is replaced by the
                // ID the procedure returns.
                if (para[7].Value == null || para[7].Value.ToString() == "0")
                {
                    isOk = false;
                }
                else
                {
                    isOk = true;
                    model.KW_ID = para[7].Value.ToString();
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }

            return isOk;
        }

        /// <summary>
        /// 更新关键字状态(启用/禁用)
        /// </summary>
        /// <param name="keywordID"></param>
        /// <param name="isUsable"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public bool KeywordUpdateState(string keywordID, bool isUsable,out string errMsg)
        {
            bool isOk = false;
            errMsg = string.Empty;
            try
            {
                // As in delete, an empty ID returns true with no database call.
                if (string.IsNullOrEmpty(keywordID))
                    return true;

                MySqlParameter[] para=new MySqlParameter[]{
                    new MySqlParameter("?keywordid",keywordID),
                    new MySqlParameter("?istrue",isUsable?"1":"2")
                };

                Mysql.ExecuteNoneQuery("WebMonitorProKeywordUpdateState", CommandType.StoredProcedure,para);
                isOk = true;

            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }

            return isOk;
        }



        /// <summary>
        /// 获取点击过的关键词
        /// </summary>
        /// <returns></returns>
        public static List<TreeNodeEx> GetLogList()
        {
            List<TreeNodeEx> list = new List<TreeNodeEx>();
            try
            {
                DataTable dt = Mysql.GetDataTable("WebMonitorProGetClickLog", CommandType.StoredProcedure);
                if (dt != null && dt.Rows.Count > 0)
                {
                    TreeNodeEx node;
                    foreach (DataRow row in dt.Rows)
                    {
                        // Each row has its own try, so a row whose SearchType is not a
                        // TreeNodeType name is skipped rather than ending the whole load.
                        try
                        {
                            node = new TreeNodeEx();
                            node.TextValue = ObjectEx.GetString(row["SearchValue"]) ?? string.Empty;
                            node.Tag = ObjectEx.GetString(row["KeywordId"]);
                            // A null SearchType falls back to KeyWord. Parsing ignores case, so
                            // "keyword" is accepted.
                            node.NodeType = (TreeNodeType)Enum.Parse(typeof(TreeNodeType),
                                ObjectEx.GetString(row["SearchType"]) ?? TreeNodeType.KeyWord.ToString()
                                , true);
                            // The label is the enum's description, a full-width colon, then the
                            // search value. It is built before "]" is appended below, so the label
                            // does not show the bracket.
                            node.Text = node.ToolTipText = string.Format("{0}：{1}", EnumUtility.GetEnumDescription(node.NodeType), node.TextValue);
                            // IsLast marks nodes that came from the stored log. SaveLogList skips
                            // such nodes, so reloading and saving does not add duplicate entries.
                            node.IsLast = true;
                            //格式化keyowrdnodevalue为带]结尾
                            if (!string.IsNullOrEmpty(node.TextValue))
                                node.TextValue = node.TextValue + "]";

                            list.Add(node);
                        }
                        catch { }
                    }
                }
            }
            catch { }

            return list;
        }

        /// <summary>
        /// 保存点击过的关键词
        /// </summary>
        /// <param name="list"></param>
        public static void SaveLogList(List<TreeNodeEx> list)
        {
            if (list == null || list.Count == 0)
                return;
            List<string> keywordlist = new List<string>();
            foreach (TreeNodeEx node in list)
            {
                // Only the first node with a given TextValue is written, and nodes loaded from the
                // log are skipped. For example, two clicks on "abc]" produce one insert.
                if (!string.IsNullOrEmpty(node.TextValue) && !keywordlist.Contains(node.TextValue) && !node.IsLast)
                {

                    try
                    {
                        // The stored value is node.KeyWord, while duplicates are detected by
                        // node.TextValue.
                        Mysql.ExecuteNoneQuery("WebMonitorProAddWordClick", CommandType.StoredProcedure, new MySqlParameter[]{
                            new MySqlParameter{ ParameterName="?svalue",Value=node.KeyWord},
                            new MySqlParameter{ ParameterName="?KId",Value=node.Tag},
                            new MySqlParameter{ ParameterName="?Stype",Value=node.NodeType.ToString()},
                            new MySqlParameter{ ParameterName="?datetime",Value=node.DateTime,DbType=DbType.DateTime},
                        });
                    }
                    catch
                    { }
                    // The value is recorded even when the insert threw, so later nodes with the
                    // same TextValue are still skipped.
                    keywordlist.Add(node.TextValue);
                }
            }
        }

        /// <summary>
        /// 清除点击关键词
        /// </summary>
        public static void ClearClickLog()
        {
            // There is no catch here, so a database error reaches the caller.
            Mysql.ExecuteNoneQuery("WebMonitorProClearClickLog", CommandType.StoredProcedure);
        }

        /// <summary>
        /// 根据关键词ID获取关键词
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static DataTable GetKeywordById(string id)
        {
            DataTable dt = null;
            try
            {
                // This is the same procedure KeywordSelect calls, but the raw table is returned.
                // The result is null on any exception.
                dt = Mysql.GetDataTable("WebMonitorProGetKeywordByID", CommandType.StoredProcedure, new MySqlParameter[]{
                    new MySqlParameter{ ParameterName="?keywordid",Value=id,DbType=DbType.String}
                });

            }
            catch { }
            return dt;
        }
    }
}
