//------------------------------------------------------------------------------
// Типизированный класс ресурсов (изображения - пустые заглушки)
//------------------------------------------------------------------------------

namespace TTR01U21.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("TTR01U21.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Drawing.Bitmap Arrow2_Left {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Arrow2_Left")));
            }
        }
        
        internal static global::System.Drawing.Bitmap Arrow2_Right {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Arrow2_Right")));
            }
        }
        
        internal static global::System.Drawing.Bitmap Info {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Info")));
            }
        }
        
        internal static global::System.Drawing.Bitmap Ok {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Ok")));
            }
        }
        
        internal static global::System.Drawing.Bitmap Size_Horz {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Size_Horz")));
            }
        }
        
        internal static global::System.Drawing.Bitmap Tool {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Tool")));
            }
        }
        
        internal static global::System.Drawing.Bitmap Zoom_In {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Zoom_In")));
            }
        }
        
        internal static global::System.Drawing.Bitmap Zoom_Out {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Zoom_Out")));
            }
        }
        
        internal static global::System.Drawing.Bitmap minus {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("minus")));
            }
        }
        
        internal static global::System.Drawing.Bitmap plus {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("plus")));
            }
        }
    }
}
