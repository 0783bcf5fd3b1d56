/*
 * Helpers for the hosted ActiveX web browser: opening a URL through the shell, getting the
 * browser's MSHTML document, and sending document host commands through the COM IOleCommandTarget
 * interface. ViewSource, Find and InternetOptions each get the document with GetDocument, cast it
 * to IOleCommandTarget, and call Exec with a command id in the CGID_DocHostCommandHandler group.
 */
using System;
using System.Windows.Forms;
using AxSHDocVw;
using mshtml;
using System.Runtime.InteropServices;
using System.Diagnostics;
 
namespace WebMonitor.Utility
{
    public class BrowserUtility
    {
        /// <summary>
        /// This is the web browser command group. The command ids passed to Exec below are interpreted
        /// within this group.
        /// </summary>
        static Guid CGID_DocHostCommandHandler = new Guid("{ED016940-BD5B-11CF-BA4E-00C04FD70816}");

        /// <summary>
        /// 使用超链接接调用IE打开指定网址
        /// </summary>
        /// <param name="url">地址</param>    
        public static void OpenTarget(string url)
        {
            try
            {
                if (string.IsNullOrEmpty(url))
                {
                    return;
                }
                // Process.Start hands the string to the shell, which opens it with the registered
                // program; an empty url returns early and any failure is silently ignored.
                System.Diagnostics.Process.Start(url);
            }      
            catch{}
        }

        public static mshtml.HTMLDocument GetDocument(AxSHDocVw.AxWebBrowser browser)
        {
            try
            {
                mshtml.HTMLDocument doc = (mshtml.HTMLDocument)browser.Document;

                return doc;
            }
            catch
            {
                // Any failure, such as a null browser or a document that is not an HTMLDocument,
                // is replaced by this generic message, and the original exception is lost.
                throw new Exception("浏览器加载有错误,请重启程序!");
            }
        }

        public static void ViewSource(AxSHDocVw.AxWebBrowser browser)
        {
            IOleCommandTarget cmdt;
            object o = new object();
            try
            {
                cmdt = (IOleCommandTarget)GetDocument(browser);
                
                // Runs command id 2 of the group with option 0, passing the same object o as both
                // input and output.
                cmdt.Exec(ref CGID_DocHostCommandHandler, 2, 0, ref o, ref o);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Unlike ViewSource, Find and InternetOptions are instance methods, so they need a
        /// BrowserUtility object.
        /// </summary>
        public void Find(AxSHDocVw.AxWebBrowser browser)
        {
            IOleCommandTarget cmdt;
            object o = new object();
            try
            {
                cmdt = (IOleCommandTarget)GetDocument(browser);

                cmdt.Exec(ref CGID_DocHostCommandHandler, 1, 0, ref o, ref o);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public void InternetOptions(AxSHDocVw.AxWebBrowser browser)
        {
            IOleCommandTarget cmdt;
            object o = new object();
            try
            {
                cmdt = (IOleCommandTarget)GetDocument(browser);
                // Errors here are swallowed without a message, unlike in ViewSource and Find.
                cmdt.Exec(ref CGID_DocHostCommandHandler, 3, 0, ref o, ref o);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The interface is declared InterfaceIsIUnknown, so the declaration order of QueryStatus
        /// and Exec sets their COM vtable slots and must not change.
        /// </summary>
        [ComImport, Guid("b722bccb-4e68-101b-a2bc-00aa00404770"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IOleCommandTarget
        {
            void QueryStatus(ref Guid pguidCmdGroup, uint cCmds,
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
                OLECMD[] prgCmds, ref OLECMDTEXT CmdText);
            
            void Exec(
                ref Guid pguidCmdGroup,
                uint nCmdId,
                uint nCmdExecOpt,
                ref object pvaIn,
                ref object pvaOut
                );
        }

        public struct OLECMD
        {
            public uint cmdID;
            public uint cmdf;
        }

        /// <summary>
        /// Sequential Unicode layout, with rgwz marshaled as an inline string of 100 characters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct OLECMDTEXT
        {
            public uint cmdtextf;
            public uint cwActual;
            public uint cwBuf;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
            public char rgwz;
        }

    }
}
