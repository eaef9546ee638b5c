using System;
using System.Linq;
using System.Text;
using System.Resources;
using System.Drawing;
using System.Globalization;

namespace OutlookAddInBranding
{
    /// <summary>
    /// Provides branding values, images and icons from the language resource files
    /// </summary>
    public static class BrandingClass
    {
        /// <summary>
        /// The ResourceManager to use for each file
        /// </summary>
        private static ResourceManager resourceMan;

        /// <summary>
        /// The CultureInfo used for resource lookups
        /// </summary>
        private static CultureInfo resourceCulture;

        /// <summary>
        /// Loads a branding text.
        /// </summary>
        /// <param name="lnr">
        /// language number, file to use
        /// </param>
        /// <param name="name">
        /// what to replace (e.g. "Header_Client")
        /// </param>
        /// <param name="valueDE">default German value</param>
        /// <param name="valueEN">default English value</param>
        /// <returns>
        /// the resource text, or the default value if none is found
        /// </returns>
        public static string getValue(int lnr, string name, string valueDE, string valueEN)
        {
            // Only 1 (DE), 2 (EN) and 3 (ES) are accepted; any other number returns null at once
            // and no default value is used.
            switch (lnr)
            {
                // The shared static field is replaced on every call, so concurrent calls for
                // different languages can overwrite each other's manager before lookup.
                case 1: resourceMan = new System.Resources.ResourceManager("OutlookAddInBranding.BrandingDE", typeof(BrandingDE).Assembly); break;
                case 2: resourceMan = new System.Resources.ResourceManager("OutlookAddInBranding.BrandingEN", typeof(BrandingEN).Assembly); break;
                case 3: resourceMan = new System.Resources.ResourceManager("OutlookAddInBranding.BrandingES", typeof(BrandingES).Assembly); break;
                default: return null;
            }
            // resourceCulture is never assigned here, so it stays null and the lookup uses the
            // current UI culture.
            String s = resourceMan.GetString(name, resourceCulture);
            // An empty resource string counts as missing, so the caller's default is used instead
            // of returning "".
            if (s != null && s.Length > 0) { return s; }
            else
            {
                // Only lnr 1 falls back to the German default; lnr 2 and 3 both fall back to the
                // English value, so Spanish has no default of its own.
                switch (lnr) { case 1: s = valueDE; break; default: s = valueEN; break; }
            }
            return s;
        }

        /// <summary>
        /// Loads a branding image.
        /// </summary>
        /// <param name="lnr">
        /// language number, file to use
        /// </param>
        /// <param name="name">
        /// name of the image resource
        /// </param>
        /// <returns>
        /// the image, or null if none is found
        /// </returns>
        public static Image getImage(int lnr, string name)
        {
            switch (lnr)
            {
                case 1: resourceMan = new System.Resources.ResourceManager("OutlookAddInBranding.BrandingDE", typeof(BrandingDE).Assembly); break;
                case 2: resourceMan = new System.Resources.ResourceManager("OutlookAddInBranding.BrandingEN", typeof(BrandingEN).Assembly); break;
                case 3: resourceMan = new System.Resources.ResourceManager("OutlookAddInBranding.BrandingES", typeof(BrandingES).Assembly); break;
                default: return null;
            }
            // Resource names "7z" and "class" are stored under a doubled key, so "7z" is looked up
            // as "7z_7z" and "class" as "class_class"; other names are used unchanged.
            if (name.Equals("7z") || name.Equals("class")) { name = name + "_" + name; }
            Object o = resourceMan.GetObject(name, resourceCulture);
            if (o != null)
            {
                // The direct cast throws InvalidCastException if the resource exists but is not an
                // Image.
                return (Image)o;
            }
            return null;
        }

        /// <summary>
        /// Loads a branding icon.
        /// </summary>
        /// <param name="lnr">
        /// language number, file to use
        /// </param>
        /// <param name="name">
        /// name of the icon resource
        /// </param>
        /// <returns>
        /// the icon, or null if none is found
        /// </returns>
        public static Icon getIcon(int lnr, string name)
        {
            switch (lnr)
            {
                case 1: resourceMan = new System.Resources.ResourceManager("OutlookAddInBranding.BrandingDE", typeof(BrandingDE).Assembly); break;
                case 2: resourceMan = new System.Resources.ResourceManager("OutlookAddInBranding.BrandingEN", typeof(BrandingEN).Assembly); break;
                case 3: resourceMan = new System.Resources.ResourceManager("OutlookAddInBranding.BrandingES", typeof(BrandingES).Assembly); break;
                default: return null;
            }
            Object o = resourceMan.GetObject(name, resourceCulture);
            if (o != null)
            {
                // The direct cast throws InvalidCastException if the resource exists but is not an
                // Icon.
                return (Icon)o;
            }
            return null;
        }
    }
}
