/*
 * Dialog for adding or editing a monitored site: the user enters an address, a name and a
 * monitoring type, can run a trial collection, and then saves. A trial run in ButtonX3_Click
 * checks the input and hands a MysiteModel to CollectSite on a thread-pool thread. CollectSite
 * asks MonitorCommon for child links, lists them, fetches one sample page and shows its title,
 * source, date and main text across three tabs, sending each control write back through Invoke.
 * Saving in ButtonX2_Click checks the input again, builds a MysiteModel from the form, writes it
 * through UrldbClass and raises RefreshData and UpdateSiteTree. iServerID, set once in the
 * constructor, chooses between edit mode (load the row, close after save) and add mode (clear the
 * form after save).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Web;
using System.Windows.Forms;
using Gartador.Monitor.Engine.Common;
using DevComponents.DotNetBar;
using HtmlAgilityPack;
using WebMonitor.CustomClass;
using WebMonitor.Model;
using WebMonitor.Properties;
using DevComponents.DotNetBar.Controls;

namespace WebMonitor.CustomForm.AddMonitors
{
	/// <summary>
	/// Button wiring in InitializeComponent crosses the names: the save button ButtonX3 calls
	/// ButtonX2_Click, and the collect button ButtonX4 calls ButtonX3_Click.
	/// </summary>
	public class AddSiteSimple : DevComponents.DotNetBar.Office2007Form
	{
		public delegate void UpdateTreeViewSite(MysiteModel model);

		public delegate void RefreshSiteData();

		/// <summary>
		/// Lets CollectSite be started with BeginInvoke on a thread-pool thread, so fetching pages
		/// does not block the form.
		/// </summary>
		private delegate void WorkRequestCallback(MysiteModel model);

		private Gartador.Monitor.Engine.Common.MonitorCommon monitorCommon;

		/// <summary>
		/// Id of the site being edited. A value above zero means edit mode, and it is copied into
		/// SiteID on save, so a new site is saved with 0.
		/// </summary>
		private int iServerID;

		private WebMonitor.CustomClass.UrldbClass urldbClass;

		/// <summary>
		/// Set from the loaded row in edit mode and reset to false in add mode.
		/// </summary>
		private bool Cookies;

		private System.ComponentModel.IContainer components;

		private DevComponents.DotNetBar.Controls.TextBoxX TextBoxX3;

		private DevComponents.DotNetBar.LabelX LabelX1;

		private DevComponents.DotNetBar.LabelX LabelX2;

		private DevComponents.DotNetBar.Controls.GroupPanel GroupPanel1;

		private DevComponents.DotNetBar.Controls.TextBoxX TextBoxX4;

		private DevComponents.DotNetBar.Controls.ComboBoxEx ComboItemEx;

		private DevComponents.Editors.ComboItem ComboItem1;

		private DevComponents.DotNetBar.LabelX LabelX3;

		private System.Windows.Forms.ImageList ImageListSmallIcons;

		private DevComponents.Editors.ComboItem ComboItem2;

		private DevComponents.Editors.ComboItem ComboItem3;

		private DevComponents.DotNetBar.Controls.GroupPanel GroupPanel2;

		private DevComponents.DotNetBar.TabControl TabControl1;

		private DevComponents.DotNetBar.TabControlPanel TabControlPanel5;

		private System.Windows.Forms.RichTextBox RichTextBoxT1;

		private DevComponents.DotNetBar.TabItem TabItem5;

		private DevComponents.DotNetBar.TabControlPanel TabControlPanel4;

		private System.Windows.Forms.RichTextBox RichTextBox1;

		private DevComponents.DotNetBar.TabItem TabItem4;

		private DevComponents.DotNetBar.TabControlPanel TabControlPanel3;

		private System.Windows.Forms.RichTextBox RichTextBox;

		private DevComponents.DotNetBar.TabItem TabItem3;

		private DevComponents.DotNetBar.Controls.TextBoxX TextBoxX;

		private DevComponents.DotNetBar.LabelX Label5;

		private DevComponents.DotNetBar.ButtonX ButtonX3;

		private DevComponents.DotNetBar.ButtonX ButtonX4;

		private DevComponents.Editors.ComboItem ComboItem4;

		private System.Windows.Forms.ProgressBar bar1;

		private DevComponents.DotNetBar.LabelX LabelX7;

		/// <summary>
		/// Raised after a successful save with the saved model, after RefreshData.
		/// </summary>
		public event UpdateTreeViewSite UpdateSiteTree;

		/// <summary>
		/// Raised after a successful save, before UpdateSiteTree, with no arguments.
		/// </summary>
		public event RefreshSiteData RefreshData;

		/// <summary>
		/// A siteID above zero opens the form for that stored site. Otherwise type picks the
		/// starting combo index: 1 to 3 map to the same index, and any other value such as 7 maps
		/// to 0.
		/// </summary>
		public AddSiteSimple(int siteID, int type)
		{
			monitorCommon = new Gartador.Monitor.Engine.Common.MonitorCommon();
			urldbClass = new WebMonitor.CustomClass.UrldbClass();
			InitializeComponent();
			// The bar stays hidden until a collection finds links; Minimum 0 sits below the values
			// 1 to Count + 1 that CollectSite assigns.
			bar1.Hide();
			bar1.Minimum = 0;
			iServerID = siteID;
			try
			{
				// Edit mode returns early, so the combo selection made by SiteDetail and the
				// loaded Cookies value are kept.
				if (iServerID > 0)
				{
					SiteDetail(iServerID.ToString());
					base.Text = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40394);
					return;
				}
				if (type == 2)
				{
					ComboItemEx.SelectedIndex = 2;
				}
				else if (type == 1)
				{
					ComboItemEx.SelectedIndex = 1;
				}
				else if (type == 3)
				{
					ComboItemEx.SelectedIndex = 3;
				}
				else
				{
					ComboItemEx.SelectedIndex = 0;
				}
				base.Text = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40410);
				Cookies = false;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Copies the first row for siteId into the form. A non-empty detail message or an empty
		/// result shows an error and disables the save button ButtonX3, so the form can then only
		/// collect.
		/// </summary>
		private void SiteDetail(string siteId)
		{
			string detail = null;
			DataTable dataTable = urldbClass.SiteDetail(siteId, out detail);
			if (detail.Length > 0 || dataTable == null || dataTable.Rows.Count == 0)
			{
				MessageBox.Show(this, rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40426) + detail, rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40452));
				ButtonX3.Enabled = false;
				return;
			}
			DataRow dataRow = dataTable.Rows[0];
			// Cookies becomes true only when the column text equals the expected value exactly.
			Cookies = (dataRow[rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40464)].ToString() == rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40484));
			TextBoxX4.Text = dataRow[rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40490)].ToString();
			TextBoxX3.Text = dataRow[rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40500)].ToString();
			// Assigning Text to the drop-down selects the item with the same display text, so the
			// stored type must match one of the item texts.
			ComboItemEx.Text = dataRow[rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40518)].ToString();
		}

		/// <summary>
		/// Requires an address that new Uri accepts as absolute and a non-empty name before the
		/// three result boxes are cleared and a collection starts.
		/// </summary>
		private void ButtonX3_Click(object sender, EventArgs e)
		{
			// Resets the bar from an earlier run before any check can return.
			bar1.Hide();
			bar1.Value = 0;
			try
			{
				new Uri(TextBoxX4.Text.ToString().Trim());
			}
			catch
			{
				MessageBoxEx.Show(this, rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40538), rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40580));
				return;
			}
			if (string.IsNullOrEmpty(TextBoxX3.Text.ToString().Trim()))
			{
				MessageBoxEx.Show(this, rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40592), rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40614));
				return;
			}
			LabelX7.Visible = true;
			RichTextBox1.Text = "";
			RichTextBoxT1.Text = "";
			RichTextBox.Text = "";
			MysiteModel mysiteModel = new MysiteModel(TextBoxX4.Text.Trim(), 0);
			// The current year as digits, the value written into the address token below.
			string text = DateTime.Now.Year.ToString();
			// The text between two markers in the address is read as an encoding name. Example: a
			// first marker at index 10 and a second at 16 give Substring(11, 5), the five
			// characters between them.
			if (ComboItemEx.SelectedIndex == 5)
			{
				string text2 = TextBoxX4.Text.Trim();
				// Both markers must sit after position 0, or a message is shown and no collection
				// runs. Invoke runs at once here because this handler is already on the UI thread.
				if (mysiteModel.Url.IndexOf(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40626)) > 0 && mysiteModel.Url.IndexOf(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40632)) > 0)
				{
					string text3 = mysiteModel.Url.Substring(mysiteModel.Url.IndexOf(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40638)) + 1, mysiteModel.Url.IndexOf(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40644)) - mysiteModel.Url.IndexOf(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40650)) - 1);
					// An empty name between the markers replaces a different token with the plain
					// year and applies no URL encoding.
					if (text3 != "")
					{
						Encoding encoding = Encoding.GetEncoding(text3);
						string text4 = HttpUtility.UrlEncode(text, encoding);
						text2 = mysiteModel.Url.Replace(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40656) + text3 + rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40662), text4);
					}
					else
					{
						text2 = mysiteModel.Url.Replace(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40668), text);
					}
					mysiteModel.Url = text2;
				}
				else
				{
					Invoke((MethodInvoker)delegate
					{
						MessageBoxEx.Show(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(42344));
					});
					return;
				}
			}
			// Disabled until CollectSite finishes or fails, so this button cannot start a second
			// collection while one is running.
			ButtonX4.Enabled = false;
			// BeginInvoke queues CollectSite and returns at once. With no callback or EndInvoke,
			// results reach the user only through the control updates inside CollectSite.
			new WorkRequestCallback(CollectSite).BeginInvoke(mysiteModel, null, null);
		}

		/// <summary>
		/// Runs off the UI thread, and every write to a control is sent back through Invoke.
		/// </summary>
		private void CollectSite(MysiteModel model)
		{
			try
			{
				List<QueueUri> ChildUrlList = new List<QueueUri>();
				// The empty list is replaced by the result. A null or empty result takes the else
				// branch, which only shows a message before the shared reset below.
				ChildUrlList = monitorCommon.ProductChildLinkCommonTest(model);
				if (ChildUrlList != null && ChildUrlList.Count > 0)
				{
					bar1.Invoke((MethodInvoker)delegate
					{
						bar1.Show();
						// Maximum is Count + 1 so the closing update still moves the bar: with 3
						// links the loop sets 1, 2 and 3, and the reset after the branch sets 4.
						bar1.Maximum = ChildUrlList.Count + 1;
					});
					for (int i = 0; i < ChildUrlList.Count; i++)
					{
						// Invoke waits until the UI thread runs the delegate, so the captured i is
						// still the current index. BeginInvoke would let i move on first and read
						// past the list.
						bar1.Invoke((MethodInvoker)delegate
						{
							bar1.Value = i + 1;
						});
						RichTextBox.Invoke((MethodInvoker)delegate
						{
							RichTextBox.AppendText(string.Format("采集链接地址：{0} 【站点：{1}】\r\n", ChildUrlList[i].Url, ChildUrlList[i].SiteName));
						});
						Application.DoEvents();
					}
					// The sample page is the first child link unless TextBoxX already holds an
					// address. An empty box is filled with the chosen link so the user sees what
					// was sampled.
					string strTestURL = "";
					if (ChildUrlList.Count > 0)
					{
						strTestURL = ChildUrlList[0].Url;
					}
					if (TextBoxX.Text.Trim().Length > 0)
					{
						strTestURL = TextBoxX.Text.Trim();
					}
					else
					{
						TextBoxX.Invoke((MethodInvoker)delegate
						{
							TextBoxX.Text = strTestURL;
						});
					}
					// Fetches the sample page once; the title, source, published time and main
					// content are all taken from this one string.
					string webHtml = HtmlTool.GetWebHtml(strTestURL, false, "", false, "", 0, "", "");
					HtmlAgilityPack.HtmlDocument htmlDocument = new HtmlAgilityPack.HtmlDocument();
					htmlDocument.LoadHtml(webHtml);
					string strtitle = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40676) + HtmlTool.GetTitle(webHtml) + rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40686);
					string strsource = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40694) + HtmlTool.GetSource(webHtml, strTestURL) + rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40704);
					DateTime? publishedTime = HtmlTool.GetPublishedTime(strTestURL, webHtml);
					// A missing published time leaves an empty value between the prefix and
					// suffix, and the line is still written.
					string strdate = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40712) + ((!publishedTime.HasValue) ? "" : publishedTime.ToString()) + rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40726);
					RichTextBox1.Invoke((MethodInvoker)delegate
					{
						RichTextBox1.AppendText(strtitle);
						RichTextBox1.AppendText(strsource);
						RichTextBox1.AppendText(strdate);
					});
					Application.DoEvents();
					// GetMainContent gets the page title as its second argument.
					string strcontent = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40734) + HtmlTool.GetMainContent(webHtml, HtmlTool.GetTitle(webHtml)) + rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40744);
					RichTextBoxT1.Invoke((MethodInvoker)delegate
					{
						RichTextBoxT1.AppendText(strcontent);
					});
				}
				else
				{
					Invoke((MethodInvoker)delegate
					{
						MessageBoxEx.Show(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(42376));
					});
				}
				// Runs on both the found and not-found paths: it fills the bar, re-enables
				// collection and hides the busy label.
				bar1.Invoke((MethodInvoker)delegate
				{
					bar1.Value = bar1.Maximum;
				});
				ButtonX4.Invoke((MethodInvoker)delegate
				{
					ButtonX4.Enabled = true;
				});
				LabelX7.Invoke((MethodInvoker)delegate
				{
					LabelX7.Visible = false;
				});
				Application.DoEvents();
			}
			catch (Exception ex)
			{
				// On any failure, one UI call re-enables ButtonX4, hides the busy label and shows
				// the message; the bar keeps its last value.
				Invoke((MethodInvoker)delegate
				{
					ButtonX4.Enabled = true;
					LabelX7.Visible = false;
					MessageBoxEx.Show(ex.Message);
				});
			}
		}

		/// <summary>
		/// Synchronous form of CollectSite. Called off the UI thread, it re-invokes itself there
		/// and returns, so everything below, including the page fetch, runs on the UI thread. It
		/// prints the published time only when present, and any exception ends it quietly, leaving
		/// the form as it stood.
		/// </summary>
		private void TestCatch()
		{
			try
			{
				if (InvokeRequired)
				{
					MethodInvoker method = TestCatch;
					Invoke(method);
					return;
				}
				MysiteModel mysiteModel = new MysiteModel(TextBoxX4.Text.Trim(), 0);
				List<QueueUri> ChildUrlList = new List<QueueUri>();
				string text = DateTime.Now.Year.ToString();
				if (ComboItemEx.SelectedIndex == 5)
				{
					string text2 = TextBoxX4.Text.Trim();
					string text3 = mysiteModel.Url.Substring(mysiteModel.Url.IndexOf(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40752)) + 1, mysiteModel.Url.IndexOf(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40758)) - mysiteModel.Url.IndexOf(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40764)) - 1);
					if (text3 != "")
					{
						Encoding encoding = Encoding.GetEncoding(text3);
						string text4 = HttpUtility.UrlEncode(text, encoding);
						text2 = mysiteModel.Url.Replace(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40770) + text3 + rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40776), text4);
					}
					else
					{
						text2 = mysiteModel.Url.Replace(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40782), text);
					}
					mysiteModel.Url = text2;
				}
				bar1.Show();
				ChildUrlList = monitorCommon.ProductChildLinkCommonTest(mysiteModel);
				if (ChildUrlList != null && ChildUrlList.Count > 0)
				{
					bar1.Maximum = ChildUrlList.Count + 1;
					for (int i = 0; i < ChildUrlList.Count; i++)
					{
						bar1.Invoke((MethodInvoker)delegate
						{
							bar1.Value = i + 1;
						});
						RichTextBox.Invoke((MethodInvoker)delegate
						{
							RichTextBox.AppendText(string.Format("采集链接地址：{0} 【站点：{1}】\r\n", ChildUrlList[i].Url, ChildUrlList[i].SiteName));
						});
						Application.DoEvents();
					}
					string strTestURL = "";
					if (ChildUrlList.Count > 0)
					{
						strTestURL = ChildUrlList[0].Url;
					}
					if (TextBoxX.Text.Trim().Length > 0)
					{
						strTestURL = TextBoxX.Text.Trim();
					}
					else
					{
						TextBoxX.Text = strTestURL;
					}
					string testhtml = HtmlTool.GetWebHtml(strTestURL, false, "", false, "", 0, "", "");
					HtmlAgilityPack.HtmlDocument htmlDocument = new HtmlAgilityPack.HtmlDocument();
					htmlDocument.LoadHtml(testhtml);
					RichTextBox1.Invoke((MethodInvoker)delegate
					{
						RichTextBox1.AppendText("链接标题：" + HtmlTool.GetTitle(testhtml) + "\r\n");
						RichTextBox1.AppendText("来源：" + HtmlTool.GetSource(testhtml, TextBoxX.Text.Trim()) + "\r\n");
						DateTime? publishedTime = HtmlTool.GetPublishedTime(TextBoxX.Text.Trim(), testhtml);
						if (publishedTime.HasValue)
						{
							RichTextBox1.AppendText("发布时间：" + publishedTime + "\r\n");
						}
					});
					RichTextBoxT1.Invoke((MethodInvoker)delegate
					{
						RichTextBoxT1.AppendText("URL：" + HtmlTool.GetMainContent(testhtml, HtmlTool.GetTitle(testhtml)) + "\r\n");
					});
					// The bar is filled only when links were found.
					bar1.Value = bar1.Maximum;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Checks the input the same way as the collect handler, then builds the model from the
		/// form and saves it. An exception at any step is shown with its message.
		/// </summary>
		private void ButtonX2_Click(object sender, EventArgs e)
		{
			try
			{
				try
				{
					new Uri(TextBoxX4.Text.ToString().Trim());
				}
				catch
				{
					MessageBoxEx.Show(this, rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40790), rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40832));
					return;
				}
				if (string.IsNullOrEmpty(TextBoxX3.Text.ToString().Trim()))
				{
					MessageBoxEx.Show(this, rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40844), rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40864));
					return;
				}
				MysiteModel mysiteModel = new MysiteModel(TextBoxX4.Text.Trim(), 0);
				// 0 in add mode and the loaded id in edit mode; depth, rank and catalog are saved
				// as 1 in both modes.
				mysiteModel.SiteID = iServerID;
				mysiteModel.SiteName = TextBoxX3.Text.Trim();
				mysiteModel.MaxDepth = 1;
				mysiteModel.Rank = 1;
				mysiteModel.CATALOGID = 1;
				// TypeId comes from the text of the selected item, compared in order against six
				// values, with a default when none match. With nothing selected, SelectedItem is
				// null and ToString throws into the outer catch.
				if (ComboItemEx.SelectedItem.ToString() == rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40876))
				{
					mysiteModel.TypeId = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40886);
				}
				else if (ComboItemEx.SelectedItem.ToString() == rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40898))
				{
					mysiteModel.TypeId = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40908);
				}
				else if (ComboItemEx.SelectedItem.ToString() == rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40920))
				{
					mysiteModel.TypeId = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40930);
				}
				else if (ComboItemEx.SelectedItem.ToString() == rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40940))
				{
					mysiteModel.TypeId = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40950);
				}
				else if (ComboItemEx.SelectedItem.ToString() == rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40976))
				{
					mysiteModel.TypeId = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40988);
				}
				else if (ComboItemEx.SelectedItem.ToString() == rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(40998))
				{
					mysiteModel.TypeId = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(41010);
				}
				else
				{
					mysiteModel.TypeId = rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(41026);
				}
				string detail = "";
				// SiteUpdate is called on the type, not the urldbClass instance; on failure,
				// detail carries the error text.
				if (UrldbClass.SiteUpdate(mysiteModel, out detail))
				{
					MessageBoxEx.Show(this, rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(41044), rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(41056));
					// Each event fires only when a handler is attached.
					if (RefreshData != null)
					{
						RefreshData();
					}
					if (UpdateSiteTree != null)
					{
						UpdateSiteTree(mysiteModel);
					}
					// Edit mode closes the form. Add mode clears every input and result box and
					// resets the type so another site can be entered.
					if (iServerID > 0)
					{
						Close();
						return;
					}
					TextBoxX4.Text = "";
					TextBoxX3.Text = "";
					TextBoxX.Text = "";
					RichTextBox1.Text = "";
					RichTextBoxT1.Text = "";
					RichTextBox.Text = "";
					ComboItemEx.SelectedIndex = 0;
				}
				else
				{
					MessageBoxEx.Show(this, rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(41068) + detail, rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(41084));
				}
			}
			catch (Exception ex)
			{
				MessageBoxEx.Show(this, rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(41096) + ex.Message, rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(41112));
			}
		}

		/// <summary>
		/// Disposing components also releases the image list and tab items created with it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the address, name and type inputs at the top, and below them the sample-address
		/// box, the collect and save buttons and three result tabs. RichTextBox holds the link
		/// list, RichTextBox1 the sample details and RichTextBoxT1 the sample content.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(AddSiteSimple));
			ComboItemEx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			ComboItem1 = new DevComponents.Editors.ComboItem();
			ComboItem2 = new DevComponents.Editors.ComboItem();
			ComboItem3 = new DevComponents.Editors.ComboItem();
			ComboItem4 = new DevComponents.Editors.ComboItem();
			LabelX3 = new DevComponents.DotNetBar.LabelX();
			GroupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
			TextBoxX4 = new DevComponents.DotNetBar.Controls.TextBoxX();
			TextBoxX3 = new DevComponents.DotNetBar.Controls.TextBoxX();
			LabelX2 = new DevComponents.DotNetBar.LabelX();
			LabelX1 = new DevComponents.DotNetBar.LabelX();
			ImageListSmallIcons = new ImageList(components);
			GroupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
			TabControl1 = new DevComponents.DotNetBar.TabControl();
			TabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
			RichTextBox = new RichTextBox();
			TabItem3 = new DevComponents.DotNetBar.TabItem(components);
			TabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
			RichTextBox1 = new RichTextBox();
			TabItem4 = new DevComponents.DotNetBar.TabItem(components);
			TabControlPanel5 = new DevComponents.DotNetBar.TabControlPanel();
			RichTextBoxT1 = new RichTextBox();
			TabItem5 = new DevComponents.DotNetBar.TabItem(components);
			TextBoxX = new DevComponents.DotNetBar.Controls.TextBoxX();
			Label5 = new DevComponents.DotNetBar.LabelX();
			ButtonX3 = new DevComponents.DotNetBar.ButtonX();
			ButtonX4 = new DevComponents.DotNetBar.ButtonX();
			bar1 = new System.Windows.Forms.ProgressBar();
			LabelX7 = new DevComponents.DotNetBar.LabelX();
			GroupPanel2.SuspendLayout();
			TabControl1.BeginInit();
			TabControl1.SuspendLayout();
			TabControlPanel3.SuspendLayout();
			TabControlPanel4.SuspendLayout();
			TabControlPanel5.SuspendLayout();
			SuspendLayout();
			ComboItemEx.DisplayMember = "Text";
			ComboItemEx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			ComboItemEx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			ComboItemEx.FormattingEnabled = true;
			ComboItemEx.ItemHeight = 15;
			ComboItemEx.Items.AddRange(new object[]
			{
				ComboItem1,
				ComboItem2,
				ComboItem3,
				ComboItem4
			});
			ComboItemEx.Location = new System.Drawing.Point(80, 75);
			ComboItemEx.Name = "ComboItemEx";
			ComboItemEx.Size = new System.Drawing.Size(507, 21);
			ComboItemEx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			ComboItemEx.TabIndex = 50;
			ComboItem1.Text = "【新闻载体】";
			ComboItem2.Text = "【新闻频道】";
			ComboItem3.Text = "【博客】";
			ComboItem4.Text = "【微博】";
			LabelX3.BackColor = System.Drawing.Color.Transparent;
			LabelX3.BackgroundStyle.Class = "";
			LabelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			LabelX3.Location = new System.Drawing.Point(9, 73);
			LabelX3.Name = "LabelX3";
			LabelX3.Size = new System.Drawing.Size(71, 23);
			LabelX3.TabIndex = 49;
			LabelX3.Text = "监测类型:";
			LabelX3.TextAlignment = StringAlignment.Far;
			GroupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
			GroupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			GroupPanel1.Location = new System.Drawing.Point(28, 67);
			GroupPanel1.Name = "GroupPanel1";
			GroupPanel1.Size = new System.Drawing.Size(8, 8);
			GroupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			GroupPanel1.Style.BackColorGradientAngle = 90;
			GroupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			GroupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			GroupPanel1.Style.BorderBottomWidth = 1;
			GroupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			GroupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			GroupPanel1.Style.BorderLeftWidth = 1;
			GroupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			GroupPanel1.Style.BorderRightWidth = 1;
			GroupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			GroupPanel1.Style.BorderTopWidth = 1;
			GroupPanel1.Style.Class = "";
			GroupPanel1.Style.CornerDiameter = 4;
			GroupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			GroupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			GroupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			GroupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			GroupPanel1.StyleMouseDown.Class = "";
			GroupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			GroupPanel1.StyleMouseOver.Class = "";
			GroupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			GroupPanel1.TabIndex = 46;
			GroupPanel1.Text = "管理员信息";
			TextBoxX4.Border.Class = "TextBoxBorder";
			TextBoxX4.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			TextBoxX4.Location = new System.Drawing.Point(79, 14);
			TextBoxX4.Name = "TextBoxX4";
			TextBoxX4.Size = new System.Drawing.Size(508, 21);
			TextBoxX4.TabIndex = 48;
			TextBoxX3.Border.Class = "TextBoxBorder";
			TextBoxX3.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			TextBoxX3.Location = new System.Drawing.Point(80, 44);
			TextBoxX3.Name = "TextBoxX3";
			TextBoxX3.Size = new System.Drawing.Size(507, 21);
			TextBoxX3.TabIndex = 49;
			LabelX2.BackgroundStyle.Class = "";
			LabelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			LabelX2.Location = new System.Drawing.Point(12, 12);
			LabelX2.Name = "LabelX2";
			LabelX2.Size = new System.Drawing.Size(68, 23);
			LabelX2.TabIndex = 24;
			LabelX2.Text = "频道地址：";
			LabelX2.TextAlignment = StringAlignment.Far;
			LabelX1.BackgroundStyle.Class = "";
			LabelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			LabelX1.Location = new System.Drawing.Point(11, 44);
			LabelX1.Name = "LabelX1";
			LabelX1.Size = new System.Drawing.Size(69, 23);
			LabelX1.TabIndex = 26;
			LabelX1.Text = "频道名称：";
			LabelX1.TextAlignment = StringAlignment.Far;
			ImageListSmallIcons.ImageStream = (System.Windows.Forms.ImageListStreamer)componentResourceManager.GetObject("ImageListSmallIcons.ImageStream");
			ImageListSmallIcons.TransparentColor = System.Drawing.Color.Transparent;
			ImageListSmallIcons.Images.SetKeyName(0, "");
			ImageListSmallIcons.Images.SetKeyName(1, "clock_48.png");
			ImageListSmallIcons.Images.SetKeyName(2, "folder_2.png");
			ImageListSmallIcons.Images.SetKeyName(3, "email.png");
			ImageListSmallIcons.Images.SetKeyName(4, "");
			GroupPanel2.BackColor = System.Drawing.Color.Transparent;
			GroupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
			GroupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			GroupPanel2.Controls.Add(TabControl1);
			GroupPanel2.Controls.Add(TextBoxX);
			GroupPanel2.Controls.Add(Label5);
			GroupPanel2.Controls.Add(ButtonX3);
			GroupPanel2.Controls.Add(ButtonX4);
			GroupPanel2.Location = new System.Drawing.Point(0, 106);
			GroupPanel2.Name = "GroupPanel2";
			GroupPanel2.Size = new System.Drawing.Size(780, 369);
			GroupPanel2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			GroupPanel2.Style.BackColorGradientAngle = 90;
			GroupPanel2.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			GroupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			GroupPanel2.Style.BorderBottomWidth = 1;
			GroupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			GroupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			GroupPanel2.Style.BorderLeftWidth = 1;
			GroupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			GroupPanel2.Style.BorderRightWidth = 1;
			GroupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			GroupPanel2.Style.BorderTopWidth = 1;
			GroupPanel2.Style.Class = "";
			GroupPanel2.Style.CornerDiameter = 4;
			GroupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			GroupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			GroupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			GroupPanel2.StyleMouseDown.Class = "";
			GroupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			GroupPanel2.StyleMouseOver.Class = "";
			GroupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			GroupPanel2.TabIndex = 50;
			TabControl1.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
			TabControl1.CanReorderTabs = true;
			TabControl1.Controls.Add(TabControlPanel3);
			TabControl1.Controls.Add(TabControlPanel4);
			TabControl1.Controls.Add(TabControlPanel5);
			TabControl1.Location = new System.Drawing.Point(0, 39);
			TabControl1.Name = "TabControl1";
			TabControl1.SelectedTabFont = new System.Drawing.Font(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(41640), 8.25f, System.Drawing.FontStyle.Bold);
			TabControl1.SelectedTabIndex = 0;
			TabControl1.Size = new System.Drawing.Size(774, 321);
			TabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Document;
			TabControl1.TabIndex = 54;
			TabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
			TabControl1.Tabs.Add(TabItem3);
			TabControl1.Tabs.Add(TabItem4);
			TabControl1.Tabs.Add(TabItem5);
			TabControlPanel3.Controls.Add(RichTextBox);
			TabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			TabControlPanel3.Location = new System.Drawing.Point(0, 25);
			TabControlPanel3.Name = "TabControlPanel3";
			TabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
			TabControlPanel3.Size = new System.Drawing.Size(774, 296);
			TabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(253, 253, 254);
			TabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(157, 188, 227);
			TabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			TabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(146, 165, 199);
			TabControlPanel3.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom | DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right;
			TabControlPanel3.Style.GradientAngle = 90;
			TabControlPanel3.TabIndex = 1;
			TabControlPanel3.TabItem = TabItem3;
			RichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			RichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			RichTextBox.Font = new System.Drawing.Font(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(41720), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			RichTextBox.Location = new System.Drawing.Point(1, 1);
			RichTextBox.Name = "RichTextBox";
			RichTextBox.Size = new System.Drawing.Size(772, 294);
			RichTextBox.TabIndex = 55;
			RichTextBox.Text = "";
			RichTextBox.ZoomFactor = 1.201f;
			TabItem3.AttachedControl = TabControlPanel3;
			TabItem3.Name = "TabCatch";
			TabItem3.Text = "采集频道信息";
			TabControlPanel4.Controls.Add(RichTextBox1);
			TabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			TabControlPanel4.Location = new System.Drawing.Point(0, 25);
			TabControlPanel4.Name = "TabControlPanel4";
			TabControlPanel4.Padding = new System.Windows.Forms.Padding(1);
			TabControlPanel4.Size = new System.Drawing.Size(774, 296);
			TabControlPanel4.Style.BackColor1.Color = System.Drawing.Color.FromArgb(255, 244, 213);
			TabControlPanel4.Style.BackColor2.Color = System.Drawing.Color.FromArgb(255, 216, 105);
			TabControlPanel4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			TabControlPanel4.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
			TabControlPanel4.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom | DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right;
			TabControlPanel4.Style.GradientAngle = -90;
			TabControlPanel4.TabIndex = 2;
			TabControlPanel4.TabItem = TabItem4;
			RichTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			RichTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			RichTextBox1.Font = new System.Drawing.Font(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(41848), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			RichTextBox1.Location = new System.Drawing.Point(1, 1);
			RichTextBox1.Name = "RichTextBox1";
			RichTextBox1.Size = new System.Drawing.Size(772, 294);
			RichTextBox1.TabIndex = 3;
			RichTextBox1.Text = "";
			TabItem4.AttachedControl = TabControlPanel4;
			TabItem4.BackColor = System.Drawing.Color.FromArgb(255, 244, 213);
			TabItem4.BackColor2 = System.Drawing.Color.FromArgb(255, 216, 105);
			TabItem4.Name = "TabCatchDetail";
			TabItem4.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Yellow;
			TabItem4.Text = "采集明细详情";
			TabItem4.TextColor = System.Drawing.Color.Black;
			TabControlPanel5.Controls.Add(RichTextBoxT1);
			TabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			TabControlPanel5.Location = new System.Drawing.Point(0, 25);
			TabControlPanel5.Name = "TabControlPanel5";
			TabControlPanel5.Padding = new System.Windows.Forms.Padding(1);
			TabControlPanel5.Size = new System.Drawing.Size(774, 296);
			TabControlPanel5.Style.BackColor1.Color = System.Drawing.Color.FromArgb(232, 248, 224);
			TabControlPanel5.Style.BackColor2.Color = System.Drawing.Color.FromArgb(173, 231, 146);
			TabControlPanel5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			TabControlPanel5.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
			TabControlPanel5.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom | DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right;
			TabControlPanel5.Style.GradientAngle = -90;
			TabControlPanel5.TabIndex = 3;
			TabControlPanel5.TabItem = TabItem5;
			RichTextBoxT1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			RichTextBoxT1.Dock = System.Windows.Forms.DockStyle.Fill;
			RichTextBoxT1.Font = new System.Drawing.Font(rVIuAMTuOLu3Qqgiou.cxg5YTBrSegLP09cP8.QcxJPfmU47(41972), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			RichTextBoxT1.Location = new System.Drawing.Point(1, 1);
			RichTextBoxT1.Name = "RichTextBoxT1";
			RichTextBoxT1.Size = new System.Drawing.Size(772, 294);
			RichTextBoxT1.TabIndex = 3;
			RichTextBoxT1.Text = "";
			TabItem5.AttachedControl = TabControlPanel5;
			TabItem5.BackColor = System.Drawing.Color.FromArgb(232, 248, 224);
			TabItem5.BackColor2 = System.Drawing.Color.FromArgb(173, 231, 146);
			TabItem5.Name = "TabCatchSampleDetail";
			TabItem5.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Apple;
			TabItem5.Text = "频道采样效果";
			TabItem5.TextColor = System.Drawing.Color.Black;
			TextBoxX.Border.Class = "TextBoxBorder";
			TextBoxX.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			TextBoxX.Location = new System.Drawing.Point(70, 12);
			TextBoxX.Name = "TextBoxX";
			TextBoxX.Size = new System.Drawing.Size(514, 21);
			TextBoxX.TabIndex = 51;
			Label5.BackgroundStyle.Class = "";
			Label5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			Label5.Location = new System.Drawing.Point(9, 12);
			Label5.Name = "Label5";
			Label5.Size = new System.Drawing.Size(62, 23);
			Label5.TabIndex = 24;
			Label5.Text = "频道编码：";
			ButtonX3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			ButtonX3.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			ButtonX3.Image = Resources.Apply;
			ButtonX3.Location = new System.Drawing.Point(692, 12);
			ButtonX3.Name = "ButtonX3";
			ButtonX3.Size = new System.Drawing.Size(75, 23);
			ButtonX3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			ButtonX3.TabIndex = 53;
			ButtonX3.Text = "保 存(&S)";
			ButtonX3.Click += new System.EventHandler(ButtonX2_Click);
			ButtonX4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			ButtonX4.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			ButtonX4.Image = Resources.web;
			ButtonX4.Location = new System.Drawing.Point(611, 12);
			ButtonX4.Name = "ButtonX4";
			ButtonX4.Size = new System.Drawing.Size(75, 23);
			ButtonX4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			ButtonX4.TabIndex = 52;
			ButtonX4.Text = "采 集(&C)";
			ButtonX4.Click += new System.EventHandler(ButtonX3_Click);
			bar1.ForeColor = System.Drawing.Color.Lime;
			bar1.Location = new System.Drawing.Point(593, 14);
			bar1.Name = "bar1";
			bar1.Size = new System.Drawing.Size(177, 23);
			bar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			bar1.TabIndex = 51;
			LabelX7.BackgroundStyle.Class = "";
			LabelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			LabelX7.Location = new System.Drawing.Point(593, 52);
			LabelX7.Name = "LabelX7";
			LabelX7.Size = new System.Drawing.Size(177, 23);
			LabelX7.TabIndex = 52;
			LabelX7.Text = "正在采集，请稍后...";
			LabelX7.TextAlignment = StringAlignment.Center;
			LabelX7.Visible = false;
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(782, 478);
			Controls.Add(LabelX7);
			Controls.Add(bar1);
			Controls.Add(GroupPanel2);
			Controls.Add(ComboItemEx);
			Controls.Add(TextBoxX4);
			Controls.Add(LabelX3);
			Controls.Add(LabelX1);
			Controls.Add(GroupPanel1);
			Controls.Add(LabelX2);
			Controls.Add(TextBoxX3);
			DoubleBuffered = true;
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			MaximizeBox = false;
			Name = "AddSiteSimple";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "简单采集";
			((System.ComponentModel.ISupportInitialize)TabControl1).EndInit();
			GroupPanel2.ResumeLayout(false);
			TabControl1.ResumeLayout(false);
			TabControlPanel3.ResumeLayout(false);
			TabControlPanel4.ResumeLayout(false);
			TabControlPanel5.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
