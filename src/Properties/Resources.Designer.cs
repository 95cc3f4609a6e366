namespace SerialTouch1.Properties
{
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("SerialTouch1.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap 半透明
        {
            get
            {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("半透明");
            }
        }
    }
}
