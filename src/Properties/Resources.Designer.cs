namespace BlueDV.Properties
{
    /// <summary>
    /// Strongly typed access to the resources in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("BlueDV.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap bluedv_background
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("bluedv_background")));
            }
        }
    }
}
