/*
 * Shows the site list as a read-only grid split into pages of 100 rows. The whole list is loaded
 * once into dt; a page is shown by copying its slice of rows into a new table bound to the grid.
 * Navigator clicks and typed page numbers set CurrentPage and couunt, and only then call
 * DataPaging. Delete, enable and disable act on the selected rows through siteclass: delete
 * reloads the whole list, while enable and disable patch dt and the visible cells in place. An
 * Excel sheet can be imported through a stored procedure, and a search dialog can swap the grid to
 * a filtered view of dt until the search is ended.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using WebMonitor.DBHelper;
using WebMonitor;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Data;
namespace WebMonitor.CustomForm.Site
{
    public partial class SiteManage : Office2007Form
    {
        /// <summary>
        /// Data access object shared by list loading, deletion and the enable/disable state
        /// changes.
        /// </summary>
        CustomClass.UrldbClass siteclass = new CustomClass.UrldbClass();
        #region 
        /// <summary>
        /// ´æ·Åµ±Ç°Ò³
        /// </summary>
        int PageSize = 100;

        /// <summary>
        /// Number of rows in dt, the full list, not the rows on the current page.
        /// </summary>
        int totalcount = 0;
        /// <summary>
        /// ÐÐµÄÊýÁ¿
        /// </summary>
        int pagecount = 0;

        /// <summary>
        /// µ±Ç°Ò³
        /// </summary>
        int CurrentPage = 0;
        #endregion

        /// <summary>
        /// Second reference to the designer grid, assigned in the constructor.
        /// </summary>
        DataGridViewX dataGridView1;

        /// <summary>
        /// Full site list as last loaded; every page is copied out of this table, and its rows are
        /// found by primary key when state changes.
        /// </summary>
        DataTable dt;

        /// <summary>
        /// Default view of dt, used only for search filtering; a new one is taken on each reload,
        /// so a filter set on an older table is not carried over.
        /// </summary>
        DataView searchView;

        /// <summary>
        /// ¹¹Ôì·½·¨
        /// </summary>
        public SiteManage()
        {
            InitializeComponent();

            // Assigned after InitializeComponent because the grid does not exist before that call.
            dataGridView1 = urldbDataGridView1;
            //CustomerBindData양Ë¢ÐÂÊý¾Ý°í
            CustomerBindData("");
        }

        /// <summary>
        /// Loads the list, recomputes the page count and shows page 1. The text argument is passed
        /// straight to GetSiteList; every caller here passes an empty string.
        /// </summary>
        private void CustomerBindData(string csql)
        {
            dt = siteclass.GetSiteList(csql);
            // On a null result, no paging state is reset and the grid keeps showing its previous
            // contents; an empty result shows an empty list.
            if (dt != null)
            {
                // The first column becomes the primary key so that Rows.Find in the enable and
                // disable handlers can locate a row by id. Setting the key throws if that column
                // holds duplicate or null values.
                dt.PrimaryKey = new DataColumn[] { dt.Columns[0] };
                searchView = dt.DefaultView;

                totalcount = dt.Rows.Count;
                // Integer division gives full pages, and the remainder check adds one for a
                // partial page. Example: 250 rows give 250 / 100 = 2, remainder 50, so 3 pages. 0
                // rows give 0 pages.
                pagecount = (int)totalcount / PageSize;//×Ü¹² ¼¸Ò³
                if ((int)totalcount % PageSize > 0)
                    pagecount++;
                CurrentPage = 1;//µ± Ç° Ò³
                // Page 1 must copy from row 0, and couunt still holds the end of whatever page was
                // shown before.
                couunt = 0;
                DataPaging();
            }
        }

        /// <summary>
        /// 绑定数据 
        /// </summary>
        private void BindData()
        {
            CustomerBindData("");
        }
        /// <summary>
        /// Index in dt of the next row DataPaging copies. Callers set it to PageSize * (CurrentPage
        /// - 1) before calling DataPaging, and DataPaging advances it past each copied row.
        /// </summary>
        int couunt = 0;

        /// <summary>
        /// Êý¾Ý·ÖÒ³ºÍÊý¾Ý±í¸ñ½ÓÏÔÊ¾
        /// </summary>
        private void DataPaging()
        {
            // Builds the table for the current page, binds it and updates every navigator label
            // and button to match CurrentPage and pagecount.
            int start = 0, end = 0;

            // Clone copies the columns but no rows, so ImportRow below fits the schema and the
            // page table starts empty.
            DataTable dtTarge = dt.Clone();
            if (dt.Rows.Count > 0)
            {
                // The last page ends at totalcount so that a partial page is included. Example
                // with 250 rows: page 3 copies rows 200 to 249, and page 2 copies rows 100 to 199.
                if (CurrentPage == pagecount)
                    end = totalcount;
                else
                    end = PageSize * CurrentPage;

                // couunt must already point at the first row of the page. With an empty dt this
                // block is skipped and an empty page is bound.
                start = Math.Max(couunt, 0);
                for (int i = start; i < end; i++)
                {
                    dtTarge.ImportRow(dt.Rows[i]);
                    couunt++;
                }
            }
            // Clearing the source first makes the grid drop its old binding before the new page
            // table is attached.
            this.urldbDataGridView1.DataSource = null;
            this.urldbDataGridView1.DataSource = dtTarge;
            // Column 0 holds the id that the delete, edit, detail and state handlers read, so it
            // stays in the data but is hidden.
            urldbDataGridView1.Columns[0].Visible = false;
            // The whole navigator is disabled when the page has no rows, for example when the list
            // is empty.
            bindingNavigator1.Enabled = dtTarge.Rows.Count > 0;
            this.toolStripLabelMessage.Text = pagecount.ToString();
            this.toolStripLabelMessage.Enabled = true;
            bindingNavigatorPositionItem.Enabled = true;
            bindingNavigatorPositionItem.Text = CurrentPage.ToString();
            // Summary text built from the total row count, the page size and the page count.
            bindingNavigatorCountItem.Text = string.Format("¹²ÓÐ {0} Ìõ¼ÇÂ¼Êý¾Ý£¬Ã¿Ò³ÏÔÊ¾ {1} Ìõ£¬¹²ÓÐ {2} Ò³!", totalcount, PageSize, pagecount);
            // The first and previous buttons are enabled only after page 1, and the next and last
            // buttons only before the last page.
            bindingNavigatorMoveFirstItem.Enabled = CurrentPage > 1;
            bindingNavigatorMovePreviousItem.Enabled = CurrentPage > 1;
            bindingNavigatorMoveNextItem.Enabled = CurrentPage < pagecount;
            bindingNavigatorMoveLastItem.Enabled = CurrentPage < pagecount;

        }

        #region Button¿Ø¼þÊÂ¼þ¸Ä±äÊý¾Ý£¬·ÖÒ³              // ¶¥  // ÉÏ  // ÏÂ  //Ä©

    
        /// <summary>
        /// °ó¶¨ÉÏÒ»Ò³°´Å¥µÄµã»÷ÊÂ¼þ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bindingNavigator1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

            // The clicked item is identified by its Text, which is compared with the fixed texts
            // the designer gives the four move buttons. Changing a button's Text in the designer
            // stops its branch from running.
            string txt = e.ClickedItem.Text;
            if (txt == "ÉÏÒ»Ò³") //ÉÏÒ»Ò³
            {
                if (CurrentPage > 0)
                {
                    CurrentPage--;
                    // Start row of the new page. Example: moving from page 3 to page 2 sets couunt
                    // to 100.
                    couunt = PageSize * (CurrentPage - 1);
                    DataPaging();
                }
            }
            else if (txt == "ÏÂÒ»Ò³")//ÏÂÒ»Ò³
            {
                if (CurrentPage < pagecount)
                {
                    CurrentPage++;
                    // Example: moving from page 1 to page 2 starts copying at row 100.
                    couunt = PageSize * (CurrentPage - 1);
                    DataPaging();
                }
            }
            else if (txt == "µÚÒ»Ò³")//µÚÒ»Ò³
            {
                if (CurrentPage > 0)
                {
                    CurrentPage = 1;
                    couunt = PageSize * (CurrentPage - 1);
                    DataPaging();
                }
            }
            else if (txt == "×îºóÒ»Ò³")//×îºóÒ»Ò³
            {
                if (CurrentPage < pagecount)
                {
                    // Jumping to the last page starts at PageSize * (pagecount - 1). With 250 rows
                    // that is row 200.
                    CurrentPage = pagecount;
                    couunt = PageSize * (CurrentPage - 1);
                    DataPaging();
                }
            }

        }
        /// <summary>
        /// °ó¶¨µÚ¼¸Ò³µÄÊÂ¼þ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void bindingNavigatorPositionItem_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Character 13 is Enter and 32 is space; either one commits the typed page number.
            if (e.KeyChar == (char)13 || e.KeyChar == (char)32)
            {
                int num = 0;
                // If the text does not parse, num stays 0, and the clamping below turns it into
                // page 1.
                int.TryParse(bindingNavigatorPositionItem.Text, out num);
                // Clamps the number to the range 1 to pagecount. Example with 3 pages: 7 becomes 3
                // and 0 becomes 1. With 0 pages, Min gives 0 and Max then gives 1.
                num = Math.Min(num, pagecount);
                num = Math.Max(num, 1);
                CurrentPage = num;
                couunt = PageSize * (CurrentPage - 1);
                DataPaging();
                // Marks the key as handled so the Enter or space is not also typed into the box.
                e.Handled = true;
            }

        }

        #endregion

        /// <summary>
        /// Deletes every selected row after a Yes confirmation, then reloads the list and reports
        /// how many deletions succeeded and how many failed.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (urldbDataGridView1.SelectedRows != null && urldbDataGridView1.SelectedRows.Count > 0
                && MessageBox.Show("È·¶¨É¾³ýÑ¡ÖÐÕ¾µã£¿", "É¾³ýÈ·¶¨", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                int delCount = 0;
                int failCount = 0;
                foreach (DataGridViewRow row in urldbDataGridView1.SelectedRows)
                {
                    // A row whose issystemdefault cell equals this fixed text is skipped, with one
                    // message for each such row, and is counted as neither deleted nor failed.
                    if (row.Cells["issystemdefault"].Value.ToString() == "ÊÇ")
                    {
                        MessageBox.Show(this, "ÏµÍ³µ÷¶È×Ô¶¯Éú³ÉÕ¾µãÉÔºó½«¸ù¾ÝÅäÖÃ½øÐÐÅÅ³ý´¦Àí£¬ÄÚÖÃ×¨ÓÃÕ¾µãÏµÍ³¼à²â²»ÔÊÐíÉ¾³ý¼à¿Ø£¬Çë¼ÌÐø²Ù×÷ÆäËüÕ¾µã£¡", "ÌáÊ¾");
                        continue;
                    }
                    // The id comes from the hidden column 0 of the grid row.
                    string id = row.Cells[0].Value.ToString();
                    string errmsg = "";
                    // The error text returned through errmsg is not displayed; a failure only
                    // increases the count.
                    bool result = siteclass.SiteDelete(id, out errmsg);
                    if (result)
                    {
                        delCount++;
                    }
                    else
                    {
                        failCount++;
                        continue;
                    }
                }
                // The list is read again from the database, from page 1.
                BindData();
                // Runs after BindData, so the counts are shown over the reloaded page 1.
                DevComponents.DotNetBar.MessageBoxEx.Show(this, "ÆóÒµºÍ¶þ¼¶»ú¹¹É¾³ý£º" + delCount.ToString() + "Ìõ£¬¹²¼Æ" + failCount + "Ìõ£¡", "Î÷²ØÇåº£ÕæÎó¼ì²âÈí¼þ");
            }
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            BindData();
        }

        /// <summary>
        /// Ë«»÷±í¸ñ´ò¿ª±à¼­½çÃæ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Opens the add form with both constructor arguments set to zero. Its RefreshData
            // event is wired to BindData, so the form can trigger a full reload of this list.
            AddMonitors.AddSiteSimple addsitesimpleForm = new AddMonitors.AddSiteSimple(0, 0);
            addsitesimpleForm.RefreshData += new AddMonitors.AddSiteSimple.RefreshSiteData(BindData);
            // Modal, so this handler returns only after the add form has closed.
            addsitesimpleForm.ShowDialog(this);

        }

        /// <summary>
        /// É¾³ýÑ¡ÖÐÐÐ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (urldbDataGridView1.SelectedRows == null || urldbDataGridView1.SelectedRows.Count == 0)
                {
                    MessageBox.Show(this, "ÇëÏÈÖ¸¶¨Òª±à¼­µÄ¼ÇÂ¼!", "±à¼­¼ÇÂ¼");
                    return;
                }

                #region edit site area

                // Only the first selected row is edited, even when several rows are selected.
                DataGridViewRow row = urldbDataGridView1.SelectedRows[0];
                string primaryid = urldbDataGridView1.SelectedRows[0].Cells[0].Value.ToString();
                int funcid = 0;
                // Turns the text in the sitetype cell into the number passed to the edit form. Two
                // texts and any unknown text give 0, and three other texts give 1, 2 and 3.
                switch (row.Cells["sitetype"].Value.ToString())
                {
                    case "¸ÛÊÐ":
                        funcid = 0;
                        break;
                    case "Í¨Óà":
                        funcid = 0;
                        break;
                    case "Õý³±":
                        funcid = 1;
                        break;
                    case "Á¢Í¶":
                        funcid = 2;
                        break;
                    case "°ñ·½":
                        funcid = 3;
                        break;
                    default:
                        funcid = 0;
                        break;
                }

                // Convert.ToInt32 throws if the id text is not numeric; the catch below then shows
                // the exception message.
                AddMonitors.AddSiteSimple addsitesimpleForm = new AddMonitors.AddSiteSimple(System.Convert.ToInt32(primaryid), funcid);
                addsitesimpleForm.RefreshData += new AddMonitors.AddSiteSimple.RefreshSiteData(BindData);
                addsitesimpleForm.Owner = this;
                addsitesimpleForm.ShowDialog(this);

                #endregion site area
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "³ö´í");
            }
        }

        /// <summary>
        /// ÏÔÊ¾ÏêÏ¸
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttoninfo_Click(object sender, EventArgs e)
        {
            try
            {
                if (urldbDataGridView1.SelectedRows == null)
                {
                    MessageBox.Show(this, "ÇëÏÈÑ¡ÔñÕ¾µã£¡", "ÏÔÊ¾ÏêÏ¸");
                    return;
                }

                // Shows details for the first selected row only. Any exception here, including one
                // raised by an empty selection, is shown by the catch below.
                string id = urldbDataGridView1.SelectedRows[0].Cells[0].Value.ToString();

                // The detail form receives the id as text, unlike the edit form, which receives it
                // as a number.
                SiteDetails sitedetailForm = new SiteDetails(id);
                sitedetailForm.Owner = this;
                sitedetailForm.ShowDialog();
            }
            catch (Exception e1)
            {
                MessageBox.Show(this, e1.Message, "×÷Òµ¼à¿ØÈ«Ê¡°æ");
            }
        }

        private void closeButtonItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// ÐÐºÅ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Paints a 1-based row number in the row header, right-aligned in green. The drawing
            // box is 4 pixels narrower than the header. The grid holds only the current page, so
            // numbering starts again at 1 on each page.
            Rectangle rectangle = e.RowBounds;
            Point point = rectangle.Location;
            Rectangle rectangle1 = new Rectangle(point.X, e.RowBounds.Location.Y, urldbDataGridView1.RowHeadersWidth - 4, e.RowBounds.Height);

            TextRenderer.DrawText(e.Graphics,
                                (e.RowIndex + 1).ToString(),
                                urldbDataGridView1.RowHeadersDefaultCellStyle.Font,
                                rectangle1,
                                Color.Green, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }
        /// <summary>
        /// ¸ñÊ½»¯ÖÐ¼äµÄ±ê¼Ç×Ö¶ÎÏÔÊ¾ÎÄ×Ö
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Returns early when there is no value to format or the sender is not a grid.
            if (e == null || e.Value == null || !(sender is DataGridView))
            {
                return;
            }

            // Columns are matched by their bound field name rather than their position, so hiding
            // or reordering columns does not affect this check.
            if (urldbDataGridView1.Columns[e.ColumnIndex].DataPropertyName == "lastcrawldatetime")
            {
                // The check compares the value's text form, so it applies only when that text is
                // exactly 1900-1-1.
                if (e.Value.ToString() == "1900-1-1")
                {
                    e.CellStyle.ForeColor = System.Drawing.Color.Red;
                }
            }
        }

        /// <summary>
        /// Disables each selected site through siteclass. On success it updates both dt and the
        /// visible cell, then reports how many sites succeeded and how many failed.
        /// </summary>
        private void buttonStop_Click(object sender, EventArgs e)
        {
            try
            {
                if (urldbDataGridView1.SelectedRows != null && urldbDataGridView1.SelectedRows.Count > 0)
                {
                    int authCount = 0;
                    int failCount = 0;
                    foreach (DataGridViewRow row in urldbDataGridView1.SelectedRows)
                    {
                        string industoryid = row.Cells[0].Value.ToString();
                        string msg = "";
                        // false asks for the disabled state; the returned message is not shown.
                        bool result = siteclass.SiteUpdateState(industoryid, false, out msg);
                        if (result)
                        {
                            // The grid shows a copy of the rows, so dt is also changed; otherwise
                            // the next DataPaging would copy back the old state. Find returns null
                            // if no row has this id.
                            var r = dt.Rows.Find(industoryid);
                            if (r != null)
                            {
                                r["runstate"] = "0"; ;
                            }

                            // The visible cell gets a fixed display text while dt stores the code
                            // 0, so after the page is rebuilt from dt the cell shows the stored
                            // code.
                            row.Cells["runstate"].Value = "½ûÓÃ";
                            row.Cells["runstate"].Style.ForeColor = Color.Red;
                            authCount++;
                        }
                        else
                            failCount++;
                    }
                    DevComponents.DotNetBar.MessageBoxEx.Show(this, "½ûÓÃÕ¾µã£º" + authCount + "¸ö¡£Ê§°Ü£º" + failCount + "¸ö¡£", "ÌáÊ¾");
                }
            }
            catch (Exception ex)
            {
                // An exception stops the loop; rows that were already changed before it keep their
                // new state.
                DevComponents.DotNetBar.MessageBoxEx.Show(this, "½ûÓÃÕ¾µã·¢Éú´íÎó£º" + ex.Message, "ÌáÊ¾");
            }
        }

        /// <summary>
        /// Enables each selected site in the same way as buttonStop_Click, but stores the code 1 in
        /// dt.
        /// </summary>
        private void buttonStart_Click(object sender, EventArgs e)
        {
            try
            {
                if (urldbDataGridView1.SelectedRows != null && urldbDataGridView1.SelectedRows.Count > 0)
                {
                    int authCount = 0;
                    int failCount = 0;
                    foreach (DataGridViewRow row in urldbDataGridView1.SelectedRows)
                    {
                        string industoryid = row.Cells[0].Value.ToString();
                        string msg = "";
                        bool result = siteclass.SiteUpdateState(industoryid, true, out msg);
                        if (result)
                        {
                            var r = dt.Rows.Find(industoryid);
                            if (r != null)
                            {
                                r["runstate"] = "1";
                            }
                            row.Cells["runstate"].Value = "ÆôÓÃ";
                            // Takes the text colour back from the cell in column 0, which replaces
                            // the red colour set when the site was disabled.
                            row.Cells["runstate"].Style.ForeColor = row.Cells[0].Style.ForeColor;
                            authCount++;
                        }
                        else
                            failCount++;
                    }
                    DevComponents.DotNetBar.MessageBoxEx.Show(this, "ÆôÓÃÕ¾µã£º" + authCount + "¸ö¡£Ê§°Ü£º" + failCount + "¸ö¡£", "ÌáÊ¾");
                }
            }
            catch (Exception ex)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(this, "ÆôÓÃÕ¾µã·¢Éú´íÎó£º" + ex.Message, "ÌáÊ¾");
            }
        }

        /// <summary>
        /// Imports the first sheet of a chosen .xls file. It builds one parameter set per sheet row
        /// and passes all of them to the insert_crawlersite stored procedure in a single
        /// ExecuteNonQuery call.
        /// </summary>
        private void npopuMonitorSite_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
                openFileDialog1.Filter = "Excel (.xls)|*.xls";
                openFileDialog1.RestoreDirectory = true;
                openFileDialog1.FilterIndex = 1;
                openFileDialog1.Title = "Select an Excel file";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        string filename = openFileDialog1.FileName;
                        // Jet 4.0 with Excel 8.0 reads .xls files. HDR=YES takes the first sheet
                        // row as column names, which the row lookups below depend on, and IMEX=1
                        // reads columns with mixed types as text.
                        string strcon = "Provider = Microsoft.Jet.OLEDB.4.0 ; Data Source =" + filename + ";Extended Properties='Excel 8.0;IMEX=1;HDR=YES'";
                        DataSet myDataSet = new DataSet();
                        System.Data.OleDb.OleDbConnection con = new System.Data.OleDb.OleDbConnection(strcon);
                        // Only a sheet named Sheet1 is read; a workbook without a sheet of that
                        // name makes the query fail, and the inner catch reports it.
                        System.Data.OleDb.OleDbCommand Mycommand = con.CreateCommand(); Mycommand.CommandText = "SELECT   *   From   [Sheet1$]";
                        if (con.State == ConnectionState.Closed) { con.Open(); }
                        System.Data.OleDb.OleDbDataAdapter myCommand = new System.Data.OleDb.OleDbDataAdapter(Mycommand);
                        myCommand.Fill(myDataSet);
                        myCommand.Dispose(); Mycommand.Dispose();
                        con.Close();

                        // This local dt hides the field of the same name, so the import does not
                        // change the list shown here, and the list is not reloaded afterwards.
                        DataTable dt = myDataSet.Tables[0];
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            string exeSql = "insert_crawlersite";
                            List<MySql.Data.MySqlClient.MySqlParameter[]> paraArrayList = new List<MySql.Data.MySqlClient.MySqlParameter[]>();
                            foreach (DataRow r in dt.Rows)
                            {
                                // Builds 33 parameters in a fixed order. The index assignments
                                // below rely on this exact order.
                                MySql.Data.MySqlClient.MySqlParameter[] paras = new MySql.Data.MySqlClient.MySqlParameter[] {
            new MySql.Data.MySqlClient.MySqlParameter("_companyID", MySql.Data.MySqlClient.MySqlDbType.String),
            new MySql.Data.MySqlClient.MySqlParameter("_regCode", MySql.Data.MySqlClient.MySqlDbType.String),
            new MySql.Data.MySqlClient.MySqlParameter("_MonTypeID", MySql.Data.MySqlClient.MySqlDbType.Int32),
            new MySql.Data.MySqlClient.MySqlParameter("_sitetype", MySql.Data.MySqlClient.MySqlDbType.Int32),
            new MySql.Data.MySqlClient.MySqlParameter("_resultID", MySql.Data.MySqlClient.MySqlDbType.Int32),
            new MySql.Data.MySqlClient.MySqlParameter("_result", MySql.Data.MySqlClient.MySqlDbType.VarChar),
            new MySql.Data.MySqlClient.MySqlParameter("_CorporateName", MySql.Data.MySqlClient.MySqlDbType.String),
            new MySql.Data.MySqlClient.MySqlParameter("_owner", MySql.Data.MySqlClient.MySqlDbType.String),
            new MySql.Data.MySqlClient.MySqlParameter("_CountyName", MySql.Data.MySqlClient.MySqlDbType.String),
            new MySql.Data.MySqlClient.MySqlParameter("_BuyerCity", MySql.Data.MySqlClient.MySqlDbType.String),
            new MySql.Data.MySqlClient.MySqlParameter("_Tofrom", MySql.Data.MySqlClient.MySqlDbType.String),
            new MySql.Data.MySqlClient.MySqlParameter("_LinkMan", MySql.Data.MySqlClient.MySqlDbType.String),
            new MySql.Data.MySqlClient.MySqlParameter("_Telphone", MySql.Data.MySqlClient.MySqlDbType.String),
            new MySql.Data.MySqlClient.MySqlParameter("_Mobile", MySql.Data.MySqlClient.MySqlDbType.String),
            new MySql.Data.MySqlClient.MySqlParameter("_Fax", MySql.Data.MySqlClient.MySqlDbType.String),
            new MySql.Data.MySqlClient.MySqlParameter("_Email", MySql.Data.MySqlClient.MySqlDbType.String),
            new MySql.Data.MySqlClient.MySqlParameter("_Address", MySql.Data.MySqlClient.MySqlDbType.String),
            new MySql.Data.MySqlClient.MySqlParameter("_bank", MySql.Data.MySqlClient.MySqlDbType.String),
            new MySql.Data.MySqlClient.MySqlParameter("_cardnumber", MySql.Data.MySqlClient.MySqlDbType.String),
            new MySql.Data.MySqlClient.MySqlParameter("_cardname", MySql.Data.MySqlClient.MySqlDbType.String),
            new MySql.Data.MySqlClient.MySqlParameter("_departname", MySql.Data.MySqlClient.MySqlDbType.String),
            new MySql.Data.MySqlClient.MySqlParameter("_administer", MySql.Data.MySqlClient.MySqlDbType.String),
            new MySql.Data.MySqlClient.MySqlParameter("_departLinkMan", MySql.Data.MySqlClient.MySqlDbType.String),
            new MySql.Data.MySqlClient.MySqlParameter("_departPhone", MySql.Data.MySqlClient.MySqlDbType.String),
            new MySql.Data.MySqlClient.MySqlParameter("_version", MySql.Data.MySqlClient.MySqlDbType.String),
            new MySql.Data.MySqlClient.MySqlParameter("_timestamp", MySql.Data.MySqlClient.MySqlDbType.String),
            new MySql.Data.MySqlClient.MySqlParameter("_effectivedate", MySql.Data.MySqlClient.MySqlDbType.String),
            new MySql.Data.MySqlClient.MySqlParameter("_sendmail", MySql.Data.MySqlClient.MySqlDbType.String),
            new MySql.Data.MySqlClient.MySqlParameter("_Notes", MySql.Data.MySqlClient.MySqlDbType.String),
            new MySql.Data.MySqlClient.MySqlParameter("_runstate", MySql.Data.MySqlClient.MySqlDbType.String),
            new MySql.Data.MySqlClient.MySqlParameter("_issubmittoserver", MySql.Data.MySqlClient.MySqlDbType.Int32),
            new MySql.Data.MySqlClient.MySqlParameter("_crawlerID", MySql.Data.MySqlClient.MySqlDbType.Int32),
            new MySql.Data.MySqlClient.MySqlParameter("_returnVal", MySql.Data.MySqlClient.MySqlDbType.Int32)
                    };
                                // Each named column must exist in the sheet header, or the indexer
                                // throws. Every row is converted before any call to the database,
                                // so a missing column stops the import before anything is
                                // inserted.
                                paras[0].Value = r["companyID"].ToString();
                                paras[1].Value = r["regCode"].ToString();
                                // Every imported row gets 1 for _MonTypeID, whatever the sheet
                                // contains.
                                paras[2].Value = 1;
                                // Convert.ToInt32 on the cell text throws on an empty or
                                // non-numeric cell, which ends the whole import in the inner
                                // catch.
                                paras[3].Value = System.Convert.ToInt32(r["sitetype"].ToString());
                                // _resultID and _result are output parameters, so no values are
                                // set for them.
                                paras[4].Direction = ParameterDirection.Output;
                                paras[5].Direction = ParameterDirection.Output;
                                paras[6].Value = r["CorporateName"].ToString();
                                paras[7].Value = r["owner"].ToString();
                                paras[8].Value = r["CountyName"].ToString();
                                paras[9].Value = r["BuyerCity"].ToString();
                                paras[10].Value = r["Tofrom"].ToString();
                                paras[11].Value = r["LinkMan"].ToString();
                                paras[12].Value = r["Telphone"].ToString();
                                paras[13].Value = r["Mobile"].ToString();
                                paras[14].Value = r["Fax"].ToString();
                                paras[15].Value = r["Email"].ToString();
                                paras[16].Value = r["Address"].ToString();
                                paras[17].Value = r["bank"].ToString();
                                paras[18].Value = r["cardnumber"].ToString();
                                paras[19].Value = r["cardname"].ToString();
                                paras[20].Value = r["departname"].ToString();
                                paras[21].Value = r["administer"].ToString();
                                // _departLinkMan is always sent as an empty string; it is not read
                                // from the sheet.
                                paras[22].Value = "";
                                paras[23].Value = r["departPhone"].ToString();
                                paras[24].Value = r["version"].ToString();
                                paras[25].Value = r["timestamp"].ToString();
                                paras[26].Value = r["effectivedate"].ToString();
                                paras[27].Value = r["sendmail"].ToString();
                                paras[28].Value = r["Notes"].ToString();
                                paras[29].Value = r["runstate"].ToString();
                                paras[30].Value = System.Convert.ToInt32(r["issubmittoserver"].ToString());
                                paras[31].Value = System.Convert.ToInt32(r["crawlerID"].ToString());
                                // _returnVal keeps the default input direction, so it is filled
                                // from the sheet's returnVal column.
                                paras[32].Value = System.Convert.ToInt32(r["returnVal"].ToString());
                                paraArrayList.Add(paras);
                            }
                            // iRows is whatever Mysql.ExecuteNonQuery returns for the whole list;
                            // the message below shows it next to the number of sheet rows.
                            int iRows = WebMonitor.DBHelper.Mysql.ExecuteNonQuery(exeSql, CommandType.StoredProcedure, paraArrayList);
                            DevComponents.DotNetBar.MessageBoxEx.Show("excelÊý¾Ý¹²¼Æ£º" + paraArrayList.Count + "Ìõ£¬Æäµ¼ÈëÊý¾Ý±íÐÐÊý£º" + iRows + "Ìõ¡£");
                        }
                    }
                    catch (Exception ex) { DevComponents.DotNetBar.MessageBoxEx.Show("µ¼³öÊý¾Ý·¢Éú´íÎó£º" + ex.Message); }
                }

            }
            catch (Exception ex)
            {
                // Only errors from opening the dialog reach here. Errors while reading or
                // importing are caught by the inner catch, which shows the same message.
                DevComponents.DotNetBar.MessageBoxEx.Show("µ¼³öÊý¾Ý·¢Éú´íÎó£º" + ex.Message);
            }
        }

        /// <summary>
        /// True while the grid shows the filtered searchView instead of a page table;
        /// KeyPress_EndSearch acts only while it is set.
        /// </summary>
        bool flag = false;

        /// <summary>
        /// Read after the search dialog closes; non-empty text is used as a DataView RowFilter
        /// expression.
        /// </summary>
        public string _SearchConditions; 

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            KeyPress_ListSearch();
        }

        /// <summary>
        /// ²éÕÒ¹¦ÄÜ½çÃæ¼ì²éÊý¾Ý·½·¨
        /// </summary>
        #region ²éÕÒ¹¦ÄÜ½çÃæ¼ì²éÊý¾Ý·½·¨
        private void KeyPress_ListSearch()
        {
            try
            {
                // displaying the searching form    
                SiteSearch sitesearchForm = new SiteSearch();
                sitesearchForm.Owner = this;
                sitesearchForm.ShowDialog();

                // If this field is still null when read, the exception goes to the empty catch and
                // the grid stays as it was.
                if (_SearchConditions.Length > 0)
                {
                    // The filter is applied to the view of the full dt, so a search covers every
                    // row, not just the current page.
                    searchView.RowFilter = _SearchConditions;
                    this.urldbDataGridView1.DataSource = null;
                    this.urldbDataGridView1.DataSource = searchView;

                    urldbDataGridView1.Columns[0].Visible = false;
                    // Paging is disabled while filtered results are shown, because DataPaging
                    // works on page slices of dt and not on the view.
                    bindingNavigator1.Enabled = false;

                    flag = true;

                    bindingNavigatorCountItem.Text = "RESULT:";
                    // Cleared so that a later search dialog that leaves it empty does not apply
                    // the old filter again.
                    _SearchConditions = "";
                }
            }
            catch
            {
                ;
            }
        }
        #endregion
        #region »¹Ô­²éÕÒ½çÃæ
        /// <summary>
        /// Ends a search by rebuilding the page that was current before the search; it does nothing
        /// unless a search result is showing.
        /// </summary>
        private void KeyPress_EndSearch(object sender, EventArgs e)
        {


            if (flag == true)
            {
                bindingNavigator1.Enabled = true;
                flag = false;
                bindingNavigatorCountItem.Text = "";
                // couunt was moved past this page the last time it was shown, so it is reset to
                // the page's first row before DataPaging copies again.
                couunt = PageSize * (CurrentPage - 1);
                DataPaging();
            }

        }
        #endregion

        #region »°ÏûÊÖ¹¦ÄÜ¼ì²éÊý¾Ý
        /// <summary>
        /// KeyPreview is set on the form, so Ctrl+F reaches this handler even when the grid or
        /// another control has focus.
        /// </summary>
        private void SiteManage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F && e.Modifiers == Keys.Control)
            {
                KeyPress_ListSearch();
            }
        }
        #endregion
    }
}
