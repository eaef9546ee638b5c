/*
 * Pairs an attachment size threshold in megabytes with a display label, and supplies a fixed list
 * of eight choices: 0, 1, 2, 5, 10, 20, 50 and -1. Each label comes from Branding.getValue, called
 * with a key, a German text and an English text.
 */
using System;
using System.Linq;

namespace SDSOutlookAddIn
{
    class AttachmentLimitFileSize
    {
        public int megabyte { set; get; }
        public string label { set; get; }

        public AttachmentLimitFileSize(int _megabyte)
        {
            megabyte = _megabyte;
            // 0 and -1 have their own texts; any other number, such as 5, replaces [VALUE] to give
            // "from a total of 5 MB" in the English text.
            if (megabyte == 0) label = Branding.getValue("AttachmentLimitFileSize_lbl_always", "Immer", "Always");
            else if (megabyte == -1) label = Branding.getValue("AttachmentLimitFileSize_lbl_never", "Nie", "Never");
            else label =  Branding.getValue("AttachmentLimitFileSize_lbl_value", "ab insgesamt [VALUE] MB", "from a total of [VALUE] MB").Replace("[VALUE]",megabyte+"");
        }

        public long getAsBytes()
        {
            // The long cast stops the multiplication overflowing int; 5 gives 5 * 1024 * 1024 =
            // 5242880 bytes, and -1 gives -1048576.
            return (long)megabyte * 1024L * 1024L;
        }

        public static AttachmentLimitFileSize[] getDefaultList()
        {
            return new AttachmentLimitFileSize[] {
                new AttachmentLimitFileSize(0),
                new AttachmentLimitFileSize(1),
                new AttachmentLimitFileSize(2),
                new AttachmentLimitFileSize(5),
                new AttachmentLimitFileSize(10),
                new AttachmentLimitFileSize(20),
                new AttachmentLimitFileSize(50),
                new AttachmentLimitFileSize(-1)
            };
        }
    }
}
