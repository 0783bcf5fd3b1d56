// Stand-in host for the outside web services the program reaches through WebServiceHelper:
// a plain HttpListener on 127.0.0.1 that serves each service's WSDL (GET <path>?wsdl) and
// answers its SOAP 1.1 POSTs. Usage: mono WebServiceHost.exe <port> <weibo posts json file>
// A licence service, if one is ever added here, must always refuse.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;

namespace WebServiceHost
{
    /// <summary>One web method: its parameters (name, xsd type) and what it answers.</summary>
    public class WebMethod
    {
        public string Name;
        public string[][] Parameters;
        public Func<string[], string> Invoke;
    }

    /// <summary>One service, served at Path, with its methods.</summary>
    public class WebService
    {
        public string Path;
        public string Namespace = "http://tempuri.org/";
        public List<WebMethod> Methods = new List<WebMethod>();
    }

    public static class Program
    {
        private static readonly List<WebService> Services = new List<WebService>();

        public static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            // Further services (SMS SendDataInfo, feedback, keyword and site upload) are added here.
            Services.Add(WeiboService.Create(args.Length > 1 ? args[1] : null));

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + port);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Handle(context);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                }
            }
        }

        private static void Handle(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            string baseUrl = context.Request.Url.GetLeftPart(UriPartial.Path);
            WebService service = Services.Find(s => string.Equals(s.Path, path, StringComparison.OrdinalIgnoreCase));
            if (service == null)
            {
                Reply(context, 404, "text/plain", "no service at " + path);
            }
            else if (context.Request.HttpMethod == "GET")
            {
                Reply(context, 200, "text/xml; charset=utf-8", Wsdl(service, baseUrl));
            }
            else
            {
                XmlDocument request = new XmlDocument();
                request.XmlResolver = null;
                request.Load(context.Request.InputStream);
                XmlNamespaceManager nsm = new XmlNamespaceManager(request.NameTable);
                nsm.AddNamespace("soap", "http://schemas.xmlsoap.org/soap/envelope/");
                XmlElement call = (XmlElement)request.SelectSingleNode("/soap:Envelope/soap:Body/*[1]", nsm);
                WebMethod method = call == null ? null : service.Methods.Find(m => m.Name == call.LocalName);
                if (method == null)
                {
                    Reply(context, 500, "text/xml; charset=utf-8", Envelope("<soap:Fault><faultcode>soap:Client</faultcode><faultstring>unknown method</faultstring></soap:Fault>"));
                    return;
                }
                string[] values = new string[method.Parameters.Length];
                for (int i = 0; i < values.Length; i++)
                {
                    foreach (XmlNode node in call.ChildNodes)
                    {
                        if (node.LocalName == method.Parameters[i][0])
                        {
                            values[i] = node.InnerText;
                        }
                    }
                }
                string result;
                try
                {
                    result = method.Invoke(values);
                }
                catch (Exception ex)
                {
                    Reply(context, 500, "text/xml; charset=utf-8", Envelope("<soap:Fault><faultcode>soap:Server</faultcode><faultstring>" + SecurityElement.Escape(ex.Message) + "</faultstring></soap:Fault>"));
                    return;
                }
                Reply(context, 200, "text/xml; charset=utf-8", Envelope(
                    "<" + method.Name + "Response xmlns=\"" + service.Namespace + "\"><" + method.Name + "Result>" + SecurityElement.Escape(result ?? "") +
                    "</" + method.Name + "Result></" + method.Name + "Response>"));
            }
        }

        private static string Envelope(string body)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" + body + "</soap:Body></soap:Envelope>";
        }

        /// <summary>Document/literal WSDL with one string result per method.</summary>
        private static string Wsdl(WebService service, string location)
        {
            StringBuilder types = new StringBuilder(), messages = new StringBuilder(), ports = new StringBuilder(), bindings = new StringBuilder();
            foreach (WebMethod m in service.Methods)
            {
                types.Append("<s:element name=\"" + m.Name + "\"><s:complexType><s:sequence>");
                foreach (string[] p in m.Parameters)
                {
                    types.Append("<s:element minOccurs=\"0\" maxOccurs=\"1\" name=\"" + p[0] + "\" type=\"s:" + p[1] + "\"/>");
                }
                types.Append("</s:sequence></s:complexType></s:element>");
                types.Append("<s:element name=\"" + m.Name + "Response\"><s:complexType><s:sequence><s:element minOccurs=\"0\" maxOccurs=\"1\" name=\"" + m.Name + "Result\" type=\"s:string\"/></s:sequence></s:complexType></s:element>");
                messages.Append("<wsdl:message name=\"" + m.Name + "SoapIn\"><wsdl:part name=\"parameters\" element=\"tns:" + m.Name + "\"/></wsdl:message>");
                messages.Append("<wsdl:message name=\"" + m.Name + "SoapOut\"><wsdl:part name=\"parameters\" element=\"tns:" + m.Name + "Response\"/></wsdl:message>");
                ports.Append("<wsdl:operation name=\"" + m.Name + "\"><wsdl:input message=\"tns:" + m.Name + "SoapIn\"/><wsdl:output message=\"tns:" + m.Name + "SoapOut\"/></wsdl:operation>");
                bindings.Append("<wsdl:operation name=\"" + m.Name + "\"><soap:operation soapAction=\"" + service.Namespace + m.Name + "\" style=\"document\"/>" +
                    "<wsdl:input><soap:body use=\"literal\"/></wsdl:input><wsdl:output><soap:body use=\"literal\"/></wsdl:output></wsdl:operation>");
            }
            string name = System.IO.Path.GetFileNameWithoutExtension(service.Path);
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                "<wsdl:definitions xmlns:wsdl=\"http://schemas.xmlsoap.org/wsdl/\" xmlns:soap=\"http://schemas.xmlsoap.org/wsdl/soap/\" xmlns:s=\"http://www.w3.org/2001/XMLSchema\" xmlns:tns=\"" + service.Namespace + "\" targetNamespace=\"" + service.Namespace + "\">" +
                "<wsdl:types><s:schema elementFormDefault=\"qualified\" targetNamespace=\"" + service.Namespace + "\">" + types + "</s:schema></wsdl:types>" + messages +
                "<wsdl:portType name=\"" + name + "Soap\">" + ports + "</wsdl:portType>" +
                "<wsdl:binding name=\"" + name + "Soap\" type=\"tns:" + name + "Soap\"><soap:binding transport=\"http://schemas.xmlsoap.org/soap/http\"/>" + bindings + "</wsdl:binding>" +
                "<wsdl:service name=\"" + name + "\"><wsdl:port name=\"" + name + "Soap\" binding=\"tns:" + name + "Soap\"><soap:address location=\"" + SecurityElement.Escape(location) + "\"/></wsdl:port></wsdl:service>" +
                "</wsdl:definitions>";
        }

        private static void Reply(HttpListenerContext context, int status, string contentType, string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }
    }
}
