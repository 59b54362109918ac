namespace chatProgram2.Properties
{
    /// <summary>
    /// A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("chatProgram2.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static string ChangeLanguage
        {
            get { return ResourceManager.GetString("ChangeLanguage"); }
        }

        internal static string ChangeLanguageMassage
        {
            get { return ResourceManager.GetString("ChangeLanguageMassage"); }
        }

        internal static global::System.IO.UnmanagedMemoryStream RingIn1
        {
            get { return ResourceManager.GetStream("RingIn1"); }
        }

        internal static global::System.IO.UnmanagedMemoryStream ringin2
        {
            get { return ResourceManager.GetStream("ringin2"); }
        }

        internal static global::System.IO.UnmanagedMemoryStream ringTxt
        {
            get { return ResourceManager.GetStream("ringTxt"); }
        }

        internal static global::System.Drawing.Bitmap setCompany
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("setCompany"); }
        }

        internal static global::System.Drawing.Bitmap setMore
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("setMore"); }
        }

        internal static global::System.Drawing.Bitmap setRep
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("setRep"); }
        }

        internal static global::System.Drawing.Bitmap setRing
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("setRing"); }
        }
    }
}
