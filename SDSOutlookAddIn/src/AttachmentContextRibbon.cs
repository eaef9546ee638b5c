/*
 * Supplies Outlook with the ribbon XML for an attachment context menu and receives that menu's
 * callbacks. Office asks GetCustomUI for the XML, which is read from a resource embedded in this
 * assembly. Office then hands the ribbon object to Ribbon_Load, and it passes button clicks to
 * OnMyButtonClick together with the control whose Context holds the clicked item.
 */
using System;
using SDSOutlookAddIn;
using System.IO;
using Office = Microsoft.Office.Core;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;

namespace SDSOutlookAddIn
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public class AttachmentContextRibbon : Office.IRibbonExtensibility
    {
        /// <summary>
        /// Set once by Ribbon_Load from the object Office passes in.
        /// </summary>
        private Office.IRibbonUI ribbon;

        public AttachmentContextRibbon()
        {
        }

        #region IRibbonExtensibility-Member

        /// <summary>
        /// The ribbonID argument is ignored, so every ribbon Office asks about gets the same XML;
        /// if no resource matches, null is returned.
        /// </summary>
        public string GetCustomUI(string ribbonID)
        {
            return GetResourceText("SDSOutlookAddIn.AttachmentContextRibbon.xml");
        }

        #endregion

        #region Ribbon-Callback
        //Erstellen Sie Callback-Methoden hier. Diese Methoden fügen Sie über die Ribbon-XML hinzu.

        public void Ribbon_Load(Office.IRibbonUI ribbonUI)
        {
            this.ribbon = ribbonUI;
        }

        public void OnMyButtonClick(Office.IRibbonControl control)
        {
            if (control.Context is Selection)
            {
                Selection selection = control.Context as Selection;
            }
        }

        #endregion

        #region Hilfsprogramme

        /// <summary>
        /// Walks every manifest resource name, compares each to the requested name ignoring case,
        /// and returns the full text of the first match; returns null if none matches.
        /// </summary>
        private static string GetResourceText(string resourceName)
        {
            System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
            string[] resourceNames = asm.GetManifestResourceNames();
            for (int i = 0; i < resourceNames.Length; ++i)
            {
                if (string.Compare(resourceName, resourceNames[i], StringComparison.OrdinalIgnoreCase) == 0)
                {
                    using (StreamReader resourceReader = new StreamReader(asm.GetManifestResourceStream(resourceNames[i])))
                    {
                        if (resourceReader != null)
                        {
                            return resourceReader.ReadToEnd();
                        }
                    }
                }
            }
            return null;
        }

        #endregion
    }
}
