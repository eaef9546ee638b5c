// Stand-in for Outlook, the host that loads the add-in (Outlook cannot run here). It does the host's
// part only: it creates the Outlook application with one new mail being written, starts ThisAddIn as
// Outlook would, draws the add-in's ribbon group from its XML and callbacks, calls the callbacks on a
// click, shows the mail, and lets the user attach files and send it (which raises ItemSend).
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Core;
using SDSOutlookAddIn;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookHost
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SynchronizationContext.SetSynchronizationContext(new DialogLoopContext());
            Application.Idle += enableFormsAboveLastModal;
            var outlook = new Outlook.Application();
            var addIn = new ThisAddIn { Application = outlook };
            Globals.ThisAddIn = addIn;
            addIn.ThisAddIn_Startup(outlook, EventArgs.Empty);
            Application.Run(new HostWindow(outlook, addIn.CreateRibbonExtensibilityObject()));
        }

        /// <summary>
        /// Mono leaves the forms below a modal dialog disabled when the dialog ends by Dispose()
        /// rather than Close(), as the add-in's dialogs do; Windows enables them again. So does this:
        /// the last open modal dialog and every form shown after it stay usable.
        /// </summary>
        private static void enableFormsAboveLastModal(object sender, EventArgs e)
        {
            Form[] forms = Application.OpenForms.Cast<Form>().ToArray();
            int lastModal = Array.FindLastIndex(forms, f => f.Modal && f.Visible);
            foreach (Form form in forms.Skip(Math.Max(lastModal, 0)).Where(f => !f.Enabled))
                form.Enabled = true;
        }
    }

    /// <summary>
    /// The message loop's context. Mono ends a dialog's modal loop by a quit message that the
    /// dialog's Dispose sends; a dialog opened before that message is read takes it for its own
    /// loop, which ends at once, and the first loop never ends. Windows has no such message. So a
    /// callback posted here waits behind it until the closed dialog's loop has ended.
    /// </summary>
    public class DialogLoopContext : SynchronizationContext
    {
        private readonly Control control = new Control();

        public DialogLoopContext() { control.CreateControl(); }

        public override void Post(SendOrPostCallback callback, object state)
        {
            control.BeginInvoke((Action)(() =>
            {
                if (innermostDialog()?.IsDisposed == true) Post(callback, state);
                else callback(state);
            }));
        }

        public override void Send(SendOrPostCallback callback, object state)
        {
            control.Invoke(callback, state);
        }

        public override SynchronizationContext CreateCopy() { return this; }

        private const BindingFlags any = BindingFlags.Public | BindingFlags.NonPublic;
        private static readonly Type thread = typeof(Application).GetNestedType("MWFThread", BindingFlags.NonPublic);
        private static readonly PropertyInfo currentThread = thread.GetProperty("Current", any | BindingFlags.Static);
        private static readonly PropertyInfo threadContext = thread.GetProperty("Context", any | BindingFlags.Instance);

        /// <summary>The dialog whose modal loop runs innermost on this thread (Mono's own record).</summary>
        private static Form innermostDialog()
        {
            return ((ApplicationContext)threadContext.GetValue(currentThread.GetValue(null)))?.MainForm;
        }
    }

    class RibbonControl : IRibbonControl
    {
        public string Id { get; set; }
        public object Context { get; set; }
        public string Tag { get; set; }
    }

    class HostWindow : Form, IRibbonUI
    {
        private static readonly XNamespace ui = "http://schemas.microsoft.com/office/2009/07/customui";
        private readonly Outlook.Application outlook;
        private readonly IRibbonExtensibility ribbon;
        private readonly XElement group;
        private readonly GroupBox ribbonGroup = new GroupBox { Dock = DockStyle.Top, Height = 110 };
        private readonly ToolTip tips = new ToolTip();
        private readonly TextBox body = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };
        private readonly ListBox attachments = new ListBox { Dock = DockStyle.Bottom, Height = 60 };
        private readonly Label status = new Label { Dock = DockStyle.Bottom, Height = 20 };
        private Outlook.MailItem mail;

        public HostWindow(Outlook.Application outlook, IRibbonExtensibility ribbon)
        {
            this.outlook = outlook;
            this.ribbon = ribbon;
            Text = "Outlook (stand-in) - new mail";
            ClientSize = new Size(760, 520);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            buttons.Controls.Add(button("Attach file...", attachFile));
            buttons.Controls.Add(button("Send", send));
            buttons.Controls.Add(button("New mail", newMail));
            Controls.Add(body);
            Controls.Add(attachments);
            Controls.Add(status);
            Controls.Add(buttons);
            Controls.Add(ribbonGroup);
            body.TextChanged += (s, e) => { if (body.Focused) mail.HTMLBody = body.Text; };
            // A callback that awaits the server returns before its job is done; the mail is shown
            // again once it has changed.
            Application.Idle += (s, e) => { if (!body.Focused && body.Text != mail.HTMLBody) showMail(); };
            newMail();

            XElement customUI = XElement.Parse(ribbon.GetCustomUI("Microsoft.Outlook.Mail.Compose"));
            group = customUI.Descendants(ui + "group").First();
            call((string)customUI.Attribute("onLoad"), this);
            drawRibbon();
        }

        private static Button button(string text, Action action)
        {
            var b = new Button { Text = text, AutoSize = true };
            b.Click += (s, e) => action();
            return b;
        }

        /// <summary>Calls a callback of the ribbon class by the name the XML gives.</summary>
        private object call(string method, params object[] args)
        {
            if (method == null) return null;
            try
            {
                return ribbon.GetType().GetMethod(method).Invoke(ribbon, args);
            }
            catch (TargetInvocationException e)
            {
                MessageBox.Show(e.InnerException.ToString(), "Add-in error in " + method);
                return null;
            }
        }

        private RibbonControl control(XElement element)
        {
            return new RibbonControl { Id = (string)element.Attribute("id"), Tag = (string)element.Attribute("tag"), Context = outlook.ActiveInspector() };
        }

        /// <summary>IRibbonUI: as in Office, the group is drawn again from the callbacks once the caller is done.</summary>
        public new void Invalidate()
        {
            BeginInvoke((Action)drawRibbon);
        }

        private void drawRibbon()
        {
            ribbonGroup.Controls.Clear();
            ribbonGroup.Text = (string)call((string)group.Attribute("getLabel"), control(group));
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            foreach (XElement element in group.Elements(ui + "button"))
            {
                RibbonControl c = control(element);
                var b = new Button
                {
                    Text = (string)call((string)element.Attribute("getLabel"), c),
                    Image = call((string)element.Attribute("getImage"), c) as Image,
                    TextImageRelation = TextImageRelation.ImageAboveText,
                    Size = new Size(170, 70)
                };
                tips.SetToolTip(b, ((string)call((string)element.Attribute("getScreentip"), c) + Environment.NewLine
                    + (string)call((string)element.Attribute("getSupertip"), c)).Trim());
                string onAction = (string)element.Attribute("onAction");
                b.Click += (s, e) => { call(onAction, c); showMail(); };
                panel.Controls.Add(b);
            }
            ribbonGroup.Controls.Add(panel);
        }

        private void showMail()
        {
            body.Text = mail.HTMLBody;
            attachments.Items.Clear();
            for (int i = 1; i <= mail.Attachments.Count; i++)
                attachments.Items.Add(mail.Attachments[i].FileName + " (" + mail.Attachments[i].Size + " bytes)");
        }

        private void attachFile()
        {
            using (var dialog = new OpenFileDialog { Multiselect = true })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                    foreach (string file in dialog.FileNames) mail.Attachments.Add(file);
            }
            showMail();
        }

        private void send()
        {
            mail.Send();
            status.Text = mail.Sent ? "Sent (entry id " + mail.EntryID + ")." : "Sending was cancelled.";
            showMail();
        }

        private void newMail()
        {
            mail = (Outlook.MailItem)outlook.CreateItem(Outlook.OlItemType.olMailItem);
            mail.HTMLBody = "<p>Hallo,</p>";
            mail.Display();
            status.Text = "New mail.";
            showMail();
        }
    }
}
