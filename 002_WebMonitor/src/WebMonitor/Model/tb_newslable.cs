namespace WebMonitor.Model
{
    /// <summary>
    /// 新闻标签表
    /// </summary>
    public class tb_newslable
    {
        /// <summary>
        /// 表ID
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 标签名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 标签背景色
        /// </summary>
        public string BgColor { get; set; }
        /// <summary>
        /// 标签字体色
        /// </summary>
        public string FontColor { get; set; }
        /// <summary>
        /// 是否为系统标签
        /// </summary>
        public bool IsSystem { get; set; }
        /// <summary>
        /// 顺序编号
        /// </summary>
        public int OrderNum { get; set; }
    }
}
