namespace WebMonitor.CustomControl
{
    /// <summary>
    /// Only Url and KeyWord carry Description captions.
    /// </summary>
    public enum TreeNodeType
    {
        Root,//根节点 '系统设置'
        CatalogBase,  //根目录下第一层
        Catalog,  //目录 根目录下非第一层
        [System.ComponentModel.Description("链接")]
        Url,     //Url地址
        [System.ComponentModel.Description("关键字")]
        KeyWord,
        ReportCatalog,//报表目录
        Report
    }
}
