namespace WebMonitor.Utility
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Net;
    using System.Security;
    using System.Text;
    using System.Xml;

    /// <summary>
    /// 动态调用WebService（SOAP 1.1）：读取服务的WSDL，按方法名和参数顺序调用，返回结果文字
    /// </summary>
    public class WebServiceHelper
    {
        private const string WsdlNs = "http://schemas.xmlsoap.org/wsdl/";
        private const string SoapNs = "http://schemas.xmlsoap.org/wsdl/soap/";
        private const string XsdNs = "http://www.w3.org/2001/XMLSchema";
        private const string EnvelopeNs = "http://schemas.xmlsoap.org/soap/envelope/";

        /// <summary>
        /// 已读取的WSDL，按地址缓存
        /// </summary>
        private static Dictionary<string, XmlDocument> wsdlCache = new Dictionary<string, XmlDocument>();

        /// <summary>
        /// 调用WebService的方法
        /// </summary>
        /// <param name="url">服务地址，可带或不带"?wsdl"</param>
        /// <param name="methodname">方法名</param>
        /// <param name="args">按WSDL中参数顺序给出的参数</param>
        /// <returns>方法返回的文字，没有返回值时为null</returns>
        public static object InvokeWebService(string url, string methodname, object[] args)
        {
            string serviceUrl = url;
            if (url.EndsWith("?wsdl", StringComparison.OrdinalIgnoreCase))
            {
                serviceUrl = url.Substring(0, url.Length - 5);
            }
            XmlDocument wsdl = GetWsdl(serviceUrl + "?wsdl");
            XmlNamespaceManager nsm = new XmlNamespaceManager(wsdl.NameTable);
            nsm.AddNamespace("w", WsdlNs);
            nsm.AddNamespace("s", SoapNs);
            nsm.AddNamespace("x", XsdNs);

            string targetNs = wsdl.DocumentElement.GetAttribute("targetNamespace");
            XmlElement soapOperation = (XmlElement)wsdl.SelectSingleNode("/w:definitions/w:binding[s:binding]/w:operation[@name='" + methodname + "']/s:operation", nsm);
            if (soapOperation == null)
            {
                throw new InvalidOperationException("WebService has no SOAP operation " + methodname);
            }
            XmlElement address = (XmlElement)wsdl.SelectSingleNode("/w:definitions/w:service/w:port/s:address", nsm);
            if (address != null && address.GetAttribute("location") != "")
            {
                serviceUrl = address.GetAttribute("location");
            }

            // 参数名：document/literal时取元素的sequence，rpc时取message的part
            List<string> names = new List<string>();
            XmlElement input = (XmlElement)wsdl.SelectSingleNode("/w:definitions/w:portType/w:operation[@name='" + methodname + "']/w:input", nsm);
            string message = LocalName(input.GetAttribute("message"));
            foreach (XmlElement part in wsdl.SelectNodes("/w:definitions/w:message[@name='" + message + "']/w:part", nsm))
            {
                if (part.HasAttribute("element"))
                {
                    foreach (XmlElement element in wsdl.SelectNodes("/w:definitions/w:types/x:schema/x:element[@name='" + LocalName(part.GetAttribute("element")) + "']/x:complexType/x:sequence/x:element", nsm))
                    {
                        names.Add(element.GetAttribute("name"));
                    }
                }
                else
                {
                    names.Add(part.GetAttribute("name"));
                }
            }

            StringBuilder body = new StringBuilder();
            body.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"").Append(EnvelopeNs).Append("\"><soap:Body>");
            body.Append("<").Append(methodname).Append(" xmlns=\"").Append(SecurityElement.Escape(targetNs)).Append("\">");
            for (int i = 0; i < names.Count && args != null && i < args.Length; i++)
            {
                if (args[i] != null)
                {
                    body.Append("<").Append(names[i]).Append(">").Append(SecurityElement.Escape(ToXmlValue(args[i]))).Append("</").Append(names[i]).Append(">");
                }
            }
            body.Append("</").Append(methodname).Append("></soap:Body></soap:Envelope>");

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(serviceUrl);
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            request.Headers.Add("SOAPAction", "\"" + soapOperation.GetAttribute("soapAction") + "\"");
            byte[] data = Encoding.UTF8.GetBytes(body.ToString());
            request.ContentLength = data.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }

            XmlDocument response = new XmlDocument();
            response.XmlResolver = null;
            try
            {
                using (WebResponse webResponse = request.GetResponse())
                using (Stream stream = webResponse.GetResponseStream())
                {
                    response.Load(stream);
                }
            }
            catch (WebException ex)
            {
                // SOAP错误以HTTP 500返回，正文中是Fault
                if (ex.Response == null)
                {
                    throw;
                }
                using (Stream stream = ex.Response.GetResponseStream())
                {
                    response.Load(stream);
                }
            }

            XmlNamespaceManager rnsm = new XmlNamespaceManager(response.NameTable);
            rnsm.AddNamespace("soap", EnvelopeNs);
            XmlNode fault = response.SelectSingleNode("/soap:Envelope/soap:Body/soap:Fault", rnsm);
            if (fault != null)
            {
                XmlNode faultString = fault.SelectSingleNode("faultstring");
                throw new InvalidOperationException(faultString != null ? faultString.InnerText : fault.InnerText);
            }
            XmlNode result = response.SelectSingleNode("/soap:Envelope/soap:Body/*[1]/*[1]", rnsm);
            return result == null ? null : result.InnerText;
        }

        private static XmlDocument GetWsdl(string wsdlUrl)
        {
            lock (wsdlCache)
            {
                XmlDocument wsdl;
                if (!wsdlCache.TryGetValue(wsdlUrl, out wsdl))
                {
                    wsdl = new XmlDocument();
                    wsdl.XmlResolver = null;
                    using (WebClient client = new WebClient())
                    using (Stream stream = client.OpenRead(wsdlUrl))
                    {
                        wsdl.Load(stream);
                    }
                    wsdlCache[wsdlUrl] = wsdl;
                }
                return wsdl;
            }
        }

        private static string LocalName(string qname)
        {
            int i = qname.IndexOf(':');
            return i == -1 ? qname : qname.Substring(i + 1);
        }

        private static string ToXmlValue(object value)
        {
            if (value is bool)
            {
                return (bool)value ? "true" : "false";
            }
            if (value is DateTime)
            {
                return XmlConvert.ToString((DateTime)value, XmlDateTimeSerializationMode.RoundtripKind);
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
