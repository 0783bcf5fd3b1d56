/*
 * Loads an XML template of BBS site models once, from the Template folder under the application's
 * startup path, and serves it in two steps. First it gives the list of model names, then it copies
 * one named model's settings into a MysiteModel. Each setting is taken from the name attribute of
 * a child element. If the file is missing or fails to load, the fields stay unset: GetBBSNameList
 * then returns null and GetBBSDetail does nothing.
 */
using System.Collections.Generic;
using WebMonitor.Model;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using WebMonitor.Utility;

namespace WebMonitor.CustomClass
{
    public class BBSTemplateClass
    {
        /// <summary>
        /// Set only by the constructor. Either field may still be null afterwards, and each reader
        /// checks for that or absorbs it.
        /// </summary>
        XmlDocument xmlDoc;
        XmlElement root;
        /// <summary>
        /// The path is fixed when the object is built and uses a backslash separator under the
        /// executable's folder.
        /// </summary>
        string filePath = string.Format(@"{0}\Template\BBSModelSite.xml",Application.StartupPath);

        public BBSTemplateClass()
        {
            // Any load error is swallowed. xmlDoc is assigned before Load runs, so a failed load
            // can leave xmlDoc set while root stays null.
            try
            {
                if (File.Exists(filePath))
                {
                    xmlDoc = new XmlDocument();
                    // With no resolver, Load does not fetch external resources such as DTDs that
                    // the file refers to.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(filePath);
                    root = xmlDoc.DocumentElement;
                }
            }
            catch { }
        }

        /// <summary>
        /// 获取BBS名字列表
        /// </summary>
        /// <returns></returns>
        public List<string> GetBBSNameList()
        {
            // Both fields are checked because a failed load can leave xmlDoc set with root null. A
            // null result means no template, while an empty list means a template with no models.
            if (xmlDoc == null || root == null)
                return null;

            // The path is relative to the document element, so models must sit at
            // root/http/document/model. Names come back in document order, and duplicates are
            // kept.
            XmlNodeList nodeList = root.SelectNodes("http/document/model/@name");
            List<string> list = new List<string>();
            foreach (XmlNode node in nodeList)
            {
                list.Add(node.Value);
            }

            return list;
        }

        /// <summary>
        /// 获取BBS详细信息
        /// </summary>
        /// <param name="strBBSName"></param>
        /// <param name="model"></param>
        public void GetBBSDetail(string strBBSName, MysiteModel model)
        {
            // With a null or empty name the model is left exactly as the caller passed it.
            if (string.IsNullOrEmpty(strBBSName))
                return;

            try
            {
                // Takes the first model whose name attribute matches. If none matches, or the
                // template never loaded, the following lines throw and the catch leaves the model
                // unchanged.
                XmlNode node = root.SelectSingleNode(string.Format(@"http/document/model[@name='{0}']", strBBSName));
                XmlNode typeId = node.SelectSingleNode("TYPEID/@name");
                if (typeId != null)
                    model.TypeId = typeId.InnerText;

                XmlNode rank = node.SelectSingleNode("RANK/@name");
                if (rank != null)
                    int.TryParse(rank.InnerText, out model.Rank);

                XmlNode ispost = node.SelectSingleNode("ISPOST/@name");
                // Here too a value that is not "true" or "false" (any case) sets IsPost to false,
                // not the earlier value.
                if (ispost != null)
                    bool.TryParse(ispost.InnerText, out model.IsPost);

                XmlNode maxdepth = node.SelectSingleNode("MAXDEPTH/@name");
                if (maxdepth != null)
                    int.TryParse(maxdepth.InnerText, out model.MaxDepth);

                XmlNode xml_link_head = node.SelectSingleNode("LINKHEAD/@name");
                // Missing string settings become "" and overwrite whatever the model held, unlike
                // the numeric and boolean settings above.
                model.LinkHead = xml_link_head == null ? "" : xml_link_head.InnerText;

                XmlNode xml_link_tail = node.SelectSingleNode("LINKTAIL/@name");
                model.LinkTail = xml_link_tail == null ? "" : xml_link_tail.InnerText;

                XmlNode xml_title_head = node.SelectSingleNode("TITLEHEAD/@name");
                model.TitleHead = xml_title_head == null ? "" : xml_title_head.InnerText;

                XmlNode xml_title_tail = node.SelectSingleNode("TITLETAIL/@name");
                model.TitleTail = xml_title_tail == null ? "" : xml_title_tail.InnerText;

                XmlNode xml_content_head = node.SelectSingleNode("CONTENTHEAD/@name");
                model.ContentHead = xml_content_head == null ? "" : xml_content_head.InnerText;

                XmlNode xml_content_tail = node.SelectSingleNode("CONTENTTAIL/@name");
                model.ContentTail = xml_content_tail == null ? "" : xml_content_tail.InnerText;

                XmlNode xml_source_head = node.SelectSingleNode("SOURCEHEAD/@name");
                model.SourceHead = xml_source_head == null ? "" : xml_source_head.InnerText;

                XmlNode xml_source_tail = node.SelectSingleNode("SOURCETAIL/@name");
                model.SourceTail = xml_source_tail == null ? "" : xml_source_tail.InnerText;

                XmlNode xml_pubdate_head = node.SelectSingleNode("PUBDATEHEAD/@name");
                model.PubDateHead = xml_pubdate_head == null ? "" : xml_pubdate_head.InnerText;

                XmlNode xml_pubdate_tail = node.SelectSingleNode("PUBDATETAIL/@name");
                model.PubDateTail = xml_pubdate_tail == null ? "" : xml_pubdate_tail.InnerText;
                
                XmlNode xml_remark_head = node.SelectSingleNode("REMARKHEAD/@name");
                model.RemarkHead = xml_remark_head == null ? "" : xml_remark_head.InnerText;

                XmlNode xml_remark_tail = node.SelectSingleNode("REMARKTAIL/@name");
                model.RemarkTail = xml_remark_tail == null ? "" : xml_remark_tail.InnerText;
                
                XmlNode xpath_parentlink = node.SelectSingleNode("PARENTLINKXPATH/@name");
                model.PARENTLINKXPATH = xpath_parentlink == null ? "" : xpath_parentlink.InnerText;

                XmlNode xpath_link = node.SelectSingleNode("LINKXPATH/@name");
                model.LinkXpath = xpath_link == null ? "" : xpath_link.InnerText;

                XmlNode xpath_title = node.SelectSingleNode("TITLEXPATH/@name");
                model.TitleXpath = xpath_title == null ? "" : xpath_title.InnerText;

                XmlNode xpath_content = node.SelectSingleNode("CONTENTXPATH/@name");
                model.ContentXpath = xpath_content == null ? "" : xpath_content.InnerText;

                XmlNode xpath_source = node.SelectSingleNode("SOURCEXPATH/@name");
                model.SourceXpath = xpath_source == null ? "" : xpath_source.InnerText;

                XmlNode xpath_pubdate = node.SelectSingleNode("PUBDATEXPATH/@name");
                model.PubDateXpath = xpath_pubdate == null ? "" : xpath_pubdate.InnerText;

                XmlNode xpath_remark = node.SelectSingleNode("REMARKXPATH/@name");
                model.RemarkXpath = xpath_remark == null ? "" : xpath_remark.InnerText;
            }
            catch { }
        }

    }
}
