/*
 * Bundles three flags that describe a tree: whether it includes files, whether it serves upload
 * shares, and whether it serves file uploads. The parameterless constructor sets all three to
 * false.
 */
using System;

namespace SDSOutlookAddIn
{
    class TreeSettings
    {
        #region attributes
        public Boolean withFiles { set; get; }
        public Boolean isUploadShareTree { set; get; }
        public Boolean isFileUploadTree { set; get; }
        #endregion

        #region Methods
        public TreeSettings()
        {
            withFiles = false;
            isUploadShareTree = false;
            isFileUploadTree = false;
        }

        public TreeSettings(Boolean withFiles, Boolean isUploadShareTree, Boolean isFileUploadTree)
        {
            this.withFiles = withFiles;
            this.isUploadShareTree = isUploadShareTree;
            this.isFileUploadTree = isFileUploadTree;
        }
        #endregion
    }
}
