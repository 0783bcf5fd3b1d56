using System;
using System.Data;
using System.Linq;
using WebMonitor.CustomClass;
using WebMonitor.DBHelper;
using WebMonitor.Model;
using Xunit;
using static WebMonitor.Tests.Reach;

namespace WebMonitor.Tests
{
    // Against the MariaDB database that scripts/services.sh creates from the shipped schema.
    public class DataLayerTests
    {
        static ThemeModel NewTheme(string name)
        {
            var theme = new ThemeModel { THEMENAME = name, INTEREST = "高", MONITORTIME = 2, STATION = false };
            string err;
            Assert.True(ThemeClass.ThemeUpdate(theme, out err), err);
            return theme;
        }

        [Fact]
        public void ThemeAndThemeTypeAreSavedReadRenamedMovedAndDeleted()
        {
            string err;
            var type = new ThemeModel { THEMENAME = Unique("类"), PARENTID = 0, STATION = true };
            Assert.True(ThemeClass.ThemeTypeUpdate(type, out err), err);
            Assert.Equal(type.THEMENAME, ThemeClass.ThemeTypeSelect(type.THEMEID, out err).THEMENAME);

            var theme = NewTheme(Unique("主题"));
            ThemeModel read = ThemeClass.ThemeSelect(theme.THEMEID, out err);
            Assert.Equal(theme.THEMENAME, read.THEMENAME);
            Assert.False(read.STATION);
            Assert.Equal(2, read.MONITORTIME);

            theme.THEMENAME = Unique("改名");
            Assert.True(ThemeClass.ThemeUpdate(theme, out err), err);
            Assert.True(ThemeClass.ThemeUpdateCatalog(int.Parse(theme.THEMEID), int.Parse(type.THEMEID)));
            read = ThemeClass.ThemeSelect(theme.THEMEID, out err);
            Assert.Equal(theme.THEMENAME, read.THEMENAME);
            Assert.Equal(int.Parse(type.THEMEID), read.PARENTID);

            Assert.True(new ThemeClass().ThemeDelete(theme.THEMEID, out err), err);
            Assert.Null(ThemeClass.ThemeSelect(theme.THEMEID, out err));
            Assert.True(ThemeClass.ThemeTypeDelete(type.THEMEID, out err), err);
            Assert.Null(ThemeClass.ThemeTypeSelect(type.THEMEID, out err).THEMEID);
        }

        [Fact]
        public void KeywordIsAddedListedSearchedSwitchedOffAndDeleted()
        {
            string err;
            var theme = NewTheme(Unique("银行"));
            var keyword = new KeywordModel { KW_NAMEALL = "中国银行", KW_NAMEANY = "存款", KW_NAMENOT = "广告", KW_ALARMVALUE = 3, THEMEID = theme.THEMEID, TYPEID = "1" };
            Assert.True(KeywordClass.KeyWordAdd(keyword, out err), err);
            Assert.Equal("中国银行", ThemeClass.GetKeyWordsByTheme(theme.THEMEID));

            var keywords = new KeywordClass();
            DataRow listed = keywords.GetKeywordList().Rows.Cast<DataRow>().Single(r => r["KW_ID"].ToString() == keyword.KW_ID);
            Assert.Equal(theme.THEMENAME, listed["KW_THEMEID"]);
            Assert.Equal("激活", listed["KW_STATUS"]);
            // By its text and by the pinyin initials of its text (ZGYH).
            Assert.Contains(keyword.KW_ID, KeywordClass.KeywordSearch("银行", out err).Rows.Cast<DataRow>().Select(r => r["KW_ID"].ToString()));
            Assert.Contains(keyword.KW_ID, KeywordClass.KeywordSearch("zgy", out err).Rows.Cast<DataRow>().Select(r => r["KW_ID"].ToString()));

            Assert.True(keywords.KeywordUpdateState(keyword.KW_ID, false, out err), err);
            KeywordModel read = keywords.KeywordSelect(keyword.KW_ID, out err);
            Assert.Equal("1", read.KW_STATUS);
            Assert.Equal(3, read.KW_ALARMVALUE);
            Assert.Equal(theme.THEMENAME, read.THEMENAME);

            Assert.True(keywords.KeywordDelete(keyword.KW_ID, out err), err);
            Assert.Null(keywords.KeywordSelect(keyword.KW_ID, out err));
        }

        [Fact]
        public void SiteIsAddedListedReadSwitchedAndDeleted()
        {
            string err;
            string simpleUrl = "http://127.0.0.1/" + Unique("s");
            Assert.True(UrldbClass.AddSimpleURL(new UrldbModel { URL = simpleUrl, URLNAME = "简单", TYPEID = "2", CATALOGID = 1, DEPTH = 2 }, out err), err);

            var site = new MysiteModel("http://127.0.0.1/" + Unique("d"), 0) { SiteName = "定向", TypeId = "3", CATALOGID = 1, MaxDepth = 3, Rank = 1, IsPost = true, LinkXpath = "//a" };
            Assert.True(UrldbClass.SiteUpdate(site, out err), err);
            Assert.True(site.SiteID > 0);

            var urls = new UrldbClass();
            DataTable list = urls.GetSiteList("");
            Assert.Contains(simpleUrl, list.Rows.Cast<DataRow>().Select(r => r["url"].ToString()));
            DataRow detail = urls.SiteDetail(site.SiteID.ToString(), out err).Rows[0];
            Assert.Equal(site.Url, detail["url"]);
            Assert.Equal("//a", detail["linkxpath"]);
            Assert.Equal(1, Convert.ToInt32(detail["ispost"]));

            Assert.True(urls.SiteUpdateState(site.SiteID.ToString(), false, out err), err);
            Assert.Equal("0", urls.GetSiteList("siteid = " + site.SiteID).Rows[0]["runstate"]);
            Assert.True(urls.SiteDelete(site.SiteID.ToString(), out err), err);
            Assert.Equal(0, urls.GetSiteList("siteid = " + site.SiteID).Rows.Count);
        }

        [Fact]
        public void SiteCatalogIsAddedMovedAndRemovedWithItsSites()
        {
            string parentName = Unique("目录"), childName = Unique("子目录");
            Assert.True(SiteClass.AddSiteCatalog(parentName, 0));
            int parent = CatalogId(parentName, "D0000");
            Assert.True(SiteClass.AddSiteCatalog(childName, parent));
            int child = CatalogId(childName, parent.ToString());

            var site = new MysiteModel("http://127.0.0.1/" + Unique("c"), 0) { SiteName = "目录站", TypeId = "2", CATALOGID = 1 };
            string err;
            Assert.True(UrldbClass.SiteUpdate(site, out err), err);
            Assert.True(SiteClass.UrlUpdateCatalog(site.SiteID, child));
            Assert.True(SiteClass.CatalogUpdateCatalog(child, 0));
            Assert.Equal(child, CatalogId(childName, "D0000"));
            Assert.True(SiteClass.CatalogUpdateCatalog(child, parent));

            Assert.True(SiteClass.RemoveSiteCatalog(parent, true));
            Assert.Empty(UrldbClass.SiteCatalogList().Select("C_ID IN (" + parent + "," + child + ")"));
            Assert.Equal(0, new UrldbClass().GetSiteList("siteid = " + site.SiteID).Rows.Count);
        }

        static int CatalogId(string name, string parent)
        {
            DataRow row = UrldbClass.SiteCatalogList().Rows.Cast<DataRow>().Single(r => r["C_Name"].ToString() == name);
            Assert.Equal(parent, row["C_ParentID"]);
            return Convert.ToInt32(row["C_ID"]);
        }

        static int AddNews(int siteId, string title, DateTime pubTime)
        {
            int id = Insert("INSERT INTO sitenews (siteid, newstitle, newsauthor, pubtime, url, content) VALUES (@p0, @p1, '作者', @p2, 'http://127.0.0.1/n', '摘要')",
                siteId, title, pubTime);
            Mysql.ExecuteNoneQuery("INSERT INTO sitenews_contents (newsid, content) VALUES (" + id + ", '<p>正文</p>')", CommandType.Text);
            return id;
        }

        [Fact]
        public void NewsArePagedReadUpdatedColouredFlaggedAndDeleted()
        {
            int siteId = new Random().Next(100000, 999999);
            int first = AddNews(siteId, "旧闻", new DateTime(2020, 1, 1));
            int second = AddNews(siteId, "新闻", new DateTime(2021, 1, 1));
            int third = AddNews(siteId, "最新", new DateTime(2022, 1, 1));
            string where = "siteid = " + siteId;

            int total;
            var page1 = NewsClass.GetNewsList(1, 2, "pubtime", "desc", where, out total);
            Assert.Equal(3, total);
            Assert.Equal(new[] { third, second }, page1.Select(n => n.NewsID));
            Assert.Equal(new[] { first }, NewsClass.GetNewsList(2, 2, "pubtime", "desc", where, out total).Select(n => n.NewsID));
            Assert.True(NewsClass.GetNewsCount("1") >= 3);

            tb_sitenews news = NewsClass.GetNewsEntity(first.ToString());
            Assert.Equal("旧闻", news.NewsTitle);
            Assert.Equal("<p>正文</p>", news.Content);

            Assert.True(NewsClass.NewsUpdate(first.ToString(), "改题", "描述", "记者", "来源", 2, new DateTime(2023, 5, 6), "<p>新正文</p>"));
            news = NewsClass.GetNewsEntity(first.ToString());
            Assert.Equal("改题", news.NewsTitle);
            Assert.Equal("图片", news.NewsTypeStr);
            Assert.Equal(new DateTime(2023, 5, 6), news.PubTime);
            Assert.Equal("<p>新正文</p>", news.Content);

            Assert.True(NewsClass.SetBgColor(first, "#FF0000"));
            Assert.True(NewsClass.SetTitleColor(first, "#00FF00"));
            Assert.True(NewsClass.SetTitleBold(first, true));
            Assert.True(NewsClass.SetFlag(first));
            DataRow row = NewsClass.GetNewsTable(1, 10, "newsid", "asc", "newsid = " + first, out total).Rows[0];
            Assert.Equal("#FF0000", row["bgcolor"]);
            Assert.Equal("#00FF00", row["titlecolor"]);
            Assert.Equal(1, Convert.ToInt32(row["istitlebold"]));
            Assert.True(NewsClass.GetNewsEntity(first.ToString()).NewsFlag);

            Assert.True(NewsClass.NewsDelete(first + "," + second));
            Assert.Null(NewsClass.GetNewsEntity(first.ToString()));
            Assert.Equal(new[] { third }, NewsClass.GetNewsList(1, 10, "", "", where, out total).Select(n => n.NewsID));
        }

        [Fact]
        public void LabelDictionaryHoldsTheSystemLabels()
        {
            var labels = NewsLableClass.GetNewsLableDictonary();
            Assert.Equal(new[] { "正面", "负面", "中性" }, labels.Values.Where(l => l.IsSystem).Select(l => l.Name));
            Assert.Equal(labels.Keys, NewsLabelProvider.Distance.Keys);
        }

        [Fact]
        public void SettingsAreReadAndUpdated()
        {
            var settings = new SysSettingsClass();
            string err;
            Assert.True(settings.UpdateBasicSysSettings("30", "8", "2", "3", out err), err);
            Assert.True(settings.UpdateAcquisitionSettings(2000, out err), err);
            var values = settings.GetSysSettings().Rows.Cast<DataRow>().ToDictionary(r => r["index"].ToString(), r => r["value"].ToString());
            Assert.Equal("30", values["SchOptTime"]);
            Assert.Equal("8", values["SchOptNum"]);
            Assert.Equal("2", values["ReListTime"]);
            Assert.Equal("3", values["PermStation"]);
            Assert.Equal("2000", values["autoDeleteMax"]);
        }

        [Fact]
        public void MissingIdsAndFailedProceduresGiveTheirMessages()
        {
            string err;
            Assert.Null(ThemeClass.ThemeSelect("", out err));
            Assert.Equal("主题ID 不能为空！", err);
            Assert.Null(ThemeClass.ThemeSelect("999999", out err));
            Assert.False(new ThemeClass().ThemeDelete("999999", out err));
            Assert.Equal("主题不存在", err);

            var theme = NewTheme(Unique("重名"));
            Assert.False(ThemeClass.ThemeUpdate(new ThemeModel { THEMENAME = theme.THEMENAME }, out err));
            Assert.Equal("主题名称已存在", err);

            Assert.False(new KeywordClass().KeywordDelete("999999", out err));
            Assert.Equal("关键词不存在", err);

            string url = "http://127.0.0.1/" + Unique("dup");
            var model = new UrldbModel { URL = url, URLNAME = "重复", TYPEID = "2", CATALOGID = 1 };
            Assert.True(UrldbClass.AddSimpleURL(model, out err), err);
            Assert.False(UrldbClass.AddSimpleURL(model, out err));
            Assert.Equal("该网址已存在", err);

            Assert.Equal("新闻不存在", Assert.Throws<Exception>(() => NewsClass.NewsUpdate("999999", "t", "d", "a", "s", 0, null, "")).Message);
            // A query that fails gives no table, as the tree loaders expect.
            Assert.Null(Mysql.GetDataTable("no_such_procedure", CommandType.StoredProcedure));
        }
    }
}
