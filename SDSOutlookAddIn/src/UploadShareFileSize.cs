/*
 * Pairs an upload share size limit in megabytes with a display label, and supplies nine fixed
 * choices from 0 to 1000. Only 0 gets its label from Branding.getValue.
 */
namespace SDSOutlookAddIn
{
    class UploadShareFileSize
    {
        public int megabyte { set; get; }
        public string label { set; get; }

        public UploadShareFileSize(int _megabyte)
        {
            megabyte = _megabyte;
            // 0 gets the "unlimited" text; any other value, such as 700, becomes "700 MB" without
            // going through Branding.
            if (megabyte == 0) label = Branding.getValue("uploadsharefilesize_lbl_unlimited", "unbegrenzt", "unlimited");
            else label = megabyte + " MB";
        }

        public long getAsBytes()
        {
            // The long cast keeps the product from overflowing int; 1000 gives 1048576000 bytes.
            return (long)megabyte * 1024L * 1024L;
        }

        public static UploadShareFileSize[] getDefaultList()
        {
            return new UploadShareFileSize[] {
                new UploadShareFileSize(0),
                new UploadShareFileSize(1),
                new UploadShareFileSize(5),
                new UploadShareFileSize(10),
                new UploadShareFileSize(50),
                new UploadShareFileSize(100),
                new UploadShareFileSize(500),
                new UploadShareFileSize(700),
                new UploadShareFileSize(1000)
            };
        }

    }
}
