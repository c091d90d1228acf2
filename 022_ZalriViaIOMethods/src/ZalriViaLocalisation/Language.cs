namespace ZalriViaLocalisation
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strings of the IO methods, read from Language.resx.
    /// </summary>
    public class Language
    {
        private static ResourceManager resourceMan;

        internal Language()
        {
        }

        public static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager("ZalriViaLocalisation.Language", typeof(Language).Assembly);
                }
                return resourceMan;
            }
        }

        public static CultureInfo Culture { get; set; }

        /// <summary>
        /// The hosts InternetConnectionMethods.IsInternetConnected tries on port 80, one per try.
        /// </summary>
        public static string DPOffice_GoogleState
        {
            get { return ResourceManager.GetString("DPOffice_GoogleState", Culture); }
        }

        public static string DPOffice_BingState
        {
            get { return ResourceManager.GetString("DPOffice_BingState", Culture); }
        }

        public static string DPOffice_YahooState
        {
            get { return ResourceManager.GetString("DPOffice_YahooState", Culture); }
        }

        public static string DPOffice_ZalriViaState
        {
            get { return ResourceManager.GetString("DPOffice_ZalriViaState", Culture); }
        }
    }
}
