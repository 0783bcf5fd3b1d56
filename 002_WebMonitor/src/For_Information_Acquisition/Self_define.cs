using System.Data.OleDb;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Management;
using System.ServiceProcess;
using System.Security.Principal;


using System.Xml.XPath;
using For_Information_Acquisition;

namespace For_Information_Acquisition
{
    /// <summary>
    /// Holds only static fields, shared by the whole process.
    /// </summary>
    class Self_define
    {
        public static string[] EPRO = new string[] { "start", "cmd" };
        public static string EPRO1 = "";
        public static string Protimes = "not";
        public static string DateL = "";
        /// <summary>
        /// Fixed at eleven slots, so valid indexes are 0 to 10; each slot starts as an empty string
        /// rather than null.
        /// </summary>
        public static string[] Parameters = new string[] { "", "", "", "", "", "", "", "", "", "", "" };
    }
}
