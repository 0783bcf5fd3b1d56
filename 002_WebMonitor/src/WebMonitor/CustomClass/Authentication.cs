/*
 * Builds a machine identifier from the NetBIOS adapter address and the C: volume serial number,
 * and sends it with a keyed MD5 digest to web services for identity checks, registration, keyword
 * and URL sync, and feedback. GetMacAddress drives the nested NetBIOS structs through the Netbios
 * import, while GetDiskVolumeSerialNumber and GetClsID query WMI and the assembly. Most public
 * operations fill an object array in a fixed position order, append GetSign over CryptoKey plus
 * chosen entries, and pass it to WebServiceHelper.InvokeWebService at a URL read through
 * ConfigHelper. IsOk, Registra and GetRegistraInfo go through Auth, which parses the XML reply
 * into a ServiceResultModel; the other three discard the reply.
 */
using System;
using System.Text;
using System.Management;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml;
using WebMonitor.Model;
using WebMonitor.Utility;

namespace WebMonitor.CustomClass
{
    //用户身份验证
    public class Authentication
    {
        /// <summary>
        /// Prefixed to every string hashed by GetSign in this class, so changing it changes every
        /// digest sent.
        /// </summary>
        private static string CryptoKey = "<signing-key>";

        //NetBios调用
        public struct NCB   
        {   
            /// <summary>
            /// Field order and sizes mirror the unmanaged control block that Netbios reads and
            /// writes through ref; reordering or retyping a field shifts every later field in the
            /// marshaled layout.
            /// </summary>
            public Byte  ncb_command;           //NCB  命令码   
            public Byte  ncb_retcode;           //返回码   
            public Byte  ncb_lsn;               //本地会话号   
            public Byte  ncb_num;               //NCB  名称数   
            public IntPtr ncb_buffer;           //发送数据区   
            public UInt16 ncb_length;            //发送数据区的长度   
            /// <summary>
            /// Name fields are marshaled inline as 16 bytes each (NCBNAMSZ).
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)NCBCONST.NCBNAMSZ)]
            public Byte[] ncb_callname;         //远程名称   
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)NCBCONST.NCBNAMSZ)]
            public Byte[] ncb_name;              //本地名称   
            public Byte  ncb_rto;               //接收超时计数间隔(200ms  超时单位)   
            public Byte  ncb_sto;               //发送超时计数间隔   
            public IntPtr ncb_post;             //命令结束后的返回地址   
            public Byte  ncb_lana_num;          //0  适配器号码   
            public Byte  ncb_cmd_cplt;          //命令完成状态   
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public Byte[] ncb_reserve;           //保留区   
            public IntPtr ncb_event;            //发送超时用的事件句柄   
        }   
	
        //NCBCONST 枚举
        public enum NCBCONST
        {
            /// <summary>
            /// Sizes for the inline arrays plus the commands and return code GetMacAddress uses:
            /// NCBENUM lists LANA numbers, NCBRESET resets one, NCBASTAT asks it for adapter
            /// status, and NRC_GOODRET marks success.
            /// </summary>
            NCBNAMSZ = 16,   
            MAX_LANA = 254,   
            NCBENUM = 0x37,
            NRC_GOODRET = 0x00,
            NCBRESET = 0x32,
            NCBASTAT = 0x33,
            NUM_NAMEBUF = 30,
        }
	
        //LANA_ENUM 结构   
        public struct LANA_ENUM   
        {   
            /// <summary>
            /// After NCBENUM, length says how many leading entries of lana are valid; the marshaled
            /// struct is 1 + 254 = 255 bytes, the buffer size GetMacAddress allocates.
            /// </summary>
            public Byte length;               //有效  LANA  号码数   
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)NCBCONST.MAX_LANA)]
            public Byte[] lana;                 //LANA  数组   
        }

        //ADAPTER_STATUS 结构
        public struct ADAPTER_STATUS   
        {   
            /// <summary>
            /// The first six bytes of the status reply are the adapter's physical address, the only
            /// part GetMacAddress reads.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public Byte[] adapter_address;//本地适配器的物理地址信息   
            public Byte  rev_major;   
            public Byte  reserved0;   
            public Byte  adapter_type;   
            public Byte  rev_minor;   
            public UInt16 duration;   
            public UInt16 frmr_recv;   
            public UInt16 frmr_xmit;   
            public UInt16 iframe_recv_err;   
            public UInt16 xmit_aborts;   
            public System.UInt32 xmit_success;   
            public System.UInt32 recv_success;   
            public UInt16 iframe_xmit_err;   
            public UInt16 recv_buff_unavail;   
            public UInt16 t1_timeouts;   
            public UInt16 ti_timeouts;   
            public System.UInt32 reserved1;   
            public UInt16 free_ncbs;   
            public UInt16 max_cfg_ncbs;   
            public UInt16 max_ncbs;   
            public UInt16 xmit_buf_unavail;   
            public UInt16 max_dgram_size;   
            public UInt16 pending_sess;   
            public UInt16 max_cfg_sess;   
            public UInt16 max_sess;   
            public UInt16 max_sess_pkt_size;   
            public UInt16 name_count;   
        }  

        //NAME_BUFFER 结构
        public struct NAME_BUFFER   
        {   
            /// <summary>
            /// Each entry marshals to 16 + 1 + 1 = 18 bytes, so the 30 entries reserved after
            /// ADAPTER_STATUS take 540 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)NCBCONST.NCBNAMSZ)]
            public Byte[] name;   
            public Byte name_num;   
            public Byte name_flags;   
        } 

        //ASTAT 结构   
	    [StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        public struct ASTAT   
        {
            /// <summary>
            /// Only adapt is ever filled, by PtrToStructure over the start of the status buffer;
            /// NameBuff only serves to size that buffer.
            /// </summary>
            public ADAPTER_STATUS adapt;   
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)NCBCONST.NUM_NAMEBUF)]
            public NAME_BUFFER[] NameBuff;
        }   
        
        /// <summary>
        /// NetBIOS系统调用
        /// </summary>
        public class Win32API
        {
            /// <summary>
            /// Returns the single-byte NetBIOS return code as a char, which callers compare against
            /// NRC_GOODRET after casting.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("NETAPI32.DLL", EntryPoint = "Netbios")]
            public static extern char Netbios(ref  NCB ncb);
        }

        /// <summary>
        /// 取得MAC地址
        /// </summary>
        /// <returns></returns>
        private String GetMacAddress()   
        {
            // Stays empty when enumeration or any reset fails, or when an exception is swallowed
            // below.
            string sRet = "";
            try
            {
                int nRet;

                NCB ncb;
                ncb = new NCB();
                // The first call enumerates LANA numbers into an unmanaged buffer sized for
                // LANA_ENUM.
                ncb.ncb_command = (byte)NCBCONST.NCBENUM;

                int size = System.Runtime.InteropServices.Marshal.SizeOf(typeof(LANA_ENUM));
                ncb.ncb_buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
                ncb.ncb_length = (UInt16)size;

                char cRetCode;
                cRetCode = Win32API.Netbios(ref ncb);

                // The buffer is copied into managed memory and freed before the return code is
                // checked, so it is released on the failure path too.
                LANA_ENUM lenum = (LANA_ENUM)System.Runtime.InteropServices.Marshal.PtrToStructure(ncb.ncb_buffer, typeof(LANA_ENUM));

                System.Runtime.InteropServices.Marshal.FreeHGlobal(ncb.ncb_buffer);
                if (cRetCode != (char)NCBCONST.NRC_GOODRET)
                {
                    return "";
                }

                ASTAT adapter = new ASTAT();

                // Each listed LANA is reset and then queried; a failed reset on any adapter
                // returns an empty string even if earlier adapters answered.
                for (nRet = 0; nRet < lenum.length; nRet++) 
                {   
                    ncb.ncb_command = (byte)NCBCONST.NCBRESET;
                    ncb.ncb_lana_num = (Byte)lenum.lana[nRet];
                    cRetCode = Win32API.Netbios(ref ncb);
                    if (cRetCode != (char)NCBCONST.NRC_GOODRET)  
                    {
                        return ""; 
                    }

                    ncb.ncb_command = (byte)NCBCONST.NCBASTAT;
                    ncb.ncb_lana_num = (Byte)lenum.lana[nRet];
                    // '*' as the call name asks for the status of the local adapter.
                    ncb.ncb_callname[0] = 0x2A;
                    // The reply buffer holds ADAPTER_STATUS followed by NUM_NAMEBUF name entries.
                    size = System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADAPTER_STATUS)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(NAME_BUFFER)) * (int)NCBCONST.NUM_NAMEBUF;
                    ncb.ncb_buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
                    ncb.ncb_length = (UInt16)size;
                    cRetCode = Win32API.Netbios(ref ncb);
                    adapter.adapt = (ADAPTER_STATUS)System.Runtime.InteropServices.Marshal.PtrToStructure(ncb.ncb_buffer, typeof(ADAPTER_STATUS));
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(ncb.ncb_buffer);

                    // Only a successful status call updates sRet; an adapter whose query fails is
                    // skipped.
                    if (cRetCode == (char)NCBCONST.NRC_GOODRET)
                    {
                        if (nRet > 0)
                            sRet += ":";
                        // Each byte is written as uppercase hex without padding, e.g. 0x0A gives A
                        // and 0x1F gives 1F; the assignment replaces the earlier contents of sRet,
                        // so the returned value is that of the last adapter that answered.
                        sRet = string.Format("{0:X}{1:X}{2:X}{3:X}{4:X}{5:X}",
                            adapter.adapt.adapter_address[0],
                            adapter.adapt.adapter_address[1],
                            adapter.adapt.adapter_address[2],
                            adapter.adapt.adapter_address[3],
                            adapter.adapt.adapter_address[4],
                            adapter.adapt.adapter_address[5]);
                    }
                }
            }
            catch
            {
            }
            return sRet.Replace(' ','0');
        }

        /// <summary>
        /// 取得CPUID
        /// </summary>
        /// <returns></returns>
        private static string GetCpuID() 
        {
            string cpuInfo = string.Empty;
            try
            {
                // Takes ProcessorId of the first Win32_Processor instance only; any WMI failure,
                // or a null ProcessorId, yields an empty string.
                ManagementClass mc = new ManagementClass("Win32_Processor");

                ManagementObjectCollection moc = mc.GetInstances();

                foreach (ManagementObject mo in moc)
                {
                    cpuInfo = mo.Properties["ProcessorId"].Value.ToString();
                    break;
                }
                return cpuInfo;
            }
            catch { return string.Empty; }
        }

        /// <summary>
        /// 生成MD5摘要
        /// </summary>
        /// <param name="password">要加密的字符串</param>
        /// <returns></returns>
        private static string GetSign(string password) 
        {
            // Null or empty input returns an empty string instead of a digest.
            if (string.IsNullOrEmpty(password)) return string.Empty;
            byte[] retVal;
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] tmpByte;
            // Encoding.Default follows the platform's default code page, so the same non-ASCII
            // text can give different bytes, and a different digest, on machines with different
            // defaults.
            tmpByte = System.Text.Encoding.Default.GetBytes(password);
            retVal = md5.ComputeHash(tmpByte);
            StringBuilder sb = new StringBuilder();
            foreach (byte b in retVal)
            {
                // Bytes are written as lowercase hex without padding, so 0x05 adds 5 and 0xAB adds
                // ab; a digest string can therefore be shorter than 32 characters.
                sb.Append(b.ToString("x").ToLower());
            }
            return sb.ToString();
        }

        /// <summary>
        /// 获得硬产序列号
        /// </summary>
        /// <returns></returns>
        public string GetDiskVolumeSerialNumber()  
        {
            // Queries the C: logical disk through WMI; there is no catch here, so a missing drive
            // or WMI error propagates to the caller.
            ManagementObject disk = new ManagementObject("win32_logicaldisk.deviceid=\"c:\"");
            disk.Get();
            return disk.GetPropertyValue("VolumeSerialNumber").ToString();
        }

        /// <summary>
        /// ClassID获取
        /// </summary>
        /// <returns></returns>
        private string GetClsID()
        {
            // Needs a GuidAttribute on the executing assembly; without one, indexing the empty
            // array throws.
            object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(GuidAttribute), false);
            System.Guid guid = new System.Guid(((GuidAttribute)attributes[0]).Value ?? "");
            return guid.ToString();
        }

        /// <summary>
        /// 获取注册表信息
        /// </summary>
        /// <returns></returns>
        public ServiceResultModel GetRegistraInfo()
        {
            ServiceResultModel sm = new ServiceResultModel();
            try
            {
                // OpenSubKey returns null when the key is missing, and then GetValue throws; the
                // catch below turns that into a result carrying the exception text.
                RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Register.KeyPath);  
                object[] args = new object[9];
                // Machine identifier: GetMacAddress output followed directly by the volume serial,
                // with no separator.
                args[0] = GetMacAddress() + GetDiskVolumeSerialNumber();
                // A missing host value becomes an empty string.
                args[1] = key.GetValue("host") ?? ""; //host
                args[2] = "";                         //address
                args[3] = "";                         //people
                args[4] = "";                         //tel
                args[5] = "0";                        //is update
                // The digest covers CryptoKey and args 0 to 5 concatenated in order; the class id
                // and version in args 7 and 8 are not covered, and changing the order changes the
                // digest.
                args[6] = GetSign(CryptoKey + args[0].ToString() + args[1].ToString() + args[2].ToString() + args[3].ToString() + args[4].ToString() + args[5].ToString());//date is update sign
                args[7] = GetClsID();
                args[8] = Application.ProductVersion;//版本号
                // On success sm is replaced by the result Auth parsed from the server reply.
                sm = Auth(args);
            }
            catch (Exception ex)
            {
                sm.Message = "解密程序出错!";
                sm.Message = ex.Message;
            }
            return sm;
        }

        /// <summary>
        /// 注册
        /// </summary>
        /// <returns></returns>
        public ServiceResultModel Registra(string address, string people, string tel)
        {
            ServiceResultModel sm = new ServiceResultModel();
            try
            {
                RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Register.KeyPath);
                object[] args = new object[9];               
                args[0] = GetMacAddress() + GetDiskVolumeSerialNumber();              
                // Unlike GetRegistraInfo, a missing host value throws here and ends in the catch
                // block, which reports the exception text.
                args[1] = key.GetValue("host").ToString(); //host
                args[2] = address;
                args[3] = people;
                args[4] = tel;
                args[5] = "0";                         //is update
                args[6] = GetSign(CryptoKey + args[0].ToString() + args[1].ToString() + args[2].ToString() + args[3].ToString() + args[4].ToString() + args[5].ToString());//date is update sign
                args[7] = GetClsID();
                args[8] = Application.ProductVersion;//版本号
                sm = Auth(args);
            }
            catch (Exception ex)
            {
                sm.State = "注册时出现异常!";
                sm.Message = ex.Message;
            }
            return sm;
        }

        /// <summary>
        /// 身份验证(机器码)
        /// </summary>
        /// <returns></returns>
        public ServiceResultModel IsOk()
        {
            ServiceResultModel sm = new ServiceResultModel();
            try
            {       
                // Seven entries, without the class id and version that GetRegistraInfo and
                // Registra add, yet sent to the same IsOk2 method through Auth.
                object[] args = new object[7];
                args[0] = GetMacAddress() + GetDiskVolumeSerialNumber();

                args[1] = "";
                args[2] = "";
                args[3] = "";
                args[4] = "";
                args[5] = "0";
                // Host, address, person and phone are empty, so the digest is effectively over
                // CryptoKey, the machine identifier and "0".
                args[6] = GetSign(CryptoKey + args[0].ToString() + args[1].ToString() + args[2].ToString() + args[3].ToString() + args[4].ToString() + args[5].ToString());//date is update sign
                sm = Auth(args);
                return sm;
            }
            catch (Exception ex)
            {
                sm.Message = ex.Message;
                return sm;
            }
        }

        /// <summary>
        /// 关键字管理
        /// </summary>
        /// <param name="id">唯一标识</param>
        /// <param name="keyword">关键字</param>
        /// <param name="keywordany">任意关键字</param>
        /// <param name="keywordnot">排除关键字</param>
        /// <param name="type">类型1:增加 2:修改 3:删除 4:导出</param>
        public void KeyWordManage(string id, string keyword, string keywordany, string keywordnot,string type)
        {
            try
            {
                ServiceResultModel sm = new ServiceResultModel();
                object[] args = new object[7];
                // Here the record id comes first and the machine identifier second, the reverse of
                // the layout used with Auth.
                args[0] = id;
                args[1] = GetMacAddress() + GetDiskVolumeSerialNumber();
                args[2] = keyword;
                args[3] = keywordany;
                args[4] = keywordnot;
                args[5] = type;
                // String concatenation turns null parameters into empty text, so null keyword
                // fields do not throw while the digest is built.
                args[6] = GetSign(CryptoKey + args[0] + args[1].ToString() + args[2] + args[3] + args[4] + args[5]);

                string url = ConfigHelper.GetConfig("WebSVR_url", "");
                // The reply is discarded and any failure is swallowed, so callers get no
                // indication of success.
                WebServiceHelper.InvokeWebService(url, "KeyWordManage", args);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 用户上传的URL
        /// </summary>
        /// <param name="siteid">唯一标识</param>
        /// <param name="siteurl">URL地址</param>
        /// <param name="siteurlname">URL的名称</param>
        /// <param name="typeid">URL名称对应的类型。</param>
        public void UploadSiteurl(string siteid, string siteurl, string siteurlname, string typeid)
        {
            try
            {
                ServiceResultModel sm = new ServiceResultModel();
                object[] args = new object[6];
                args[0] = siteid;
                args[1] = GetMacAddress() + GetDiskVolumeSerialNumber();
                args[2] = siteurl;
                args[3] = siteurlname;
                args[4] = typeid;
                // Digest over CryptoKey and all five data entries in position order.
                args[5] = GetSign(CryptoKey + args[0] + args[1].ToString() + args[2] + args[3] + args[4]);

                string url = ConfigHelper.GetConfig("AgencySyncSVR_url", "");
                // As in KeyWordManage, the reply is not read and exceptions are swallowed.
                WebServiceHelper.InvokeWebService(url, "UploadSiteurl", args);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 意见反馈提交
        /// </summary>
        /// <param name="content"></param>
        /// <param name="name"></param>
        /// <param name="phone"></param>
        /// <returns></returns>
        public bool FeedbackSubmit(string content, string name, string phone)
        {
            try
            {
                ServiceResultModel sm = new ServiceResultModel();
                object[] args = new object[8];
                args[0] = GetMacAddress() + GetDiskVolumeSerialNumber();
                RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Register.KeyPath);
                // Unlike the registration paths, a missing key or host value yields an empty
                // string instead of throwing.
                args[1] = key != null ? key.GetValue("host") ?? "" : "";
                args[2] = content;
                args[3] = name;
                args[4] = phone;
                args[5] = GetClsID();
                args[6] = Application.ProductVersion;
                // The digest takes entries out of position order (0, 1, 5, 6, 4, 3, then 0 again)
                // and leaves out the content in args[2]; any change to this order changes the
                // digest.
                args[7] = GetSign(CryptoKey + args[0].ToString() + args[1].ToString() + args[5].ToString() + args[6].ToString() + args[4] + args[3] + args[0].ToString());

                string url = ConfigHelper.GetConfig("OtherWebIntf_url", "");
                // The web method name is passed exactly as written; true only means the call did
                // not throw, since the reply is not inspected.
                WebServiceHelper.InvokeWebService(url, "FeadBackSubmit", args);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 执行验证
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public ServiceResultModel Auth(object[] args)
        {
            ServiceResultModel SM = new ServiceResultModel();
            try
            {
                SM = new ServiceResultModel();
                string url = ConfigHelper.GetConfig("Authentication_url", "");
                // Reply from the IsOk2 method, cast to string; a non-string reply throws on the
                // cast and lands in the catch.
                object test = WebServiceHelper.InvokeWebService(url, "IsOk2", args);
                string rerurn = (string)test;

                // An empty reply leaves State and Message at ServiceResultModel's defaults; a null
                // reply passes this test and then fails in LoadXml, ending in the catch.
                if (rerurn != "")
                {
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, external DTDs and entities referenced by the reply are not
                    // fetched.
                    doc.XmlResolver = null;
                    doc.LoadXml(rerurn);
                    // Takes the first State and Message elements anywhere in the reply; if either
                    // is absent the indexer gives null and InnerText throws, so the catch reports
                    // an error.
                    SM.State = doc.GetElementsByTagName("State")[0].InnerText;
                    SM.Message = doc.GetElementsByTagName("Message")[0].InnerText;
                }
            }
            catch (Exception ex)
            {
                SM.State = "程序出错!";
                SM.Message = ex.Message;
            }
            return SM;
        }

        public string GetUserId()
        {
            // Same identifier the other methods send; there is no exception handling, so a WMI
            // failure in GetDiskVolumeSerialNumber reaches the caller.
            return GetMacAddress() + GetDiskVolumeSerialNumber();
        }
    }
}
