namespace PDF.MForm.Properties
{
    /// <summary>
    /// 强类型资源类，用于查找本地化的字符串等。
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("PDF.MForm.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap main_nav
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("main_nav"); }
        }

        internal static System.Drawing.Bitmap main_bg
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("main_bg"); }
        }

        internal static System.Drawing.Bitmap main_icon
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("main_icon"); }
        }

        internal static System.Drawing.Bitmap main_file
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("main_file"); }
        }

        internal static System.Drawing.Bitmap main_min
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("main_min"); }
        }

        internal static System.Drawing.Bitmap main_max
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("main_max"); }
        }

        internal static System.Drawing.Bitmap main_close
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("main_close"); }
        }

        internal static System.Drawing.Bitmap main_nav_help
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("main_nav_help"); }
        }

        internal static System.Drawing.Bitmap main_nav_market
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("main_nav_market"); }
        }

        internal static System.Drawing.Bitmap main_nav_activity
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("main_nav_activity"); }
        }

        internal static System.Drawing.Bitmap icon_left_pdf
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_left_pdf"); }
        }

        internal static System.Drawing.Bitmap icon_left_file
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_left_file"); }
        }

        internal static System.Drawing.Bitmap icon_add_file
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_add_file"); }
        }

        internal static System.Drawing.Bitmap icon_add_dir
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_add_dir"); }
        }

        internal static System.Drawing.Bitmap icon_del
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_del"); }
        }

        internal static System.Drawing.Bitmap button_bg
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("button_bg"); }
        }

        internal static System.Drawing.Bitmap icon_market
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_market"); }
        }

        internal static System.Drawing.Bitmap icon_key
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_key"); }
        }

        internal static System.Drawing.Bitmap icon_phone
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_phone"); }
        }
    }
}
