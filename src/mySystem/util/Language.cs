namespace mySystem.util
{
    public class Language
    {
        /// <summary>
        /// The gettext catalog of the current UI culture, made again when that culture changes.
        /// </summary>
        private static NGettext.Catalog catalog_;

        public static bool japanese()
        {
            return System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ja";
        }
        /// <summary>
        /// Looks text up in locale/&lt;language&gt;/LC_MESSAGES/messages.mo beside the program; the
        /// text itself comes back where the catalog or the entry is missing.
        /// </summary>
        public static string translateText(string text)
        {
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentUICulture;
            NGettext.Catalog catalog = catalog_;
            if (catalog == null || !culture.Equals(catalog.CultureInfo))
            {
                catalog = new NGettext.Catalog("messages", System.IO.Path.Combine(System.AppContext.BaseDirectory, "locale"), culture);
                catalog_ = catalog;
            }
            return catalog.GetString(text);
        }
    }
}
