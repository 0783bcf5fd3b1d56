using System;

namespace WebMonitor.Model
{
    /// <summary>
    /// A keyword as the keyword dialogs edit it.
    /// </summary>
    public class KeywordModel
    {
        public string KW_ID { get; set; }
        public string KW_NAMEALL { get; set; }
        public string KW_NAMEANY { get; set; }
        public string KW_NAMENOT { get; set; }
        public int KW_ALARMVALUE { get; set; }
        public string KW_STATUS { get; set; }
        public DateTime? KW_DATE { get; set; }
        public string THEMEID { get; set; }
        public string THEMENAME { get; set; }
        public string TYPEID { get; set; }
    }
}
