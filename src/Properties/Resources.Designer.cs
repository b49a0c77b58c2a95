namespace RalleRia.Properties {
    /// <summary>
    /// Properties/Resources.resx の画像 (Windows Forms の画面が使うもの)
    /// </summary>
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new global::System.Resources.ResourceManager("RalleRia.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap InOff {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("InOff")));
            }
        }
    }
}
