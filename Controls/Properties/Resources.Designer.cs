namespace Syvetix.Controls.Properties {
    
    
    /// <summary>
    ///   The images the controls share, read from Properties/Resources.resx (embedded as
    ///   Syvetix.Controls.Properties.Resources.resources).
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Syvetix.Controls.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Drawing.Bitmap FinderWithoutBorder {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FinderWithoutBorder")));
            }
        }
    }
}
