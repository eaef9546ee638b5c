using System.Drawing;
using OutlookAddInBranding;

namespace SDSOutlookAddIn
{
    /// <summary>
    /// Hilfsklasse zum Branding Zugriff mit dynamischer Sprachauswahl
    /// </summary>
    static class Branding
    {
        /// <summary>
        /// Text in der aktuell eingestellten Sprache zurückgeben
        /// </summary>
        /// <param name="name">Name des Textes wie im Branding File hinterlegt</param>
        /// <param name="valueDE">Standardwert Deutsch, falls nicht im Brandingfile vorhanden</param>
        /// <param name="valueEN">Standardwert English, falls nicht im Brandingfile vorhanden</param>
        /// <returns></returns>
        public static string getValue(string name, string valueDE, string valueEN)
        {
            // A language setting of zero or below falls back to 1, so an unset setting still
            // yields a text. The two defaults cover names missing from the branding file.
            int language = 1;
            if (Properties.Settings.Default.language > 0) language = Properties.Settings.Default.language;
            return BrandingClass.getValue(language, name, valueDE, valueEN);
        }

        /// <summary>
        /// Image in der aktuell eingestellten Sprache zurückgeben
        /// </summary>
        /// <param name="filename">Dateiname der Image wie im Brandingfile angegeben</param>
        /// <returns></returns>
        public static Image getImageByFilename(string filename)
        {
            // Unlike getValue, this passes the language setting on unchanged, including zero.
            return BrandingClass.getImage(Properties.Settings.Default.language, filename);
        }

        /// <summary>
        /// Icon in der aktuell eingestellten Sprache zurückgeben
        /// </summary>
        /// <param name="filename">Dateiname des Icons wie im Brandingfile angegeben</param>
        /// <returns></returns>
        public static Icon getIconByFilename(string filename)
        {
            return BrandingClass.getIcon(Properties.Settings.Default.language, filename);
        }
    }
}
