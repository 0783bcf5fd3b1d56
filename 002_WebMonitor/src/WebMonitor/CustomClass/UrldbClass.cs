/*
 * Reads and writes monitored sites and URLs by calling MySQL stored procedures through the Mysql
 * helper. Each method builds a MySqlParameter array, runs a procedure with ExecuteNoneQuery or
 * GetDataTable, and returns a bool or DataTable. Errors come back through an errMsg string or a
 * null result, and exceptions do not escape. Write procedures report back through the o_ret and
 * o_note output parameters, which are read only after the call. o_note becomes errMsg and o_ret
 * decides the result, but AddSimpleURL and SiteUpdate read o_ret in opposite ways. A site id of 0
 * is sent as database NULL.
 */
using System;
using System.Data;
using WebMonitor.Model;
using WebMonitor.DBHelper;
using MySql.Data.MySqlClient;

namespace WebMonitor.CustomClass
{
    public class UrldbClass
    {

        /// <summary>
        /// Adds a URL with proc_Add_URL and returns true only when o_ret comes back as "0". errMsg
        /// holds o_note after the call, or the exception message if anything throws.
        /// </summary>
        public static bool AddSimpleURL(UrldbModel model, out string errMsg)
        {
            bool result = false;
            errMsg = string.Empty;
            try
            {
                // The code below sets parameters by index, so inserting or reordering an entry
                // shifts every later assignment.
                MySqlParameter[] para = { new MySqlParameter("c_url", MySqlDbType.String),
                                         new MySqlParameter("c_typeid", MySqlDbType.String),
                                         new MySqlParameter("c_catalogid", MySqlDbType.Int32),
                                         new MySqlParameter("c_depth", MySqlDbType.Int32),
                                         new MySqlParameter("o_ret", MySqlDbType.Int32),
                                         new MySqlParameter("o_note", MySqlDbType.VarChar),
                                         new MySqlParameter("c_urlname", MySqlDbType.String),
                                         new MySqlParameter("c_siteid", MySqlDbType.Int32)
                };

                para[0].Value = model.URL;
                para[1].Value = model.TYPEID;
                para[2].Value = model.CATALOGID;
                para[3].Value = model.DEPTH;
                // o_ret and o_note get no input value; marking them Output makes the driver fill
                // their Value during the call, and the lines after the call read it.
                para[4].Direction = ParameterDirection.Output;
                para[5].Direction = ParameterDirection.Output;
                para[6].Value = model.URLNAME;
                // SITEID 0 is sent to the procedure as NULL; SITEID 7 is sent as 7.
                if (model.SITEID == 0)
                {
                    para[7].Value = DBNull.Value;
                }
                else
                {
                    para[7].Value = model.SITEID;
                }

                Mysql.ExecuteNoneQuery("proc_Add_URL", CommandType.StoredProcedure, para);
                // o_note is read before o_ret is checked, so the procedure's message reaches the
                // caller on success as well as on failure.
                errMsg = para[5].Value.ToString();
                if (para[4].Value.ToString() == "0")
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
        /// Returns the rows of proc_SiteCatalog_List. Any exception is swallowed and gives null, so
        /// callers must check for null as well as for an empty table.
        /// </summary>
        public static DataTable SiteCatalogList()
        {
            try
            {
                // The procedure is called with a null parameter array, so it receives no
                // arguments.
                DataTable dt = Mysql.GetDataTable("proc_SiteCatalog_List", CommandType.StoredProcedure, null);
                return dt;

            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Instance method that fetches one site's detail rows. On failure it returns null and puts
        /// the exception message in errMsg; on success errMsg stays empty.
        /// </summary>
        public DataTable SiteDetail(string siteID,out string errMsg)
        {
            errMsg = string.Empty;
            try
            {
                // Built from a name and a value, so the driver infers the parameter type from the
                // string siteID.
                MySqlParameter[] para = { new MySqlParameter("c_siteid",siteID) };
                DataTable dt = Mysql.GetDataTable("proc_MySite_Detail", CommandType.StoredProcedure, para);
                return dt;

            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return null;
            }
        }


        /// <summary>
        /// Saves a full site definition with proc_MySite_Update. Here an o_ret of "0" means
        /// failure, the opposite of AddSimpleURL. Any other o_ret value means success and is
        /// written into model.SiteID, so the caller reads the returned id on the model it passed
        /// in.
        /// </summary>
        public static bool SiteUpdate(MysiteModel model,out string errMsg)
        {
            bool result = false;
            errMsg = string.Empty;
            try
            {
                MySqlParameter[] para = { new MySqlParameter("c_url", MySqlDbType.String),
                                         new MySqlParameter("c_typeid", MySqlDbType.String),
                                         new MySqlParameter("c_catalogid", MySqlDbType.Int32),
                                         new MySqlParameter("c_depth", MySqlDbType.Int32),
                                         new MySqlParameter("o_ret", MySqlDbType.Int32),
                                         new MySqlParameter("o_note", MySqlDbType.VarChar),
                                         new MySqlParameter("c_sitename", MySqlDbType.String),
                                         new MySqlParameter("c_title", MySqlDbType.String),
                                         new MySqlParameter("c_linkhead", MySqlDbType.String),
                                         new MySqlParameter("c_linktail", MySqlDbType.String),
                                         new MySqlParameter("c_pageflag", MySqlDbType.String),
                                         new MySqlParameter("c_postparam", MySqlDbType.String),
                                         new MySqlParameter("c_contenthead", MySqlDbType.String),
                                         new MySqlParameter("c_contenttail", MySqlDbType.String),
                                         new MySqlParameter("c_sourcehead", MySqlDbType.String),
                                         new MySqlParameter("c_sourcetail", MySqlDbType.String),
                                         new MySqlParameter("c_dateformathead", MySqlDbType.String),
                                         new MySqlParameter("c_dateformattail", MySqlDbType.String),
                                         new MySqlParameter("c_remarkhead", MySqlDbType.String),
                                         new MySqlParameter("c_remarktail", MySqlDbType.String),
                                         new MySqlParameter("c_titlehead", MySqlDbType.String),
                                         new MySqlParameter("c_titletail", MySqlDbType.String),
                                         new MySqlParameter("c_parentlinkxpath", MySqlDbType.String),
                                         new MySqlParameter("c_linkxpath", MySqlDbType.String),
                                         new MySqlParameter("c_titlexpath", MySqlDbType.String),
                                         new MySqlParameter("c_contentxpath", MySqlDbType.String),
                                         new MySqlParameter("c_sourcexpath", MySqlDbType.String),
                                         new MySqlParameter("c_dateformatxpath", MySqlDbType.String),
                                         new MySqlParameter("c_remarkxpath", MySqlDbType.String),
                                         new MySqlParameter("c_divxpath", MySqlDbType.String),
                                         new MySqlParameter("c_rank", MySqlDbType.Int32),
                                         new MySqlParameter("c_ispost", MySqlDbType.Int32),
                                         new MySqlParameter("c_siteid", MySqlDbType.Int32)

                };
                // Each index must match the array above one to one: para[4] and para[5] are
                // outputs, and para[32] is c_siteid.
                para[0].Value = model.Url;
                para[1].Value = model.TypeId;
                para[2].Value = model.CATALOGID;
                para[3].Value = model.MaxDepth;
                para[4].Direction = ParameterDirection.Output;
                para[5].Direction = ParameterDirection.Output;
                para[6].Value = model.SiteName;
                para[7].Value = model.SiteName;
                para[8].Value = model.LinkHead;
                para[9].Value = model.LinkTail;
                para[10].Value = model.PageFlag;
                para[11].Value = model.PostParam;
                para[12].Value = model.ContentHead;
                para[13].Value = model.ContentTail;
                para[14].Value = model.SourceHead;
                para[15].Value = model.SourceTail;
                para[16].Value = model.PubDateHead;
                para[17].Value = model.PubDateTail;
                para[18].Value = model.RemarkHead;
                para[19].Value = model.RemarkTail;
                para[20].Value = model.TitleHead;
                para[21].Value = model.TitleTail;
                para[22].Value = model.PARENTLINKXPATH;
                para[23].Value = model.LinkXpath;
                para[24].Value = model.TitleXpath;
                para[25].Value = model.ContentXpath;
                para[26].Value = model.SourceXpath;
                para[27].Value = model.PubDateXpath;
                para[28].Value = model.RemarkXpath;
                para[29].Value = model.DivXpath;
                para[30].Value = model.Rank;
                para[31].Value = model.IsPost;
                // SiteID 0 is sent as NULL rather than 0.
                if (model.SiteID == 0)
                {
                    para[32].Value = DBNull.Value;
                }
                else
                {
                    para[32].Value = model.SiteID;
                }

                Mysql.ExecuteNoneQuery("proc_MySite_Update", CommandType.StoredProcedure, para);
                errMsg = para[5].Value.ToString();
                // o_ret is compared as text, so an o_ret of 0 gives false, while 15 gives true and
                // sets model.SiteID to 15.
                if (para[4].Value.ToString() == "0")
                {
                    result = false;
                }
                else
                {
                    result = true;
                    // result is already true at this point, so if the conversion throws, the catch
                    // overwrites errMsg and the method still returns true.
                    model.SiteID=Convert.ToInt32(para[4].Value.ToString());
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;

            }
            return result;
        }


        /// <summary>
        /// Instance method that lists sites with proc_MySite_ListByWhere, passing strWhere
        /// unchanged as c_where; any exception during the query returns null.
        /// </summary>
        public DataTable GetSiteList(string strWhere)
        {

            MySqlParameter[] para = { new MySqlParameter("c_where", strWhere)
                                    };

            try
            {
                DataTable dt = Mysql.GetDataTable("proc_MySite_ListByWhere", CommandType.StoredProcedure, para);
                return dt;

            }
            catch (Exception)
            {
                return null;
            }
        }


        /// <summary>
        /// Deletes through proc_MySiteList_DeleteByID. Success is an o_ret of "0", and o_note is
        /// copied into errMsg either way.
        /// </summary>
        public bool SiteDelete(string siteID, out string errMsg)
        {
            bool result = false;
            errMsg = string.Empty;
            try
            {
                // A null or empty id returns success at once, with no database call and errMsg
                // left empty.
                if (string.IsNullOrEmpty(siteID))
                {
                    return true;
                }
                MySqlParameter[] para = { new MySqlParameter("c_siteids",siteID),
                                         new MySqlParameter("o_ret", MySqlDbType.Int32),
                                         new MySqlParameter("o_note", MySqlDbType.VarChar)
                };
                para[1].Direction = ParameterDirection.Output;
                para[2].Direction = ParameterDirection.Output;
                Mysql.ExecuteNoneQuery("proc_MySiteList_DeleteByID", CommandType.StoredProcedure, para);
                errMsg = para[2].Value.ToString();
                if (para[1].Value.ToString() == "0")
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
        /// Sets a site's usable flag. Success here only means the procedure ran without throwing,
        /// because no output parameters are read.
        /// </summary>
        public bool SiteUpdateState(string siteID,bool isUsable, out string errMsg)
        {
            bool result = false;
            errMsg = string.Empty;
            try
            {
                // Same shortcut as SiteDelete: a null or empty id returns true with no database
                // call.
                if (string.IsNullOrEmpty(siteID))
                {
                    return true;
                }
                // isUsable is passed as a .NET bool, and the driver converts it to the database
                // type.
                MySqlParameter[] para = { new MySqlParameter("c_siteid", siteID),
                                          new MySqlParameter("c_isusable", isUsable)
                                        };
                Mysql.ExecuteNoneQuery("proc_MySiteList_UpdateState", CommandType.StoredProcedure, para);
                result = true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;

            }
            return result;
        }
    }
}
