/*
 * Runs the keyword management window: it loads the whole keyword list into one table, then shows
 * it 100 rows per page by copying one page of rows into a fresh table bound to the grid. The
 * paging buttons and the page box only set CurrentPage and CurNum and then call bindData, which
 * reads both. Add, edit, delete, activate and stop call the keyword data class. Afterwards they
 * either reload everything through initializeForm or patch both the full table and the visible
 * grid row, because the grid holds copies. Search binds the grid to a filtered view of the full
 * table and turns paging off.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WebMonitor.CustomClass;
using DevComponents.DotNetBar;
using Gartador.Monitor.Engine.Common;
using WebMonitor.Model;
using org.in2bits.MyXls;
using Color = System.Drawing.Color;

namespace WebMonitor.CustomForm.KeywordManage
{
	public partial class KeywordManage : Office2007Form
	{
		#region 构造函数

		/// <summary>
		/// 构造函数
		/// </summary>
		public KeywordManage()
		{
			keywordClass = new CustomClass.KeywordClass();
			this.SearchCount = 100;
			_SearchConditions = "";
			// InitializeComponent must run before initializeForm, because bindData writes to the
			// grid and navigator controls it creates.
			InitializeComponent();
			//初始化加载关键词列表
			initializeForm();
		}

		#endregion

		#region  初始化加载关键词列表

		private void initializeForm()
		{
			try
			{
				// Every load replaces dt and dv, so any earlier search filter is dropped and
				// paging restarts at page 1.
				dt = keywordClass.GetKeywordList();
				// The first column is the keyword ID; Rows.Find in the edit, start and stop
				// handlers depends on this key.
				dt.PrimaryKey = new System.Data.DataColumn[] { dt.Columns[0] };
				dv = dt.DefaultView;
				this.RecordCount = dt.Rows.Count;
				// Rounds up: 250 records give 2 full pages plus a remainder, so PageCount is 3;
				// zero records give 0 pages.
				this.PageCount = this.RecordCount / SearchCount;
				if (this.RecordCount % SearchCount > 0)
				{
					this.PageCount++;
				}
				this.CurrentPage = 1;
				this.CurNum = 0;
				bindData();
			}
			catch (Exception ex)
			{
			    DevComponents.DotNetBar.MessageBoxEx.Show(this, ex.Message, "提示");
			}
		}

		#endregion

		#region 绑定数据表

		private void bindData()
		{
			try
			{
				Int32 iShowMax = 0;
				// The clone has dt's columns but no rows, so only one page of rows is bound to the
				// grid.
				System.Data.DataTable dt_tem = dt.Clone();
				if (dt.Rows.Count > 0)
				{
					// On the last page the end index is the record count, otherwise page times
					// page size. With 250 records, page 2 copies indices 100 to 199 and page 3
					// copies 200 to 249.
					if (CurrentPage == PageCount)
					{
						iShowMax = RecordCount;
					}
					else
					{
						iShowMax = SearchCount * CurrentPage;
					}
					Int32 Min = (Int32)System.Math.Max(this.CurNum, 0);
					for (Int32 i = Min; i < iShowMax; i++)
					{
						dt_tem.ImportRow(dt.Rows[i]);
						// CurNum ends just past the last row copied; callers reset it before the
						// next bindData.
						this.CurNum++;
					}
				}
				dgvList.DataSource = null;
				dgvList.DataSource = dt_tem;
				// Column 0 is the keyword ID; it stays hidden, but the handlers read it from
				// Cells[0].
				dgvList.Columns[0].Visible = false;
				// An empty page disables the whole navigator.
				bindingNavigator1.Enabled = (dt_tem.Rows.Count > 0) ? true : false;
				bindingNavigatorCountItem2.Text = this.PageCount.ToString();
                bindingNavigatorCountItem2.Enabled = true;
				bsc_keyword_Position.Enabled = true;
				bsc_keyword_Position.Text = this.CurrentPage.ToString();
				bindingNavigatorCountItem.Text = string.Format("共{0}条  每页{1}条 共{2}页", this.RecordCount, this.SearchCount, this.PageCount);
				// First and previous are enabled only past page 1; next and last are enabled only
				// before PageCount.
				bindingNavigatorMovePreviousItem.Enabled = (this.CurrentPage > 1) ? true : false;
				bindingNavigatorMoveFirstItem.Enabled = (this.CurrentPage > 1) ? true : false;
				bindingNavigatorMoveNextItem.Enabled = (this.CurrentPage < this.PageCount) ? true : false;
				bindingNavigatorMoveLastItem.Enabled = (this.CurrentPage < this.PageCount) ? true : false;
			}
			catch (Exception ex)
			{
			    DevComponents.DotNetBar.MessageBoxEx.Show(this, ex.Message, "绑定关键词信息表信息时出错");
			}
		}

		#endregion

		#region 绑定工具栏上面的按钮事件 Onclick事件

		/// <summary>
		/// Finds the clicked item by its caption text, so the button captions and these strings
		/// must match. Each branch sets CurrentPage and derives CurNum as page size times (page -
		/// 1), so page 3 gives 200, then rebinds.
		/// </summary>
		private void bn_PageIndexChanged(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
		{
			if (e.ClickedItem.Text == "上一页")
			{
				if (this.CurrentPage > 0)
				{
					this.CurrentPage--;
					this.CurNum = this.SearchCount * (this.CurrentPage - 1);
					bindData();
					return;
				}
			}
			if (e.ClickedItem.Text == "下一页")
			{
				if (this.CurrentPage < this.PageCount)
				{
					this.CurrentPage++;
					this.CurNum = this.SearchCount * (this.CurrentPage - 1);
					bindData();
					return;
				}
			}
			if (e.ClickedItem.Text == "首页")
			{
				if (this.CurrentPage > 0)
				{
					this.CurrentPage = 1;
					this.CurNum = this.SearchCount * (this.CurrentPage - 1);
					bindData();
					return;
				}
			}
			if (e.ClickedItem.Text == "尾页")
			{
				if (this.CurrentPage < this.PageCount)
				{
					this.CurrentPage = PageCount;
					this.CurNum = this.SearchCount * (this.CurrentPage - 1);
					bindData();
					return;
				}
			}
		}

		/// <summary>
		/// 详细说明 tb_Page_KeyPress 触发事件 提前获取输入的值并作相应的验证
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tb_Page_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter or Space jumps to the page typed in the box. Text that is not a number parses
			// to 0. The value is then clamped to the range 1 to PageCount.
			if (e.KeyChar == '\r' || e.KeyChar ==' ')
			{
				Int32 iPosition = 0;
				Int32.TryParse(bsc_keyword_Position.Text, out iPosition);
				iPosition = System.Math.Min(iPosition, PageCount);
				iPosition = System.Math.Max(iPosition, 1);
				this.CurrentPage = iPosition;
				this.CurNum = this.SearchCount * (this.CurrentPage - 1);
				bindData();
				// Marking the key handled keeps the Enter or space from going on to the box.
				e.Handled = true;
			}
		}

		#endregion

		#region Onclick事件

		/// <summary>
		/// 删除关键词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			try
			{
				if (dgvList.SelectedRows != null && dgvList.SelectedRows.Count > 0)
				{
					if (MessageBox.Show("是否您确认删除选中的关键词?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
					{
						Int32 iSucessNumber = 0; //成功次数
						Int32 iFalseNumber = 0; //失败次数
						// The hidden column 0 of each selected row gives the keyword ID; a failed
						// delete only adds to the failure count, and the loop goes on.
						foreach (DataGridViewRow dr in dgvList.SelectedRows)
						{
							String strKeywordID = dr.Cells[0].Value.ToString();
							String strErrorMessage = "";
							bool bl = keywordClass.KeywordDelete(strKeywordID, out strErrorMessage);
							if (bl == true)
							{
								// For each success, StaticCommon.ChangeKeyWord is called and
								// DeleteThemeTree_Keyword is raised with the ID, if anyone
								// subscribed.
								StaticCommon.ChangeKeyWord();
								if (DeleteThemeTree_Keyword != null)
									DeleteThemeTree_Keyword(strKeywordID);
								iSucessNumber++;
							}
							else
							{
								iFalseNumber++;
							}
						}
						// The list is read again from the database, from page 1.
						initializeForm();
						DevComponents.DotNetBar.MessageBoxEx.Show(this, "一次删除成功数:" + iSucessNumber.ToString() + "  一次删除失败数" + iFalseNumber + " ", "操作结果");
					}
				}
			}
			catch (Exception ex)
			{
			    DevComponents.DotNetBar.MessageBoxEx.Show(this, ex.Message, "Exception:");
			}
		}

		private void btnRefresh_Click(object sender, EventArgs e)
		{
			initializeForm();
		}

		/// <summary>
		/// Opens the edit dialog for the first selected row only; its keyword event goes to
		/// kwEdit_UpdateThemeTree_Keyword, which patches that row in place.
		/// </summary>
		private void btnEdit_Click(object sender, EventArgs e)
		{
			try
			{
				if (dgvList.SelectedRows == null || dgvList.SelectedRows.Count == 0)
				{
					return;
				}
				DataGridViewRow dr = dgvList.SelectedRows[0];
				String strKeywordID = dr.Cells[0].Value.ToString();
				KeywordEdit kwEdit = new KeywordEdit("", strKeywordID);
				kwEdit.UpdateThemeTree_Keyword += new WebMonitor.CustomForm.KeywordManage.KeywordEdit.UpdateTreeViewTheme_Keyword(kwEdit_UpdateThemeTree_Keyword);
				kwEdit.UpdateThemeTree_Theme += new WebMonitor.CustomForm.KeywordManage.KeywordEdit.UpdateTreeViewTheme_Theme(frm_UpdateThemeTree);
				kwEdit.Owner = this;
				kwEdit.ShowDialog();
			}
			catch (Exception ex)
			{
			    MessageBox.Show(this, ex.Message, "Exception");
			}
		}

		/// <summary>
		/// Opens the same dialog with an empty ID; its keyword event goes to
		/// kh_UpdateThemeTree_Keyword, which reloads the whole list, since the new row is not in
		/// dt.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			try
			{
				KeywordEdit kwEdit = new KeywordEdit("", "");
				kwEdit.UpdateThemeTree_Keyword += new WebMonitor.CustomForm.KeywordManage.KeywordEdit.UpdateTreeViewTheme_Keyword(kh_UpdateThemeTree_Keyword);
				kwEdit.UpdateThemeTree_Theme += new WebMonitor.CustomForm.KeywordManage.KeywordEdit.UpdateTreeViewTheme_Theme(kwEdit_UpdateThemeTree);
				kwEdit.Owner = this;
				kwEdit.ShowDialog();
			}
			catch (Exception ex)
			{
			    MessageBox.Show(this, ex.Message, "Exception");
			}
		}

		/// <summary>
		/// Passes the dialog's theme model on to this form's UpdateThemeTree_Theme subscribers, if
		/// any.
		/// </summary>
		void frm_UpdateThemeTree(ThemeModel model)
		{
			if (UpdateThemeTree_Theme != null)
				UpdateThemeTree_Theme(model);
		}

		/// <summary>
		/// The reload happens before the event is raised, so subscribers run with the list already
		/// fresh.
		/// </summary>
		void kh_UpdateThemeTree_Keyword(KeywordModel model)
		{
			initializeForm();
			if (UpdateThemeTree_Keyword != null)
				UpdateThemeTree_Keyword(model);
		}

		/// <summary>
		/// Same forwarding as frm_UpdateThemeTree, used by the add dialog.
		/// </summary>
		void kwEdit_UpdateThemeTree(ThemeModel model)
		{
			if (UpdateThemeTree_Theme != null)
				UpdateThemeTree_Theme(model);
		}

		#endregion

		#region 单条信息编辑

		/// <summary>
		/// Writes the changed keyword in two places: the dt row found by primary key, and the
		/// selected grid row. Both are needed because the grid is bound to a page copy made with
		/// ImportRow, so changes to dt do not reach it.
		/// </summary>
		void kwEdit_UpdateThemeTree_Keyword(KeywordModel model)
		{
			try
			{
				System.Data.DataRow drUpdate = dt.Rows.Find(model.KW_ID);
                // Built once and written to both the table row and the grid cell.
                MySql.Data.Types.MySqlDateTime objDateTime = new MySql.Data.Types.MySqlDateTime(model.KW_DATE.Value);
				if (drUpdate != null)
				{
					// The theme column receives the theme name, as the list procedure gives it in
					// KW_THEMEID.
					drUpdate["KW_THEMEID"] = model.THEMENAME;
					drUpdate["KW_NAMEALL"] = model.KW_NAMEALL;
					drUpdate["KW_NAMEANY"] = model.KW_NAMEANY;
					drUpdate["KW_NAMENOT"] = model.KW_NAMENOT;
					drUpdate["KW_ALARMVALUE"] = model.KW_ALARMVALUE;
					// Status code "0" is shown as 激活; any other value is shown as 不激活.
					drUpdate["KW_STATUS"] = model.KW_STATUS == "0" ? "激活" : "不激活";
					drUpdate["KW_DATE"] = objDateTime;
				}
				// Treats the first selected row as the edited one, the same row btnEdit_Click
				// opened the dialog from.
				DataGridViewRow selectDataGridView = dgvList.SelectedRows[0];
				selectDataGridView.Cells["KW_THEMEID"].Value = model.THEMENAME;
				selectDataGridView.Cells["KW_NAMEALL"].Value = model.KW_NAMEALL;
				selectDataGridView.Cells["KW_NAMEANY"].Value = model.KW_NAMEANY;
				selectDataGridView.Cells["KW_NAMENOT"].Value = model.KW_NAMENOT;
				selectDataGridView.Cells["KW_ALARMVALUE"].Value = model.KW_ALARMVALUE;
				selectDataGridView.Cells["KW_STATUS"].Value = model.KW_STATUS == "0" ? "激活" : "不激活";
				selectDataGridView.Cells["KW_DATE"].Value = objDateTime;
				if (UpdateThemeTree_Keyword != null)
					UpdateThemeTree_Keyword(model);
			}
			catch (Exception ex)
			{
			    MessageBox.Show(this, ex.Message, "Exception:");
			}
		}

		#endregion

		#region 绑定一些datagridview

		/// <summary>
		/// Draws the 1-based row number in the row header, right-aligned in a box 4 pixels narrower
		/// than the header. It counts rows of the bound table, so page 2 also starts at 1.
		/// </summary>
		private void dgvList_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			System.Drawing.Rectangle rectangle;
			Rectangle rec = e.RowBounds;
			Point locaton = rec.Location;
			rectangle = new Rectangle(locaton.X, e.RowBounds.Location.Y, dgvList.RowHeadersWidth - 4, e.RowBounds.Height);
			TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), dgvList.RowHeadersDefaultCellStyle.Font, rectangle, System.Drawing.Color.Green, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
		}

		private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e == null || e.Value == null || !(sender is DataGridView))
				return;
			// Turns the status text red when it reads 不激活; the column is matched by
			// DataPropertyName, so its position does not matter.
			if (dgvList.Columns[e.ColumnIndex].DataPropertyName == "KW_STATUS" && e.Value.ToString() == "不激活")
			{
				e.CellStyle.ForeColor = Color.Red;
			}
		}

		#endregion

		#region [Listener] btnSearch_Click

		/// <summary>
		/// 详细说明:[Listener] btnSearch_Click
		/// </summary>
		private void btnSearch_Click(object sender, EventArgs e)
		{
			btnSearch_Execute();
		}

		#endregion

		#region [Listener] btnClear_Click

		/// <summary>
		/// 详细说明:[Listener] btnClear_Click
		/// </summary>
		private void btnClear_Click(object sender, EventArgs e)
		{
			// Leaves search mode by rebinding the current page from dt. CurNum is recomputed
			// because bindData needs the start index, so page 2 gives 100. The filter stays on dv,
			// but the grid no longer shows dv.
			if (isSearch)
			{
				bindingNavigator1.Enabled = true;
				isSearch = false;
				bindingNavigatorCountItem.Text = "";
				this.CurNum = this.SearchCount * (this.CurrentPage - 1);
                bindData();
			}
		}

		#endregion

		#region [Listener] btnExportToExcel_Click

		/// <summary>
		/// 导出Excel: the keyword list, to the file chosen.
		/// </summary>
		private void btnExportToExcel_Click(object sender, EventArgs e)
		{
			try
			{
				SaveFileDialog sdialog = new SaveFileDialog();
				sdialog.Filter = "Excel文件(*.xls)|*.xls";
				sdialog.FileName = "关键词列表.xls";
				if (sdialog.ShowDialog(this) == DialogResult.OK)
				{
					// Exports dt, the full list, not only the current page or the search result.
					WebMonitor.Utility.DocUtility.DataTable2Excel(dt, sdialog.FileName, "关键词");
					DevComponents.DotNetBar.MessageBoxEx.Show(this, "导出成功!", "提示");
				}
			}
			catch (Exception ex)
			{
				DevComponents.DotNetBar.MessageBoxEx.Show(this, ex.Message, "导出Excel时出错");
			}
		}

		#endregion

		/// <summary>
		/// 详细说明 dgvList_KeyDown 触发事件 当按下keydown弹出收搜框
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dgvList_KeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl+F in the grid opens the same search as the search button.
			if (e.KeyCode == Keys.F && e.Modifiers == Keys.Control)
			{
				btnSearch_Execute();
			}
		}

		/// <summary>
		/// 搜索按钮点击执行过程
		/// </summary>
		private void btnSearch_Execute()
		{
			try
			{
				KeywordSearch frmSc = new KeywordSearch();
				frmSc.Owner = this;
				// ShowDialog blocks, so _SearchConditions is read only after the search window has
				// closed.
				frmSc.ShowDialog();
				if (!String.IsNullOrEmpty(_SearchConditions))
				{
					// The filter applies to the whole table, not just the current page; the grid
					// shows every match, with the navigator disabled.
					dv.RowFilter = _SearchConditions;
					dgvList.DataSource = null;
					dgvList.DataSource = dv;
					dgvList.Columns[0].Visible = false;
					bindingNavigator1.Enabled = false;
					isSearch = true;
					bindingNavigatorCountItem.Text = "搜索结果";
					// Cleared so that a later search closed without a condition leaves the grid as
					// it is.
					this._SearchConditions = "";
				}
			}
			catch (Exception ex)
			{
			    DevComponents.DotNetBar.MessageBoxEx.Show(this, ex.Message, "执行搜索过程时出错");
			}
		}

		#region [Listener] btnStart_Click

		/// <summary>
		/// 详细说明:[Listener] btnStart_Click
		/// </summary>
		private void btnStart_Click(object sender, EventArgs e)
		{
			try
			{
				if (dgvList.SelectedRows != null && dgvList.SelectedRows.Count > 0)
				{
					Int32 iSucessNumber = 0; //成功次数
					Int32 iFalseNumber = 0; //失败次数
					// Each selected ID is set active in the database; on success both the dt row
					// and the grid cell change, since the grid holds copies.
					foreach (DataGridViewRow dr in dgvList.SelectedRows)
					{
						String strKeywordID = dr.Cells[0].Value.ToString();
						String strErrorMessage = "";
						bool bl = keywordClass.KeywordUpdateState(strKeywordID, true, out strErrorMessage);
						if (bl == true)
						{
							System.Data.DataRow drUpdate = dt.Rows.Find(strKeywordID);
							if (drUpdate != null)
							{
								drUpdate["KW_STATUS"] = "激活";
							}
							dr.Cells["KW_STATUS"].Value = "激活";
							// Sets the status color back to that of the ID cell, undoing the red
							// that btnStop_Click sets on the cell style.
							dr.Cells["KW_STATUS"].Style.ForeColor = dr.Cells[0].Style.ForeColor;
							iSucessNumber++;
						}
						else
						{
							iFalseNumber++;
						}
					}
					DevComponents.DotNetBar.MessageBoxEx.Show(this, "一次激活成功数:" + iSucessNumber.ToString() + "  一次激活失败数" + iFalseNumber + " ", "操作结果");
				}
			}
            catch(Exception ex)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(this, ex.Message, "Exception:");
            }
        }

        #endregion

        #region [Listener] btnStop_Click

        /// <summary>
        /// 详细说明:[Listener] btnStop_Click
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvList.SelectedRows != null && dgvList.SelectedRows.Count > 0)
                {
                    Int32 iSucessNumber = 0; //成功次数
                    Int32 iFalseNumber = 0; //失败次数
                    foreach (DataGridViewRow dr in dgvList.SelectedRows)
                    {
                        String strKeywordID = dr.Cells[0].Value.ToString();
                        String strErrorMessage = "";
                        // Mirrors btnStart_Click with the state false; on success the status cell
                        // is set to red directly.
                        bool bl = keywordClass.KeywordUpdateState(strKeywordID, false, out strErrorMessage);
                        if (bl == true)
                        {
                            System.Data.DataRow drUpdate = dt.Rows.Find(strKeywordID);
                            if (drUpdate != null)
                            {
                                drUpdate["KW_STATUS"] = "不激活";
                            }
                            dr.Cells["KW_STATUS"].Value = "不激活";
                            dr.Cells["KW_STATUS"].Style.ForeColor = Color.Red;
                            iSucessNumber++;
                        }
                        else
                        {
                            iFalseNumber++;
                        }
                    }
                    DevComponents.DotNetBar.MessageBoxEx.Show(this, "一次停止活动成功数:" + iSucessNumber.ToString() + "  一次停止活动失败数" + iFalseNumber + " ", "操作结果");
                }
            }
            catch(Exception ex)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(this, ex.Message, "Exception:");
            }
        }

		#endregion

		#region [Listener] btnClose_Click

		/// <summary>
		/// 详细说明:[Listener] btnClose_Click
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		#endregion
	}
}
