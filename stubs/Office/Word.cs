// Stand-in for the Word interop types (Microsoft.Office.Interop.Word) behind Outlook's mail editor.
// The document edits the HTML body of its mail at a cursor: typed text, paragraphs and hyperlinks
// are inserted where the selection stands, which starts at the end of the body.
using System.Security;

namespace Microsoft.Office.Interop.Word
{
    public class Document
    {
        private readonly Outlook.MailItem mail;

        internal Document(Outlook.MailItem mail)
        {
            this.mail = mail;
            Application = new Application(this);
        }

        public Application Application { get; }

        /// <summary>
        /// Start and End are ignored and the Range belongs to no text, so setting its Font changes
        /// nothing; in Word the range spans those characters and its Font formats them.
        /// </summary>
        public Range Range(object Start, object End) { return new Range(); }

        internal string body { get { return mail.HTMLBody ?? ""; } set { mail.HTMLBody = value; } }
    }

    public class Application
    {
        internal Application(Document document) { Selection = new Selection(document); }

        public Selection Selection { get; }
    }

    public class Selection
    {
        private readonly Document document;
        private int? position;

        internal Selection(Document document)
        {
            this.document = document;
            Hyperlinks = new Hyperlinks(this);
        }

        private int cursor
        {
            get
            {
                int length = document.body.Length;
                return position.HasValue && position.Value < length ? position.Value : length;
            }
        }

        public int Start { get { return cursor; } set { position = value; } }
        public int End { get { return cursor; } set { position = value; } }
        /// <summary>
        /// Also a detached Range; Word's covers the selected text.
        /// </summary>
        public Range Range { get { return new Range(); } }
        public Hyperlinks Hyperlinks { get; }

        public void TypeText(string Text) { insert(SecurityElement.Escape(Text)); }

        public void TypeParagraph() { insert("<br>"); }

        internal void insert(string html)
        {
            int at = cursor;
            document.body = document.body.Insert(at, html);
            position = at + html.Length;
        }
    }

    public class Hyperlinks
    {
        private readonly Selection selection;

        internal Hyperlinks(Selection selection) { this.selection = selection; }

        public void Add(object Anchor, object Address, object SubAddress, object ScreenTip, object TextToDisplay, object Target)
        {
            selection.insert("<a href=\"" + SecurityElement.Escape((string)Address) + "\" title=\"" + SecurityElement.Escape(ScreenTip as string) + "\">"
                + SecurityElement.Escape((TextToDisplay ?? Address) as string) + "</a>");
        }
    }

    public class Range
    {
        public Font Font { get; } = new Font();
    }

    public class Font
    {
        public float Size { get; set; } = 11f;
        public string Name { get; set; } = "Calibri";
    }
}
