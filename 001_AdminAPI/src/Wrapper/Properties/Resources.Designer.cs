namespace Wrapper.Properties {
    /// <summary>
    ///   The images of the Wrapper library. The first commit holds no image files for them, so
    ///   each one is a blank placeholder of the usual 16x16 size, made once on first use.
    /// </summary>
    internal class Resources {
        
        private static global::System.Collections.Generic.Dictionary<string, object> images = new global::System.Collections.Generic.Dictionary<string, object>();
        
        internal Resources() {
        }
        
        private static System.Drawing.Bitmap GetBitmap(string name) {
            object obj;
            if (!images.TryGetValue(name, out obj)) {
                obj = new System.Drawing.Bitmap(16, 16);
                images[name] = obj;
            }
            return ((System.Drawing.Bitmap)(obj));
        }
        
        private static System.Drawing.Icon GetIcon(string name) {
            object obj;
            if (!images.TryGetValue(name, out obj)) {
                obj = System.Drawing.Icon.FromHandle(new System.Drawing.Bitmap(16, 16).GetHicon());
                images[name] = obj;
            }
            return ((System.Drawing.Icon)(obj));
        }
        
        internal static System.Drawing.Bitmap AutoConnect {
            get { return GetBitmap("AutoConnect"); }
        }
        
        internal static System.Drawing.Bitmap Connection {
            get { return GetBitmap("Connection"); }
        }
        
        internal static System.Drawing.Bitmap DirCreate {
            get { return GetBitmap("DirCreate"); }
        }
        
        internal static System.Drawing.Bitmap DirLeave {
            get { return GetBitmap("DirLeave"); }
        }
        
        internal static System.Drawing.Icon drag {
            get { return GetIcon("drag"); }
        }
        
        internal static System.Drawing.Icon Error {
            get { return GetIcon("Error"); }
        }
        
        internal static System.Drawing.Bitmap Group {
            get { return GetBitmap("Group"); }
        }
        
        internal static System.Drawing.Bitmap GroupOpened {
            get { return GetBitmap("GroupOpened"); }
        }
        
        internal static System.Drawing.Bitmap Pbx {
            get { return GetBitmap("Pbx"); }
        }
    }
}
