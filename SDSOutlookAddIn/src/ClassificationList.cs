/*
 * Pairs each of four Classification values with a display label, and supplies all four as a list.
 * Each label comes from Branding.getValue, called with a key, a German text and an English text.
 * Each value has its own key and texts.
 */
using SSP.SecureDataSpace.Client.Models;

namespace SDSOutlookAddIn
{
    class ClassificationList
    {
        public Classification classification { set; get; }
        public string label { set; get; }

        public ClassificationList(Classification _classification)
        {
            classification = _classification;
            // Only these four values set a label; any other Classification leaves label
            // unassigned, so it stays null.
            if (classification == Classification.PUBLIC) label = Branding.getValue("ClassificationList_lbl_public", "Öffentlich", "Public");
            else if (classification == Classification.INTERNAL) label = Branding.getValue("ClassificationList_lbl_internal", "Nur für interne Nutzung", "For internal use only");
            else if (classification == Classification.CONFIDENTIAL) label = Branding.getValue("ClassificationList_lbl_confidential", "Vertraulich","Confidential");
            else if (classification == Classification.SECRET) label = Branding.getValue("ClassificationList_lbl_secret", "Streng vertraulich", "Strictly confidential");
        }

        public static ClassificationList[] getDefaultList()
        {
            // The list holds the values in the same order the constructor tests them.
            return new ClassificationList[] {
                new ClassificationList(Classification.PUBLIC),
                new ClassificationList(Classification.INTERNAL),
                new ClassificationList(Classification.CONFIDENTIAL),
                new ClassificationList(Classification.SECRET),
            };
        }
    }
}
