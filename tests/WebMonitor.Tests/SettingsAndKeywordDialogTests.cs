using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Gartador.Monitor.Engine.Common;
using WebMonitor.CustomClass;
using WebMonitor.DBHelper;
using WebMonitor.CustomForm.AddMonitors;
using WebMonitor.CustomForm.KeywordManage;
using WebMonitor.CustomForm.SystemSet;
using WebMonitor.CustomForm.Theme;
using WebMonitor.Model;
using WebMonitor.Utility;
using Xunit;
using static WebMonitor.Tests.Reach;

namespace WebMonitor.Tests
{
    // The settings, registration, keyword and theme dialogs, driven through their controls under Xvfb, against the shared database.
    public class SettingsAndKeywordDialogTests
    {
        static void Set(object form, string field, object value)
        {
            form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(form, value);
        }

        // A button pressed: its OnClick, as a mouse click raises it.
        static void Click(Control button)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
        }

        static void Click(object form, string button)
        {
            Click(Get<Control>(form, button));
        }

        // A ribbon or tool-strip item of the form clicked, found by its text.
        static void ClickItem(Control form, string text)
        {
            foreach (ToolStrip strip in All(form).OfType<ToolStrip>())
            {
                ToolStripItem item = strip.Items.Cast<ToolStripItem>().FirstOrDefault(i => i.Text == text);
                if (item != null)
                {
                    // A mouse click raises the item's Click and its strip's ItemClicked; under Mono
                    // PerformClick raises only the first.
                    item.PerformClick();
                    typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(strip, new object[] { new ToolStripItemClickedEventArgs(item) });
                    return;
                }
            }
            throw new Exception("no item " + text);
        }

        // What to do with a dialog of type T once it is shown: done from its message loop, so that
        // the message boxes it opens are answered too.
        static Action<Form> When<T>(Action<T> act) where T : Form
        {
            return f =>
            {
                if (f is T)
                    f.BeginInvoke((Action)(() => act((T)f)));
            };
        }

        static IEnumerable<Control> All(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control sub in All(child))
                    yield return sub;
            }
        }

        static ThemeModel NewTheme()
        {
            var theme = new ThemeModel { THEMENAME = Unique("主题"), INTEREST = "住建部" };
            string err;
            Assert.True(ThemeClass.ThemeUpdate(theme, out err), err);
            return theme;
        }

        static DataRow KeywordRow(string id)
        {
            return Mysql.GetDataTable("SELECT * FROM keyword WHERE KW_ID = " + int.Parse(id), CommandType.Text).Rows.Cast<DataRow>().SingleOrDefault();
        }

        [Fact]
        public void SettingsAreSavedAndReadBackAndTheStyleIsHandedOn()
        {
            using (var answers = new ModalAnswerer())
            {
                var form = new SystemSettings();
                var styles = new List<eStyle>();
                form.UpdateSoftwareStyleEvent += styles.Add;
                form.Show();
                Get<ComboBox>(form, "cmbSoftwareStyle").SelectedIndex = 0;
                styles.Clear();
                Get<ComboBox>(form, "cmbSoftwareStyle").SelectedIndex = 2;
                Assert.Equal(eStyle.Office2007Black, styles.Single());

                Get<CheckBox>(form, "chkMailEnabled").Checked = true;
                Get<TextBox>(form, "txtMailFrom").Text = "monitor@example.com";
                Get<NumericUpDown>(form, "intMailPort").Value = 465;
                Get<TextBox>(form, "txtSmtpServer").Text = "smtp.example.com";
                Get<TextBox>(form, "txtMailPassword").Text = "monitor";
                Get<TextBox>(form, "txtMailContent").Text = "secret";
                Click(form, "btnMailSave");
                Get<TextBox>(form, "txtSchOptTime").Text = "45";
                Get<TextBox>(form, "txtSchOptNum").Text = "6";
                Get<ComboBox>(form, "cmbReportPeriod").SelectedIndex = 2;
                Click(form, "btnUpdateSave");
                Get<NumericUpDown>(form, "nudCleanNum").Value = 1000;
                Get<CheckBox>(form, "chkGetFirstComment").Checked = true;
                Click(form, "btnAcquisitionSave");
                form.Close();
                Assert.Equal(new[] { "保存邮箱配置成功", "更新设置成功！", "更新设置成功！" }, answers.Messages.Skip(answers.Messages.Count - 3));
                Assert.True(GlobalParams.ClickGetPingLun);

                answers.Messages.Clear();
                form = new SystemSettings();
                form.Show();
                Assert.Empty(answers.Messages);
                Assert.Equal(2, Get<ComboBox>(form, "cmbSoftwareStyle").SelectedIndex);
                Assert.Equal(2, Get<ComboBox>(form, "cmbReportPeriod").SelectedIndex);
                Assert.Equal("45", Get<TextBox>(form, "txtSchOptTime").Text);
                Assert.Equal("6", Get<TextBox>(form, "txtSchOptNum").Text);
                Assert.Equal(1000, Get<NumericUpDown>(form, "nudCleanNum").Value);
                Assert.True(Get<CheckBox>(form, "chkMailEnabled").Checked);
                Assert.Equal("monitor@example.com", Get<TextBox>(form, "txtMailFrom").Text);
                Assert.Equal(465, Get<NumericUpDown>(form, "intMailPort").Value);
                Assert.Equal("smtp.example.com", Get<TextBox>(form, "txtSmtpServer").Text);
                Assert.Equal("secret", Get<TextBox>(form, "txtMailContent").Text);
                Assert.True(Get<CheckBox>(form, "chkGetFirstComment").Checked);
                Assert.Equal("true", ConfigHelper.GetConfig("pingLun"));

                // Incomplete mail settings and an empty interval are refused.
                Get<TextBox>(form, "txtSmtpServer").Text = "";
                Click(form, "btnMailSave");
                Assert.Equal("配置邮箱信息不完整,请检查!", answers.Messages.Last());
                Get<TextBox>(form, "txtSmtpServer").Text = "smtp.example.com";
                Get<TextBox>(form, "txtSchOptTime").Text = "";
                int before = answers.Messages.Count;
                Click(form, "btnUpdateSave");
                Assert.Equal(before, answers.Messages.Count);
                Assert.Equal("45", new SysSettingsClass().GetSysSettings().Select("`index` = 'SchOptTime'")[0]["value"]);
                form.Close();
            }
        }

        [Fact]
        public void RegistrationIsRefusedAndItsFieldsAreChecked()
        {
            using (var answers = new ModalAnswerer())
            {
                var form = new SysRegistra();
                form.Show();
                Get<TextBox>(form, "readonlyTxt").Text = "某某单位";
                Get<TextBox>(form, "readonlyTxt2").Text = "张三";
                Get<TextBox>(form, "readonlyTxt3").Text = "13800138000";
                Click(form, "BTN_RandomBtnConfirm");
                Assert.Equal("请先输入手机号!", answers.Messages.Last());
                Click(form, "BTN_OK");
                Assert.StartsWith("用户注册失败!", answers.Messages.Last());
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
                Assert.Null(StaticCommon.registModel);

                // The checks made before registering, in order, once a code was sent.
                Set(form, "verifyCode", "123456");
                var cases = new[]
                {
                    new[] { "111111", "某某单位", "张三", "13800138000", "验证码输入错误!" },
                    new[] { "123456", "", "张三", "13800138000", "请输入会员单位名称!" },
                    new[] { "123456", "unit", "张三", "13800138000", "单位名称必须是中文!" },
                    new[] { "123456", "某某单位", "", "13800138000", "请输入联系人姓名!" },
                    new[] { "123456", "某某单位", "bob", "13800138000", "联系人姓名必须是中文!" },
                    new[] { "123456", "某某单位", "张三", "", "请输入手机号码!" },
                    new[] { "123456", "某某单位", "张三", "12345", "请输入正确的手机号码!" },
                    // The number lookup host can't be reached here, so a well-formed number is refused too.
                    new[] { "123456", "某某单位", "张三", "13800138000", "请输入正确的手机号码!" },
                };
                foreach (string[] c in cases)
                {
                    Get<TextBox>(form, "readonlyTxt4").Text = c[0];
                    Get<TextBox>(form, "readonlyTxt").Text = c[1];
                    Get<TextBox>(form, "readonlyTxt2").Text = c[2];
                    Get<TextBox>(form, "readonlyTxt3").Text = c[3];
                    Click(form, "BTN_OK");
                    Assert.Equal(c[4], answers.Messages.Last());
                }
                Assert.Null(StaticCommon.registModel);
                form.Close();
            }
        }

        [Fact]
        public void ThemeTypeAndThemeAreAddedAndEdited()
        {
            using (var answers = new ModalAnswerer())
            {
                string err;
                var types = new List<ThemeModel>();
                var addType = new AddThemeType(null, "0");
                addType.UpdateThemeTree += types.Add;
                addType.Show();
                Click(addType, "buttonOK");
                Assert.Empty(types);
                string typeName = Unique("分类");
                Get<TextBox>(addType, "textBoxThemeName").Text = typeName;
                Click(addType, "buttonOK");
                addType.Close();
                Assert.Equal(typeName, types.Single().THEMENAME);
                Assert.Equal(typeName, ThemeClass.ThemeTypeSelect(types[0].THEMEID, out err).THEMENAME);

                var editType = new AddThemeType(types[0].THEMEID, "0");
                editType.UpdateThemeTree += types.Add;
                editType.Show();
                Assert.Equal(typeName, Get<TextBox>(editType, "textBoxThemeName").Text);
                Get<TextBox>(editType, "textBoxThemeName").Text = typeName + "改";
                Click(editType, "buttonOK");
                // The dialog stays open for another entry, which is added beside the edited one.
                string another = Unique("分类");
                Get<TextBox>(editType, "textBoxThemeName").Text = another;
                Click(editType, "buttonOK");
                editType.Close();
                Assert.Equal(typeName + "改", ThemeClass.ThemeTypeSelect(types[0].THEMEID, out err).THEMENAME);
                Assert.Equal(another, ThemeClass.ThemeTypeSelect(types.Last().THEMEID, out err).THEMENAME);

                var themes = new List<ThemeModel>();
                var add = new ThemeEdit(null);
                add.UpdateThemeTree += themes.Add;
                add.Show();
                Click(add, "buttonX_YES");
                Assert.Empty(themes);
                string name = Unique("主题");
                Get<TextBox>(add, "txtName").Text = name;
                Get<ComboBox>(add, "cmdInterest").SelectedIndex = 1;
                Get<ComboBox>(add, "cbSpecies").SelectedIndex = 3;
                Click(add, "buttonX_YES");
                Assert.Equal(name, themes.Single().THEMENAME);
                ThemeModel saved = ThemeClass.ThemeSelect(themes[0].THEMEID, out err);
                Assert.Equal("工信部", saved.INTEREST);

                var edit = new ThemeEdit(themes[0].THEMEID);
                edit.UpdateThemeTree += themes.Add;
                edit.Show();
                Assert.Equal(name, Get<TextBox>(edit, "txtName").Text);
                Assert.Equal("工信部", Get<ComboBox>(edit, "cmdInterest").Text);
                Assert.Equal(3, Get<ComboBox>(edit, "cbSpecies").SelectedIndex);
                Get<TextBox>(edit, "txtName").Text = name + "改";
                Get<ComboBox>(edit, "cbSpecies").SelectedIndex = 0;
                Click(edit, "buttonX_YES");
                Assert.Equal(2, themes.Count);
                Assert.Equal(name + "改", ThemeClass.ThemeSelect(themes[0].THEMEID, out err).THEMENAME);

                // A second theme of the same name is refused.
                var same = new ThemeEdit(null);
                same.Show();
                Get<TextBox>(same, "txtName").Text = name + "改";
                Click(same, "buttonX_YES");
                Assert.Equal("政策主题修改失败。主题名称已存在", answers.Messages.Last());
                same.Close();
            }
        }

        [Fact]
        public void ThemeManageAddsEditsAndDeletesThemes()
        {
            using (var answers = new ModalAnswerer(DialogResult.Yes))
            {
                var updated = new List<ThemeModel>();
                var deleted = new List<string>();
                var form = new ThemeManage();
                form.UpdateThemeTreeNode += updated.Add;
                form.DeleteThemeTreeNode += deleted.Add;
                form.Show();
                string name = Unique("主题");
                answers.OnForm = When<ThemeEdit>(dialog =>
                {
                    Get<TextBox>(dialog, "txtName").Text = name;
                    Click(dialog, "buttonX_YES");
                });
                ClickItem(form, "新增");
                Assert.Equal(name, updated.Single().THEMENAME);
                var grid = Get<DataGridView>(form, "dgvList");
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["THEMENAME"].Value.ToString() == name);
                row.Selected = true;
                answers.OnForm = When<ThemeEdit>(dialog =>
                {
                    Get<TextBox>(dialog, "txtName").Text = name + "改";
                    Click(dialog, "buttonX_YES");
                });
                ClickItem(form, "编辑");
                Assert.Equal(name + "改", updated.Last().THEMENAME);
                string err;
                Assert.Equal(name + "改", ThemeClass.ThemeSelect(updated[0].THEMEID, out err).THEMENAME);
                grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["THEMENAME"].Value.ToString() == name + "改").Selected = true;
                ClickItem(form, "删除");
                Assert.Equal(new[] { updated[0].THEMEID }, deleted);
                Assert.Null(ThemeClass.ThemeSelect(updated[0].THEMEID, out err));
                form.Close();
            }
        }

        [Fact]
        public void KeywordManageAddsEditsSwitchesAndDeletesAKeyword()
        {
            using (var answers = new ModalAnswerer(DialogResult.Yes))
            {
                var keywords = new List<KeywordModel>();
                var themes = new List<ThemeModel>();
                var deleted = new List<string>();
                var form = new KeywordManage();
                form.UpdateThemeTree_Keyword += keywords.Add;
                form.UpdateThemeTree_Theme += themes.Add;
                form.DeleteThemeTree_Keyword += deleted.Add;
                form.Show();
                string themeName = Unique("新主题");
                string word = Unique("词");
                // A theme typed that does not exist yet is added with the keyword.
                answers.OnForm = When<KeywordEdit>(dialog =>
                {
                    Get<ComboBox>(dialog, "cmbTheme").Text = themeName;
                    Get<TextBox>(dialog, "txtNameAll").Text = word;
                    Get<TextBox>(dialog, "txtNameAny").Text = "甲,乙";
                    Get<TextBox>(dialog, "txtNameNot").Text = "广告";
                    Get<NumericUpDown>(dialog, "intAlarmValue").Value = 7;
                    Click(dialog, "buttonOK");
                });
                ClickItem(form, "新增");
                Assert.Equal(themeName, themes.Single().THEMENAME);
                KeywordModel added = keywords.Single();
                DataRow row = KeywordRow(added.KW_ID);
                Assert.Equal(word, row["KW_NAMEALL"]);
                Assert.Equal("甲,乙", row["KW_NAMEANY"]);
                Assert.Equal(7, Convert.ToInt32(row["KW_ALARMVALUE"]));
                Assert.Equal(themes[0].THEMEID, row["KW_THEMEID"].ToString());

                // The new keyword is the last of the list.
                ClickItem(form, "尾页");
                var grid = Get<DataGridView>(form, "dgvList");
                Func<DataGridViewRow> gridRow = () => grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == added.KW_ID);
                grid.ClearSelection();
                gridRow().Selected = true;
                string[] shown = null;
                answers.OnForm = When<KeywordEdit>(dialog =>
                {
                    shown = new[] { Get<TextBox>(dialog, "txtNameAll").Text, Get<ComboBox>(dialog, "cmbTheme").Text };
                    Get<TextBox>(dialog, "txtNameAll").Text = word + "改";
                    Click(dialog, "buttonOK");
                });
                ClickItem(form, "操作");
                Assert.Equal(new[] { word, themeName }, shown);
                Assert.Equal(word + "改", KeywordRow(added.KW_ID)["KW_NAMEALL"]);
                Assert.Equal(word + "改", gridRow().Cells["KW_NAMEALL"].Value);

                ClickItem(form, "停止活动");
                Assert.Equal("1", KeywordRow(added.KW_ID)["KW_STATUS"]);
                Assert.Equal("不激活", gridRow().Cells["KW_STATUS"].Value);
                ClickItem(form, "激活");
                Assert.Equal("0", KeywordRow(added.KW_ID)["KW_STATUS"]);

                ClickItem(form, "清除关键词");
                Assert.Null(KeywordRow(added.KW_ID));
                Assert.Equal(new[] { added.KW_ID }, deleted);
                form.Close();
            }
        }

        [Fact]
        public void KeywordManageListDropsTheDeletedKeywordOnly()
        {
            using (new ModalAnswerer(DialogResult.Yes))
            {
                ThemeModel theme = NewTheme();
                string err;
                var models = new[] { new KeywordModel { KW_NAMEALL = Unique("删"), KW_ALARMVALUE = 1, THEMEID = theme.THEMEID }, new KeywordModel { KW_NAMEALL = Unique("留"), KW_ALARMVALUE = 1, THEMEID = theme.THEMEID } };
                foreach (KeywordModel model in models)
                    Assert.True(KeywordClass.KeyWordAdd(model, out err), err);
                var form = new KeywordManage();
                form.Show();
                // The two new keywords end the list; the first of them is deleted.
                ClickItem(form, "尾页");
                var grid = Get<DataGridView>(form, "dgvList");
                grid.ClearSelection();
                grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == models[0].KW_ID).Selected = true;
                ClickItem(form, "清除关键词");
                ClickItem(form, "尾页");
                string[] shown = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToArray();
                Assert.DoesNotContain(models[0].KW_ID, shown);
                Assert.Contains(models[1].KW_ID, shown);
                form.Close();
                new KeywordClass().KeywordDelete(models[1].KW_ID, out err);
            }
        }

        [Fact]
        public void KeywordEditChecksItsFieldsBeforeSaving()
        {
            using (var answers = new ModalAnswerer())
            {
                ThemeModel theme = NewTheme();
                var saved = new List<KeywordModel>();
                var form = new KeywordEdit(theme.THEMEID, null);
                form.UpdateThemeTree_Keyword += saved.Add;
                form.Show();
                Assert.Equal(theme.THEMENAME, Get<ComboBox>(form, "cmbTheme").Text);
                Click(form, "buttonOK");
                Get<ComboBox>(form, "cmbTheme").Text = "";
                Get<TextBox>(form, "txtNameAll").Text = "某词";
                Click(form, "buttonOK");
                Assert.Empty(saved);
                Assert.Empty(answers.Messages);
                Get<ComboBox>(form, "cmbTheme").Text = theme.THEMENAME;
                Click(form, "buttonOK");
                Assert.Single(saved);

                var again = new KeywordEdit(theme.THEMEID, null);
                again.Show();
                Get<TextBox>(again, "txtNameAll").Text = "某词";
                Click(again, "buttonOK");
                Assert.Equal("关键词保存失败，该主题下已有此关键词", answers.Messages.Last());
                again.Close();
            }
        }

        [Fact]
        public void KeywordSearchFiltersTheListAndPagesTurn()
        {
            using (var answers = new ModalAnswerer())
            {
                ThemeModel theme = NewTheme();
                string word = Unique("检索");
                string err;
                var ids = new List<string>();
                for (int i = 0; i < 120; i++)
                {
                    var model = new KeywordModel { KW_NAMEALL = word + i, KW_ALARMVALUE = 1, THEMEID = theme.THEMEID };
                    Assert.True(KeywordClass.KeyWordAdd(model, out err), err);
                    ids.Add(model.KW_ID);
                }
                var form = new KeywordManage();
                form.Show();
                var grid = Get<DataGridView>(form, "dgvList");
                int total = Get<DataTable>(form, "dt").Rows.Count;
                Assert.Equal(100, grid.Rows.Count);
                Assert.Equal(string.Format("共{0}条  每页100条 共{1}页", total, (total + 99) / 100), Get<ToolStripItem>(form, "bindingNavigatorCountItem").Text);
                ClickItem(form, "下一页");
                Assert.Equal("2", Get<ToolStripItem>(form, "bsc_keyword_Position").Text);
                Assert.Equal(Get<DataTable>(form, "dt").Rows[100][0], grid.Rows[0].Cells[0].Value);
                ClickItem(form, "首页");
                Assert.Equal(Get<DataTable>(form, "dt").Rows[0][0], grid.Rows[0].Cells[0].Value);
                // A page typed below 1, or no number, shows page 1.
                foreach (string typed in new[] { "0", "页" })
                {
                    ClickItem(form, "下一页");
                    Get<ToolStripItem>(form, "bsc_keyword_Position").Text = typed;
                    Call(form, "tb_Page_KeyPress", form, new KeyPressEventArgs('\r'));
                    Assert.Equal("1", Get<ToolStripItem>(form, "bsc_keyword_Position").Text);
                    Assert.Equal(Get<DataTable>(form, "dt").Rows[0][0], grid.Rows[0].Cells[0].Value);
                }

                answers.OnForm = When<KeywordSearch>(dialog =>
                {
                    Get<TextBox>(dialog, "txtKeyword").Text = word + "11";
                    Click(dialog, "buttonSearch");
                });
                ClickItem(form, "搜索");
                var found = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["KW_NAMEALL"].Value.ToString()).OrderBy(s => s).ToArray();
                Assert.Equal(new[] { word + "11", word + "110", word + "111", word + "112", word + "113", word + "114", word + "115", word + "116", word + "117", word + "118", word + "119" }, found);

                answers.OnForm = When<KeywordSearch>(dialog =>
                {
                    Get<TextBox>(dialog, "txtTheme").Text = theme.THEMENAME;
                    Click(dialog, "buttonSearch");
                });
                ClickItem(form, "刷新");
                // A search cleared on the last page shows that page again.
                ClickItem(form, "尾页");
                Func<object[]> page = () => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).ToArray();
                object[] last = page();
                ClickItem(form, "搜索");
                Assert.Equal(120, grid.Rows.Count);
                Call(form, "btnClear_Click", form, EventArgs.Empty);
                Assert.Equal(last, page());
                form.Close();
                // The monitors work through every keyword there is: leave none of these behind.
                foreach (string id in ids) new KeywordClass().KeywordDelete(id, out err);
            }
        }

        [Fact]
        public void QuickMonitorAddsAKeywordUnderATheme()
        {
            using (var answers = new ModalAnswerer())
            {
                ThemeModel theme = NewTheme();
                var added = new List<KeywordModel>();
                var form = new AddQuickMonitor();
                form.UpdateThemeTree += added.Add;
                form.Show();
                var themes = Get<ComboBox>(form, "cmbTheme");
                themes.SelectedItem = themes.Items.Cast<ListItem>().Single(i => i.Key == theme.THEMEID);
                Click(form, "buttonOK");
                Assert.Empty(added);
                string word = Unique("快");
                Get<TextBox>(form, "txtKeyword").Text = word;
                Click(form, "buttonOK");
                Assert.Equal(theme.THEMEID, added.Single().THEMEID);
                DataRow row = KeywordRow(added[0].KW_ID);
                Assert.Equal(word, row["KW_NAMEALL"]);
                Assert.Equal(theme.THEMEID, row["KW_THEMEID"].ToString());

                var again = new AddQuickMonitor();
                again.Show();
                themes = Get<ComboBox>(again, "cmbTheme");
                themes.SelectedItem = themes.Items.Cast<ListItem>().Single(i => i.Key == theme.THEMEID);
                Get<TextBox>(again, "txtKeyword").Text = word;
                Click(again, "buttonOK");
                Assert.Equal("添加监测失败，该主题下已有此关键词", answers.Messages.Last());
                again.Close();
            }
        }

        [Fact]
        public void ClosingTheWizardOffersTheSettings()
        {
            using (var answers = new ModalAnswerer(DialogResult.Yes))
            {
                Form offered = null;
                answers.OnForm = f => offered = offered ?? (f as SystemSettings);
                var wizard = new SystemWizard();
                wizard.Show();
                wizard.Close();
                for (int i = 0; i < 100 && offered == null; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                Assert.NotNull(offered);
                Assert.Equal("57382.0", answers.Messages[0]);
                offered.Close();
            }
        }
    }
}
