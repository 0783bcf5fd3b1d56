namespace WebMonitor.Properties {
    using System;
    
    
    /// <summary>
    ///   The program's images (blank placeholders) and templates, read from Resources.resx.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("WebMonitor.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static global::System.Drawing.Bitmap About {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("About", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap add {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("add", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap Apply {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Apply", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap clear {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("clear", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap close {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("close", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap edit {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("edit", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap Erase {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Erase", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap facebook {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("facebook", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap Help {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Help", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap Hide {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Hide", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap Info {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Info", resourceCulture)));
            }
        }
        
        internal static byte[] NewsOutput {
            get {
                return ((byte[])(ResourceManager.GetObject("NewsOutput", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap note_accept {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("note_accept", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap open__1_ {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("open__1_", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap output {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("output", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap output1 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("output1", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap Pause {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Pause", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap photo_camera_accept {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("photo_camera_accept", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap Pinion {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Pinion", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap Play {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Play", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap Play1 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Play1", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap Quit {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Quit", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap reddit {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("reddit", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap refresh {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("refresh", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap rehover {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("rehover", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap relink {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("relink", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap search {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("search", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap search_globe {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("search_globe", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap Show {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Show", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap start {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("start", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap stop3 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("stop3", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap television {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("television", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thumbs_20up {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Thumbs_20up", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap web {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("web", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap weibo {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("weibo", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap Weixin {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Weixin", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap welcome {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("welcome", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap word {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("word", resourceCulture)));
            }
        }
    }
}
