//------------------------------------------------------------------------------
// Strongly typed access to the pictures in Resources.resx, in the form the resource designer
// generates. The sky pictures are read by name through ResourceManager.
//------------------------------------------------------------------------------

namespace Weather.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Weather.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Drawing.Bitmap thermometer {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("thermometer")));
            }
        }
        
        internal static global::System.Drawing.Bitmap glass {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("glass")));
            }
        }
        
        internal static global::System.Drawing.Bitmap nodata {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("nodata")));
            }
        }
        
        internal static global::System.Drawing.Bitmap retrievingdata {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("retrievingdata")));
            }
        }
        
        internal static global::System.Drawing.Bitmap astrologer {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("astrologer")));
            }
        }
        
        internal static global::System.Drawing.Bitmap preferences {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("preferences")));
            }
        }
        
        internal static global::System.Drawing.Bitmap about {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("about")));
            }
        }
        
        internal static global::System.Drawing.Bitmap exit {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("exit")));
            }
        }
    }
}
