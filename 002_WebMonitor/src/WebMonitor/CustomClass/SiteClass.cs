/*
 * Static helpers that change the site and catalog tree in MySQL through stored procedures: adding
 * a catalog, deleting a catalog with or without its children, deleting a site, moving a site to
 * another catalog, and moving a catalog under a new parent. Each method builds a MySqlParameter
 * array whose names must match the procedure's parameters, with the inputs first and two output
 * parameters last. It passes the array to CommonClass.Execute and returns that result. Any
 * exception is shown in a DotNetBar message box and turned into false, so callers never receive an
 * exception, only a false result.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using DevComponents.DotNetBar;
namespace WebMonitor.CustomClass
{
    /// <summary>
    /// 网站管理类
    /// </summary>
    public class SiteClass
    {
        /// <summary>
        /// 增加网站目录
        /// </summary>
        /// <param name="cataName">目录名</param>
        /// <param name="pid">父目录Id</param>
        /// <returns>成功：true 失败：false</returns>
        public static bool AddSiteCatalog(string cataName, int pid)
        {
            try
            {
                // A null or empty name throws here and is caught by the catch below, so the user
                // sees the message and false is returned without calling the database.
                if (string.IsNullOrEmpty(cataName))
                {
                    throw new Exception("目录名不允许为空！");
                }

                // The two output parameters take the new catalog id and a message from the
                // procedure; @vo_sMessage has no DbType set, so its type is left to the provider.
                MySqlParameter[] parms =  new MySqlParameter[]                                              
			    {
				    new MySqlParameter{ParameterName = "@vi_siteCatalogName", Value = cataName},
				    new MySqlParameter{ParameterName = "@vi_pid", Value = pid,DbType = DbType.Int32},
                    new MySqlParameter{ParameterName = "@vo_iReturnCatalogId", DbType = DbType.Int32,Direction=ParameterDirection.Output},
				    new MySqlParameter{ParameterName = "@vo_sMessage", Direction=ParameterDirection.Output}
			    };
                // The meaning of true or false is decided by CommonClass.Execute; the output
                // parameter values are not read back in this method.
                return CommonClass.Execute("pr_siteCatalogInformation_INSERT", parms);
            }
            catch (Exception ex)
            {
                // Only ex.Message is shown; the exception itself is neither rethrown nor logged.
                MessageBoxEx.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 删除目录
        /// </summary>
        /// <param name="catalogId">目录Id</param>
        /// <param name="isChildDelete">是否删除子目录都删除：true 只删除当前：false</param>
        /// <returns>成功：true 失败：false</returns>
        public static bool RemoveSiteCatalog(int catalogId,bool isChildDelete)
        {
            try
            {
                // isChildDelete is sent as a Boolean, so the procedure alone decides whether child
                // catalogs are removed together with catalogId.
                MySqlParameter[] parms = new MySqlParameter[]                                              
			    {
				    new MySqlParameter{ParameterName = "@vi_siteCatalogId", Value = catalogId,DbType = DbType.Int32},
				    new MySqlParameter{ParameterName = "@vi_isChildDelete", Value = isChildDelete, DbType = DbType.Boolean},
                    new MySqlParameter{ParameterName="@vo_iReturn",DbType=DbType.Int32,Direction=ParameterDirection.Output},
				    new MySqlParameter{ParameterName = "@vo_sMessage", Direction=ParameterDirection.Output}
			    };
                return CommonClass.Execute("pr_siteCatalogInfomation_DELETE",parms);
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 删除网站
        /// </summary>
        /// <param name="siteId">网站Id</param>
        /// <returns>成功：true 失败：false</returns>
        public static bool RemoveUrl(int siteId)
        {
            try
            {
                // The site id is the only input; the procedure reports back through the same two
                // output parameters the other delete uses.
                MySqlParameter[] parms = new MySqlParameter[]                                              
			    {
				    new MySqlParameter{ParameterName = "@vi_siteId", Value = siteId,DbType = DbType.Int32},
                    new MySqlParameter{ParameterName="@vo_iReturn",DbType=DbType.Int32,Direction=ParameterDirection.Output},
				    new MySqlParameter{ParameterName = "@vo_sMessage", Direction=ParameterDirection.Output}
			    };
                return CommonClass.Execute("pr_siteUrl_DELETE", parms);
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 网站更换目录
        /// </summary>
        /// <param name="urlId">站点Id</param>
        /// <param name="newCataId">新目录Id</param>
        /// <returns>成功：true 失败：false</returns>
        public static bool UrlUpdateCatalog(int urlId,int newCataId)
        {
            try
            {
                // urlId is bound to @vi_siteId, the same parameter name RemoveUrl uses for a site.
                MySqlParameter[] parms = new MySqlParameter[]                                              
			    {
				    new MySqlParameter{ParameterName = "@vi_siteId", Value = urlId,DbType = DbType.Int32},
				    new MySqlParameter{ParameterName = "@vi_siteCaTalogId", Value = newCataId,DbType = DbType.Int32},
                    new MySqlParameter{ParameterName="@vo_iReturn",DbType=DbType.Int32,Direction=ParameterDirection.Output},
				    new MySqlParameter{ParameterName = "@vo_sMessage", Direction=ParameterDirection.Output}
			    };
                return CommonClass.Execute("pr_siteUrl_UPDATE_Catalog", parms);
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 目录更换父目录
        /// </summary>
        /// <param name="cataId">目录Id</param>
        /// <param name="newParentCataId">新父目录Id</param>
        /// <returns>成功：true 失败：false</returns>
        public static bool CatalogUpdateCatalog(int cataId, int newParentCataId)
        {
            try
            {
                // Both ids are passed as they are, and this method makes no check that they
                // differ.
                MySqlParameter[] parms = new MySqlParameter[]                                              
			    {
				    new MySqlParameter{ParameterName = "@vi_siteCataId", Value = cataId,DbType = DbType.Int32},
				    new MySqlParameter{ParameterName = "@vi_newParentCatalogId", Value = newParentCataId,DbType = DbType.Int32},
                    new MySqlParameter{ParameterName="@vo_iReturn",DbType=DbType.Int32,Direction=ParameterDirection.Output},
				    new MySqlParameter{ParameterName = "@vo_sMessage", Direction=ParameterDirection.Output}
			    };
                return CommonClass.Execute("pr_siteCatalogInformation_UPDATE_Catalog", parms);
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message);
                return false;
            }
        }

    }
}
