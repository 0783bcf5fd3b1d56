/*
 * Two producer/consumer thread pairs are run here, one for directional sites and one for
 * whole-network sites, each gated by the shared StaticCommon.station flag. Each producer polls
 * counts of pending child links and task URLs. When no child links remain but task URLs exist, it
 * loads the site list for its type and has MonitorCommon generate new child links. Each consumer
 * fetches child links of its type every two minutes and hands them to MonitorCommon for
 * collection, reporting progress through StaticCommon.Changetask. The remaining namespaces hold
 * plain data models and static lookup tables.
 */
namespace Gartador.Monitor.Engine.Baseengine
{
using System;
using System.Collections.Generic;
using System.Threading;
using WebMonitor.Model;
using Gartador.Monitor.Engine.Common;
using Logger;

/// <summary>
/// 监测工程
/// </summary>
public class MonitorWhole
{
    /// <summary>
    /// One MonitorCommon instance is shared by all four worker methods, so whatever it holds is
    /// reached from several threads at once.
    /// </summary>
    MonitorCommon me = new MonitorCommon();//全网监测公共方法类

    /// <summary>
    /// 监测程序
    /// </summary>
    public void Start()
    {
        // This runs before any worker is registered, so it happens before the workers first touch
        // StaticCommon.
        StaticCommon.Clear(StaticCommon.tasknamen02);
        // Two pairs are registered: the directional producer with its consumer, then the
        // whole-network producer with its consumer.
        ThreadManager threadManager = new ThreadManager();
        //注册定向线程
        threadManager.Start(1, new ThreadStart(ProductDirectionalUrl), 1, new ThreadStart(ConsumptionDirectional));
        //注册全网线程
        threadManager.Start(1, new ThreadStart(Production), 1, new ThreadStart(Consumption));
        // The status set here is later overwritten by the workers, either with their own task
        // names or with an empty string.
        StaticCommon.Changetask(StaticCommon.tasknamen12);

    }

    /// <summary>
    /// 生成定向网站子链接
    /// </summary>
    public void ProductDirectionalUrl()
    {
        // The outer handler only catches what escapes the loop, such as a failure reading
        // StaticCommon.station. Its finally block runs once, when the thread leaves.
        try
        {
            // The flag is checked once per cycle, so clearing it can take up to the current sleep,
            // as long as 15 minutes, to stop this thread.
            while (StaticCommon.station)
            {
                // The inner catch logs and keeps looping, so one failed cycle does not end the
                // thread; a failing cycle waits 2 minutes before it retries.
                try
                {
                    int childCount = 0;
                    StaticCommon.GetChildUrlCount(StaticCommon.tasknamer04, out childCount); //查询子链接数量
                    int urlCount = 0;
                    StaticCommon.GetUrlCount(StaticCommon.tasknamer05, out urlCount); //查询任务网址数量
                    // Worked cases: childCount 0 and urlCount 3 generates links and waits 15
                    // minutes. urlCount 0 waits 15 minutes whatever childCount is. childCount 5
                    // and urlCount 3 waits 2 minutes for consumers to drain the links.
                    if (childCount == 0 && urlCount > 0) //全部子链接都已抓取完 判断要执行的相应工作
                    {
                        // The status is set before generation, and this method does not clear it
                        // on success. It remains until another thread changes it or this thread
                        // exits.
                        StaticCommon.Changetask(StaticCommon.tasknamer04);
                        Logger.LogWriter.Info(StaticCommon.tasknamen19);
                        //查询定向任务
                        List<MysiteModel> stationList = StaticCommon.GetListMysite(EnumType.Directional.ToString());
                        // The site list is passed on without a null or empty check.
                        me.ProductionWholeChildLink(stationList, EnumType.Directional);
                        //等待15分钟
                        Thread.Sleep(TimeSpan.FromMinutes(15));
                    }
                    else if (urlCount == 0)
                    {
                        // With no task URLs there is nothing to generate, so the thread uses the
                        // long interval before checking again.
                        Thread.Sleep(TimeSpan.FromMinutes(15));
                    }
                    else//定向网址没有全部执行完成
                    {
                        //等待2分钟
                        Thread.Sleep(TimeSpan.FromMinutes(2));
                    }
                }
                catch (Exception emsg)
                {
                    // The exception is logged with an empty message text.
                    Logger.LogWriter.Error(emsg, "");
                    Thread.Sleep(TimeSpan.FromMinutes(2));
                }

            }
        }
        catch (Exception ex)
        {
            Logger.LogWriter.Error(ex, "");
        }
        finally
        {
            // The status is shared with the other workers, so clearing it here can also erase a
            // status set by another thread.
            StaticCommon.Changetask("");
            Thread.Sleep(1000);


        }
    }

    /// <summary>
    /// 生成全网子链接
    /// </summary>
    public void Production()
    {
        // Mirrors ProductDirectionalUrl but uses tasknamer02 and tasknamer03 for the counts and
        // EnumType.Whole for the site list, with the same 15- and 2-minute waits.
        try
        {
            while (StaticCommon.station)
            {
                try
                {
                    int childCount = 0;
                    StaticCommon.GetChildUrlCount(StaticCommon.tasknamer02, out childCount); //查询子链接数量
                    int urlCount = 0;
                    StaticCommon.GetUrlCount(StaticCommon.tasknamer03, out urlCount); //查询任务网址数量
                    // Same decision as the directional producer. For example, childCount 0 and
                    // urlCount 0 takes the 15-minute branch, not generation.
                    if (childCount == 0 && urlCount > 0) //全部子链接都已抓取完 判断要执行的相应工作
                    {
                        StaticCommon.Changetask(StaticCommon.tasknamer02);
                        Logger.LogWriter.Info(StaticCommon.tasknamen20);
                        //查询全网任务
                        List<MysiteModel> stationList = StaticCommon.GetListMysite(EnumType.Whole.ToString());
                        me.ProductionWholeChildLink(stationList, EnumType.Whole);
                        //等待15分钟
                        Thread.Sleep(TimeSpan.FromMinutes(15));
                    }
                    else if (urlCount == 0)
                    {
                        Thread.Sleep(TimeSpan.FromMinutes(15));
                    }
                    else//全网网址没有全部执行完成
                    {
                        //等待2分钟
                        Thread.Sleep(TimeSpan.FromMinutes(2));
                    }
                }
                catch (Exception emsg)
                {
                    Logger.LogWriter.Error(emsg, "");
                    Thread.Sleep(TimeSpan.FromMinutes(2));
                }

            }
        }
        catch (Exception ex)
        {
            Logger.LogWriter.Error(ex, "");
        }
        finally
        {
            StaticCommon.Changetask("");
            Thread.Sleep(1000);

        }
    }

    /// <summary>
    /// 消费定向
    /// </summary>
    public void ConsumptionDirectional()
    {
        // The finally block after each cycle sleeps 2 minutes whether collection succeeded, found
        // nothing or threw. Cycles are therefore at least 2 minutes plus collection time apart.
        try
        {
            while (StaticCommon.station)
            {
                try
                {
                    //查询定向子链接
                     List<ChildSiteModel> list = StaticCommon.GetChildLink(EnumType.Directional.ToString());

                     // 开始采集数据
                     if (list != null && list.Count > 0)
                     {
                         Logger.LogWriter.Info(StaticCommon.tasknamen02);
                         // While ExecuteDirectional runs, the status shows tasknamer08. If it
                         // throws, the catch does not reset it, so that value stays until
                         // something else changes it.
                         StaticCommon.Changetask(StaticCommon.tasknamer08); 
                         //根据子链接信息开始采集
                         me.ExecuteDirectional(list);
                         Logger.LogWriter.Info(StaticCommon.tasknamen03);

                         // After success the status shows tasknamer09 for one second and is then
                         // cleared.
                         StaticCommon.Changetask(StaticCommon.tasknamer09);
                         Thread.Sleep(1000);
                         StaticCommon.Changetask(""); 

                     }
                     else
                     {
                         // A null or empty list is only logged, and the cycle still waits 2
                         // minutes.
                         Logger.LogWriter.Info(StaticCommon.tasknamen21);
                     }
                }
                catch (Exception ex)
                {
                    Logger.LogWriter.Error(ex, "");
                }
                finally
                {
                    Thread.Sleep(TimeSpan.FromMinutes(2));
                }

            
            }
        }
        catch (Exception ex)
        {
            // This handler is reached only if something fails outside the per-cycle try. Unlike
            // the producers, there is no finally resetting the status here.
            Logger.LogWriter.Error(ex, "");
        }
        
    }

    /// <summary>
    /// 消费全网
    /// </summary>
    public void Consumption()
    {
        // Same shape as ConsumptionDirectional, but it calls ExecuteWhole with EnumType.Whole and
        // uses tasknamer12 and tasknamer13 for the status.
        try
        {
            while (StaticCommon.station)
            {
                try
                {
                    //查询全网子链接
                    List<ChildSiteModel> list = StaticCommon.GetChildLink(EnumType.Whole.ToString());

                    // 开始采集数据
                    if (list != null && list.Count > 0)
                    {
                        Logger.LogWriter.Info(StaticCommon.tasknamen10);

                        // If ExecuteWhole throws, tasknamer12 remains the status, because the
                        // catch below only logs.
                        StaticCommon.Changetask(StaticCommon.tasknamer12);
                        //根据子链接信息开始采集
                        me.ExecuteWhole(list, EnumType.Whole);
                        Logger.LogWriter.Info(StaticCommon.tasknamen11);
                        StaticCommon.Changetask(StaticCommon.tasknamer13);
                        Thread.Sleep(1000);
                        StaticCommon.Changetask(""); 

                    }
                    else
                    {
                        Logger.LogWriter.Info(StaticCommon.tasknamen22);
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogWriter.Error(ex, "");
                }
                finally
                {
                    // The sleep sits in finally, so it also follows a failed cycle and keeps
                    // errors from repeating in a tight loop.
                    Thread.Sleep(TimeSpan.FromMinutes(2));
                }

            
            }
        }
        catch (Exception ex)
        {
            Logger.LogWriter.Error(ex, "");
        }
    }

}
}

namespace WebMonitor.Model {
using System;

/// <summary>
/// 微博内容Model
/// </summary>
public class WeiboContent {
    /// <summary>
    /// Each private field backs exactly one public property, with no validation or conversion in
    /// either accessor.
    /// </summary>
    private Int32 row_Id;
    private Int32 type_Id;
    /// <summary>
    /// The creation time is kept as a raw string; nothing here parses it.
    /// </summary>
    private String created_at;
    /// <summary>
    /// Id and Mid are 64-bit because Int32 could not hold identifiers beyond about 2.1 billion.
    /// </summary>
    private Int64 id;
    private Int64 mid;
    private String user;
    private String screen_name;
    private String name;
    private String location;
    private String text;
    private String source;
    private String thumbnail_pic;
    private String bmiddle_pic;
    private String original_pic;
    private Int32 reposts_count;
    private Int32 comments_count;
    private Int32 attitudes_count;
    private String url;

    /// <summary>
    /// RowId
    /// </summary>
    public Int32 RowId {
        get { return this.row_Id; }
        set { this.row_Id = value; }
    }

    /// <summary>
    /// 类型
    /// </summary>
    public Int32 TypeId {
        get { return this.type_Id; }
        set { this.type_Id = value; }
    }

    /// <summary>
    /// 创建时间
    /// </summary>
    public String CreatedTime {
        get { return this.created_at; }
        set { this.created_at = value; }
    }

    /// <summary>
    /// 微博ID
    /// </summary>
    public Int64 Id {
        get { return this.id; }
        set { this.id = value; }
    }

    /// <summary>
    /// 微博mIID
    /// </summary>
    public Int64 Mid {
        get { return this.mid; }
        set { this.mid = value; }
    }

    /// <summary>
    /// 微博user
    /// </summary>
    public String User {
        // @user is a verbatim identifier for the same field as user; the getter and setter touch
        // one field.
        get { return this.@user; }
        set { this.user = value; }
    }

    /// <summary>
    /// 微博账号
    /// </summary>
    public String ScreenName {
        get { return this.screen_name; }
        set { this.screen_name = value; }
    }

    /// <summary>
    /// nickname
    /// </summary>
    public String Name {
        get { return this.name; }
        set { this.name = value; }
    }

    /// <summary>
    /// 发布微博时的定位信息
    /// </summary>
    public String Location {
        get { return this.location; }
        set { this.location = value; }
    }

    /// <summary>
    /// 微博内容
    /// </summary>
    public String Text {
        get { return this.text; }
        set { this.text = value; }
    }

    /// <summary>
    /// 微博来源
    /// </summary>
    public String Source {
        get { return this.source; }
        set { this.source = value; }
    }

    /// <summary>
    /// Thumbnail_pic
    /// </summary>
    public String Thumbnail_pic {
        get { return this.thumbnail_pic; }
        set { this.thumbnail_pic = value; }
    }

    /// <summary>
    /// Bmiddle_pic
    /// </summary>
    public String Bmiddle_pic {
        get { return this.bmiddle_pic; }
        set { this.bmiddle_pic = value; }
    }

    /// <summary>
    /// original_pic
    /// </summary>
    public String Original_pic {
        get { return this.original_pic; }
        set { this.original_pic = value; }
    }

    /// <summary>
    /// Reposts_count
    /// </summary>
    public Int32 Reposts_count {
        get { return this.reposts_count; }
        set { this.reposts_count = value; }
    }

    /// <summary>
    /// Comments_count
    /// </summary>
    public Int32 Comments_count {
        get { return this.comments_count; }
        set { this.comments_count = value; }
    }

    /// <summary>
    /// 微博信息表态数
    /// </summary>
    public Int32 Attitudes_count {
        get { return this.attitudes_count; }
        set { this.attitudes_count = value; }
    }

    /// <summary>
    /// URL
    /// </summary>
    public String Url {
        get { return this.url; }
        set { this.url = value; }
    }


}
}


namespace WebMonitor.Model
{
using System;
using DevComponents.DotNetBar;
using System.Collections.Generic;

/// <summary>
/// The static constructor fills the four lookup tables once, before first use. Because they are
/// public mutable static fields, any code can add or remove entries for the whole application.
/// </summary>
public static class TypeEnum
{
    /// <summary>
    /// 监测时段
    /// </summary>
    public static Dictionary<int, ListItem> MonitorTimeDic = new Dictionary<int, ListItem>();
    /// <summary>
    /// 站点类别
    /// </summary>
    public static Dictionary<int, ListItem> StationCatalogDic = new Dictionary<int, ListItem>();  
    /// <summary>
    /// 软件风格
    /// </summary>
    public static Dictionary<int, ListItem> SoftwareStyleDic = new Dictionary<int, ListItem>();

    /// <summary>
    /// Report period keys 0 to 2 each map to a label and a string value, filled below.
    /// </summary>
    public static Dictionary<int, ListItem> ReportPeriod = new Dictionary<int, ListItem>();

    static TypeEnum()
    {
        // Keys 1 to 8 map to values one lower, for example key 3 gives "2". Key 0 is the only
        // entry with an empty value.
        MonitorTimeDic.Add(0, new ListItem("全部", ""));
        MonitorTimeDic.Add(1, new ListItem("实时", "0"));
        MonitorTimeDic.Add(2, new ListItem("﹤12小时", "1"));
        MonitorTimeDic.Add(3, new ListItem("12-24小时", "2"));
        MonitorTimeDic.Add(4, new ListItem("1-3天", "3"));
        MonitorTimeDic.Add(5, new ListItem("3-7天", "4"));
        MonitorTimeDic.Add(6, new ListItem("1-2周", "5"));
        MonitorTimeDic.Add(7, new ListItem("2-4周", "6"));
        MonitorTimeDic.Add(8, new ListItem("月", "7"));

        // Keys here start at 1, unlike the other three tables, which start at 0.
        StationCatalogDic.Add(1, new ListItem("国际站点", "国际"));
        StationCatalogDic.Add(2, new ListItem("境外站点", "境外"));
        StationCatalogDic.Add(3, new ListItem("省部委", "省部委"));
        StationCatalogDic.Add(4, new ListItem("中央媒体", "中央媒体"));
        StationCatalogDic.Add(5, new ListItem("地方媒体", "地方媒体"));
        StationCatalogDic.Add(6, new ListItem("金融财经", "金融财经"));

        // Each value is the name of a DotNetBar eStyle member. For key 5 the label differs from
        // that member name, Windows7Blue.
        SoftwareStyleDic.Add(0, new ListItem("Office2003", eStyle.Office2003.ToString()));
        SoftwareStyleDic.Add(1, new ListItem("Office2007Blue", eStyle.Office2007Blue.ToString()));
        SoftwareStyleDic.Add(2, new ListItem("Office2007Black", eStyle.Office2007Black.ToString()));
        SoftwareStyleDic.Add(3, new ListItem("Office2007Silver", eStyle.Office2007Silver.ToString()));
        SoftwareStyleDic.Add(4, new ListItem("Office2007VistaGlass", eStyle.Office2007VistaGlass.ToString()));
        SoftwareStyleDic.Add(5, new ListItem("PanelAppWindows7", eStyle.Windows7Blue.ToString()));
        SoftwareStyleDic.Add(6, new ListItem("Office2010Blue", eStyle.Office2010Blue.ToString()));
        SoftwareStyleDic.Add(7, new ListItem("Office2010Silver", eStyle.Office2010Silver.ToString()));

        // The value is the string paired with each period, for example key 1 yields
        // "tb_weeklyurl".
        ReportPeriod.Add(0, new ListItem("日报", "tb_dailyurl"));
        ReportPeriod.Add(1, new ListItem("周报", "tb_weeklyurl"));
        ReportPeriod.Add(2, new ListItem("半月报", "tb_halfmonthurl"));
    }
}

}
namespace WebMonitor.Model
{
using System;
using System.Collections.Generic;


/// <summary>
/// Serializable lets .NET serializers that honour this attribute write the four private fields
/// below.
/// </summary>
[Serializable]
public class tb_urltype
{
    /// <summary>
    /// An explicit parameterless constructor leaves every field at its default: 0, null or a null
    /// Rank.
    /// </summary>
    public tb_urltype()
    { }

    private int id;

    private string typeid;

    private string typeName;

    /// <summary>
    /// Rank is nullable, so a missing rank stays null rather than becoming 0.
    /// </summary>
    private int? rank;

    public int ID
    {
        get { return id; }
        set { id = value; }
    }
    public string Typeid
    {
        get { return typeid; }
        set { typeid = value; }
    }
    public string TypeName
    {
        get { return typeName; }
        set { typeName = value; }
    }
    public int? Rank
    {
        get { return rank; }
        set { rank = value; }
    }
}


}
