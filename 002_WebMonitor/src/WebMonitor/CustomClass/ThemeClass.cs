/*
 * Wraps MySQL stored procedures that add, edit, enable or disable, delete, move and read themes
 * and theme categories, and also fetch a table of all themes and a keyword string for given theme
 * ids. Each method builds a MySqlParameter array, passes it with a procedure name to the Mysql or
 * CommonClass helpers, and then reads output parameters or result rows. Most methods catch
 * exceptions and return false, null or a default model, putting the message in an out errMsg where
 * one exists. GetKeyWordsByTheme lets exceptions reach the caller, and ThemeUpdateCatalog shows
 * them in a message box. The save methods write the id returned by the procedure back into the
 * ThemeModel they were given, and the class keeps no state between calls.
 */
using System;
using System.Data;
using DevComponents.DotNetBar;
using WebMonitor.Model;
using WebMonitor.DBHelper;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace WebMonitor.CustomClass
{
    /// <summary>
    /// 功能描述    ：    主题/主题分类 管理类
    /// </summary>
    [Serializable]
    public class ThemeClass
    {
        /// <summary>
        /// 功能描述：  主题/主题分类 添加、修改方法
        /// </summary>
        /// <param name="themeModel">model实体</param>
        /// <param name="errMsg">log日志</param>
        /// <returns>成功true 失败false</returns>
        public static bool ThemeUpdate(ThemeModel themeModel, out string errMsg)
        {
            // result starts false, so any exception caught below yields false with errMsg holding
            // the exception message.
            bool result = false;
            errMsg = string.Empty;
            try
            {
                // Outputs are read back by index after the call, so v_rowID must stay at 5 and
                // v_outMsg at 6 if entries are added or moved. The declared sizes cap INTEREST at
                // 4 characters and THEMENAME at 30.
                MySqlParameter[] parameters = 
                {
                    new MySqlParameter("p_THEMEID",MySqlDbType.Int32),
                    new MySqlParameter("p_INTEREST",MySqlDbType.VarChar,4),
                    new MySqlParameter("p_MONITORTIME",MySqlDbType.Int32),
                    new MySqlParameter("p_STATION",MySqlDbType.Int16,1),
                    new MySqlParameter("p_THEMENAME",MySqlDbType.VarChar,30),
                    new MySqlParameter("v_rowID",MySqlDbType.Int32){Direction=ParameterDirection.Output},
                    new MySqlParameter("v_outMsg",MySqlDbType.VarChar){Direction=ParameterDirection.Output}
                };

                // An empty or null THEMEID is sent as SQL NULL instead of an empty string; any
                // other value is passed as text to the Int32 parameter.
                if (string.IsNullOrEmpty(themeModel.THEMEID))
                {
                    parameters[0].Value = System.DBNull.Value;
                }
                else
                {
                    parameters[0].Value = themeModel.THEMEID;
                }
                parameters[1].Value = themeModel.INTEREST;
                parameters[2].Value = themeModel.MONITORTIME;
                parameters[3].Value = themeModel.STATION;
                parameters[4].Value = themeModel.THEMENAME;


                Mysql.ExecuteNoneQuery("PRO_THEM_UPDATE", CommandType.StoredProcedure, parameters);

                // The procedure's message is copied even on success, so errMsg can be non-empty
                // when the method returns true.
                errMsg = parameters[6].Value.ToString();
                // Only "-1" counts as failure: for example, v_rowID 15 returns true and sets
                // THEMEID to "15", while -1 returns false and leaves THEMEID as it was.
                if (parameters[5].Value.ToString() == "-1")
                {
                    result = false;
                }
                else
                {
                    result = true;
                    themeModel.THEMEID = parameters[5].Value.ToString();
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// 功能描述：  修改主题状态 （启用/停用）
        /// </summary>
        /// <param name="themeID">主题ID</param>
        /// <param name="isUsable">启用/停用 状态</param>
        /// <returns></returns>
        public bool ThemeUpdateState(string themeID,bool isUsable, out string errMsg)
        {
            bool result = false;
            errMsg = string.Empty;

            try
            {
                // An empty id is treated as nothing to change, so the method returns true without
                // calling the database.
                if (string.IsNullOrEmpty(themeID))
                {
                    return true;
                }
                MySqlParameter[] parameters = 
                {
                    new MySqlParameter("p_THEMEID",themeID),
                    new MySqlParameter("p_ISUSABLE",isUsable)
                };

                Mysql.ExecuteNoneQuery("PRO_THEM_UPDATESTATE", CommandType.StoredProcedure, parameters);

                // No output is read here, so true only means the procedure call did not throw.
                result = true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// 功能描述：  删除主题/主题分类
        /// </summary>
        /// <param name="themeID">主题ID（或 主题分类ID）</param>
        /// <param name="errMsg">log日志</param>
        /// <returns>成功true 失败false</returns>
        public bool ThemeDelete(string themeID, out string errMsg)
        {
            bool result = false;
            errMsg = string.Empty;
            try
            {
                // Throwing inside the try routes the empty-id case through the catch, so the
                // method returns false with this text in errMsg.
                if (string.IsNullOrEmpty(themeID))
                {
                    throw new Exception("主题ID 为空，请检查！");
                }
                MySqlParameter[] parameters = 
                {
                    new MySqlParameter("p_THEMEID",themeID),
                    new MySqlParameter("v_outMsg",MySqlDbType.Int32){Direction=ParameterDirection.Output},
                    new MySqlParameter("v_rowID",MySqlDbType.VarChar){Direction=ParameterDirection.Output}
                };


                Mysql.ExecuteNoneQuery("PRO_THEM_DELETE", CommandType.StoredProcedure, parameters);

                errMsg = parameters[2].Value.ToString();
                // Any value other than "-1" in the output at index 1 counts as success, whatever
                // message arrived at index 2.
                if (parameters[1].Value.ToString() == "-1")
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// 功能描述：  根据主题ID 查询主题
        /// </summary>
        /// <param name="themeID">主题ID</param>
        /// <param name="errMsg">log日志</param>
        /// <returns>ThemeModel</returns>
        public static ThemeModel ThemeSelect(string themeID, out string errMsg)
        {
            // The model starts as null, so a missing row, an empty id or a query error all return
            // null, whereas ThemeTypeSelect returns a model in every case.
            ThemeModel themeModel = null;
            errMsg = string.Empty;

            try
            {
                if (string.IsNullOrEmpty(themeID))
                {
                    throw new Exception("主题ID 不能为空！");
                }
                MySqlParameter[] parameters = 
                {
                    new MySqlParameter("p_id",themeID)
                };

                DataTable dt = Mysql.GetDataTable("PRO_THEM_SELECT", CommandType.StoredProcedure, parameters);

                if (dt != null && dt.Rows.Count > 0)
                {
                    // The model is assigned before its fields are filled, so if a conversion below
                    // throws, the caller gets a partly filled model together with a non-empty
                    // errMsg.
                    themeModel = new ThemeModel();
                    themeModel.THEMENAME = dt.Rows[0]["主题"].ToString();
                    themeModel.THEMEID = dt.Rows[0]["THEMEID"].ToString();
                    // Convert.ToInt32 throws FormatException on an empty string, so a NULL 父主题
                    // value, which ToString turns into "", ends in the catch.
                    themeModel.PARENTID = Convert.ToInt32(dt.Rows[0]["父主题"].ToString());
                    // Convert.ToBoolean on a string accepts only "True" or "False" in any letter
                    // case; text such as "1" throws and is caught below.
                    themeModel.STATION = Convert.ToBoolean(dt.Rows[0]["工作站"].ToString());
                    themeModel.INTEREST = dt.Rows[0]["兴趣点"].ToString();
                    themeModel.MONITORTIME = Convert.ToInt32(dt.Rows[0]["监测频率间隔"].ToString());
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }
            return themeModel;
        }

        /// <summary>
        /// 查询主题列表
        /// </summary>
        /// <returns></returns>
        public DataTable GetThemeList()
        {
            try
            {
                DataTable dt = Mysql.GetDataTable("PRO_THEM_SPLIT_ALL", CommandType.StoredProcedure, null);

                return dt;
            }
            catch (Exception)
            {
                // Any failure is swallowed and returned as null with no message, so callers must
                // check for null before using the table.
                return null;
            }
        }


        /// <summary>
        /// Returns the keyword procedure's scalar as text for the themeIds string, or an empty
        /// string when the scalar is null; because there is no try/catch here, database errors
        /// reach the caller.
        /// </summary>
        public static string GetKeyWordsByTheme(string themeIds)
        {
            MySqlParameter[] parameters = 
            {
                   new MySqlParameter()
                {
                    // DbType is set to String, so themeIds reaches the procedure as one text value
                    // in whatever format the caller built it.
                    ParameterName = "p_theme",
                    Value = themeIds,
                    DbType = System.Data.DbType.String
                }
            };

            object obj = Mysql.ExecuteScaler("PRO_THEM_KEYWORDS_GET", CommandType.StoredProcedure, parameters);
            if (obj == null)
                return string.Empty;

            return obj.ToString();
        }
        /// <summary>
        /// 功能描述    ：    主题 转移 父节点
        /// </summary>
        /// <param name="themeId"></param>
        /// <param name="newParentId">目标父节点</param>
        /// <returns></returns>
        public static bool ThemeUpdateCatalog(int themeId, int newParentId)
        {
            // Errors here are shown to the user in a DotNetBar message box instead of being
            // returned, so the caller only sees false.
            try
            {
                MySqlParameter[] parameters = 
                {
                    new MySqlParameter(){
                        ParameterName = "p_THEMEID",
                        Value = themeId,
                        DbType = DbType.Int32
                    },
                    new MySqlParameter(){
                        ParameterName = "p_PARENTID",
                        Value = newParentId,
                        DbType = DbType.Int32
                    },
                    new MySqlParameter(){
                        ParameterName = "v_rowID",
                        DbType = DbType.Int32,
                        Direction = ParameterDirection.Output
                    },
                    new MySqlParameter(){
                        ParameterName = "v_outMsg",
                        Direction = ParameterDirection.Output
                    }
                };

                // The outputs v_rowID and v_outMsg are handed on with the inputs, and the true or
                // false result comes entirely from CommonClass.Execute.
                return CommonClass.Execute("PRO_THEM_CATALOGUPDATE", parameters);
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message);
                return false;
            }
        }


        /// <summary>
        /// 功能描述：  主题 / 主题分类 添加、修改方法
        /// </summary>
        /// <param name="themeModel">model实体</param>
        /// <param name="errMsg">log日志</param>
        public static bool ThemeTypeUpdate(ThemeModel themeModel, out string errMsg)
        {
            bool result = false;
            errMsg = string.Empty;
            try
            {
                // Unlike ThemeUpdate, THEMEID is declared as a string and PARENTID is sent in
                // place of INTEREST and MONITORTIME. The outputs sit at indexes 4 and 5 and are
                // read back by those positions.
                MySqlParameter[] parameters = 
                {
                    new MySqlParameter("p_THEMEID",MySqlDbType.String),
                    new MySqlParameter("p_PARENTID",MySqlDbType.Int32),
                    new MySqlParameter("p_STATION",MySqlDbType.Int16,1),
                    new MySqlParameter("p_THEMENAME",MySqlDbType.VarChar,30),
                    new MySqlParameter("v_rowID",MySqlDbType.Int32){Direction=ParameterDirection.Output},
                    new MySqlParameter("v_outMsg",MySqlDbType.VarChar){Direction=ParameterDirection.Output}
                };

                // Applies the same empty-to-NULL rule as ThemeUpdate before the remaining values
                // are copied in.
                if (string.IsNullOrEmpty(themeModel.THEMEID))
                {
                    parameters[0].Value = System.DBNull.Value;
                }
                else
                {
                    parameters[0].Value = themeModel.THEMEID;
                }
                parameters[1].Value = themeModel.PARENTID;
                parameters[2].Value = themeModel.STATION;
                parameters[3].Value = themeModel.THEMENAME;


                Mysql.ExecuteNoneQuery("PRO_THEMTYPE_UPDATE", CommandType.StoredProcedure, parameters);

                // As in ThemeUpdate, errMsg takes the procedure's message whether or not the save
                // succeeded.
                errMsg = parameters[5].Value.ToString();
                if (parameters[4].Value.ToString() == "-1")
                {
                    result = false;
                }
                else
                {
                    // The id from v_rowID is written into the caller's model only when it is not
                    // "-1", so a failed save leaves the model's id unchanged.
                    themeModel.THEMEID = parameters[4].Value.ToString();
                    result = true;
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// 功能描述：  删除主题分类
        /// </summary>
        /// <param name="themeTypeID">主题分类ID</param>
        /// <param name="errMsg">log日志</param>
        /// <returns>成功true 失败false</returns>
        public static bool ThemeTypeDelete(string themeTypeID, out string errMsg)
        {
            bool result = false;
            errMsg = string.Empty;
            try
            {
                if (string.IsNullOrEmpty(themeTypeID))
                {
                    // Throwing here makes an empty id return false with this text in errMsg, and
                    // the database is never called.
                    throw new Exception("主题分类ID 为空，请检查！");
                }
                MySqlParameter[] parameters = 
                {
                    new MySqlParameter("p_THEMEID",themeTypeID),
                    new MySqlParameter("v_outMsg",MySqlDbType.Int32){Direction=ParameterDirection.Output},
                    new MySqlParameter("v_rowID",MySqlDbType.VarChar){Direction=ParameterDirection.Output}
                };


                // The outputs are not read, so success means only that the call did not throw.
                Mysql.ExecuteNoneQuery("PRO_THEM_DELETE", CommandType.StoredProcedure, parameters);

                result = true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// 功能描述：  根据主题分类ID 查询主题分类
        /// </summary>
        /// <param name="themeTypeID">主题分类ID</param>
        /// <param name="errMsg">log日志</param>
        /// <returns>ThemeModel</returns>
        public static ThemeModel ThemeTypeSelect(string themeTypeID, out string errMsg)
        {
            // The model is created up front, so this method never returns null; a missing row, an
            // empty id or an error gives a model left as the constructor made it, and callers must
            // check errMsg or the fields to tell these cases apart.
            ThemeModel themeModel = new ThemeModel();
            errMsg = string.Empty;

            try
            {
                if (string.IsNullOrEmpty(themeTypeID))
                {
                    throw new Exception("主题分类ID 不能为空！");
                }
                MySqlParameter[] parameters = 
                {
                    new MySqlParameter("p_id",themeTypeID)
                };

                // Reads through the same procedure as ThemeSelect but copies only the name, id,
                // parent and station, leaving INTEREST and MONITORTIME untouched.
                DataTable dt = Mysql.GetDataTable("PRO_THEM_SELECT", CommandType.StoredProcedure, parameters);

                if (dt != null && dt.Rows.Count > 0)
                {
                    themeModel.THEMENAME = dt.Rows[0]["主题"].ToString();
                    themeModel.THEMEID = dt.Rows[0]["THEMEID"].ToString();
                    // If a conversion here throws, the fields already set stay in place and the
                    // model is returned with errMsg set.
                    themeModel.PARENTID = Convert.ToInt32(dt.Rows[0]["父主题"].ToString());
                    themeModel.STATION = Convert.ToBoolean(dt.Rows[0]["工作站"].ToString());
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }
            return themeModel;
        }
    }
}
