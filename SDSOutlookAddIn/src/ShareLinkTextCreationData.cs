/*
 * Groups a description, a share link and a file name into one object, filled by the constructor
 * and readable or replaceable afterwards.
 */
using System;

namespace SDSOutlookAddIn
{
    class ShareLinkTextCreationData
    {
        public String description { set; get; }
        public String sharelink { set; get; }
        public String filename { set; get; }

        public ShareLinkTextCreationData(String _description, String _sharelink, String _filename)
        {
            description = _description; 
            sharelink = _sharelink;
            filename = _filename;
        }
    }
}
