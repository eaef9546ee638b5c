// Stand-in for the Outlook interop types (Microsoft.Office.Interop.Outlook) that the add-in calls.
// Outlook cannot run here, so these small classes do its part: a mail keeps its HTML body, entry id
// (null until sent) and attachments, and sending raises the application's ItemSend event.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType { olMailItem = 0 }

    public delegate void ApplicationEvents_11_ItemSendEventHandler(object Item, ref bool Cancel);

    public class Application
    {
        private readonly Explorer explorer = new Explorer();
        private Inspector inspector;

        /// <summary>
        /// This stub always reports this fixed version, whereas Outlook reports the version that is
        /// installed.
        /// </summary>
        public string Version { get; set; } = "16.0.0.0";

        public event ApplicationEvents_11_ItemSendEventHandler ItemSend;

        public Explorer ActiveExplorer() { return explorer; }

        public Inspector ActiveInspector() { return inspector; }

        /// <summary>
        /// The item type is ignored and a MailItem always comes back; Outlook creates the kind of
        /// item requested.
        /// </summary>
        public object CreateItem(OlItemType itemType) { return new MailItem(this); }

        internal void display(MailItem mail)
        {
            inspector = mail.GetInspector;
            explorer.Selection.items.Clear();
            explorer.Selection.items.Add(mail);
        }

        internal bool raiseItemSend(MailItem mail)
        {
            bool cancel = false;
            ItemSend?.Invoke(mail, ref cancel);
            return !cancel;
        }
    }

    public class Explorer
    {
        public Selection Selection { get; } = new Selection();
    }

    public class Selection
    {
        internal readonly List<object> items = new List<object>();

        public int Count { get { return items.Count; } }

        /// <summary>Outlook collections count from 1.</summary>
        public object this[object index] { get { return items[Convert.ToInt32(index) - 1]; } }
    }

    public class Inspector
    {
        private readonly Word.Document document;

        internal Inspector(MailItem mail)
        {
            CurrentItem = mail;
            document = new Word.Document(mail);
        }

        public object CurrentItem { get; }

        /// <summary>Typed dynamic, as the embedded interop type is.</summary>
        public dynamic WordEditor { get { return document; } }
    }

    public class MailItem
    {
        private readonly Application application;
        private Inspector inspector;

        internal MailItem(Application application)
        {
            this.application = application;
            Attachments = new Attachments();
        }

        public string HTMLBody { get; set; } = "";
        public string EntryID { get; private set; }
        public bool Sent { get; private set; }
        public Attachments Attachments { get; }

        public Inspector GetInspector { get { return inspector ?? (inspector = new Inspector(this)); } }

        public void Display() { application.display(this); }

        /// <summary>Raises ItemSend; unless a handler cancels, the mail is sent and gets its entry id.</summary>
        public void Send()
        {
            if (application.raiseItemSend(this))
            {
                Sent = true;
                // Here an entry id appears only after a send that no handler cancelled, whereas
                // Outlook gives an item its entry id once the item is saved.
                EntryID = Guid.NewGuid().ToString("N");
            }
        }
    }

    public class Attachments
    {
        private readonly List<Attachment> items = new List<Attachment>();

        public int Count { get { return items.Count; } }

        public Attachment this[object index] { get { return items[Convert.ToInt32(index) - 1]; } }

        public Attachment Add(object Source)
        {
            var attachment = new Attachment(File.ReadAllBytes((string)Source), Path.GetFileName((string)Source));
            items.Add(attachment);
            return attachment;
        }

        public void Remove(int Index) { items.RemoveAt(Index - 1); }
    }

    public class Attachment
    {
        private readonly byte[] content;

        internal Attachment(byte[] content, string fileName)
        {
            this.content = content;
            FileName = fileName;
        }

        public string FileName { get; }
        public int Size { get { return content.Length; } }

        public void SaveAsFile(string Path) { File.WriteAllBytes(Path, content); }
    }
}
