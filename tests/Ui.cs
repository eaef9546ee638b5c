using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using SecureDataSpaceStandIn;
using SDSOutlookAddIn;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SDSOutlookAddIn.Tests
{
    /// <summary>
    /// Runs a test on a WinForms thread with the add-in started as the host starts it, and plays the
    /// user's part in the dialogs the add-in opens: a step per dialog type, message boxes answered
    /// with a button and their texts kept.
    /// </summary>
    class Ui
    {
        public const string Server = "https://localhost";
        public readonly List<string> Messages = new List<string>();
        public string MessageBoxButton = "OK";
        public Outlook.Application Outlook;
        public Outlook.MailItem Mail;
        public SDSOutlookRibbonXML Ribbon;
        public int RibbonInvalidations;

        private readonly Dictionary<Type, Action<Form>> steps = new Dictionary<Type, Action<Form>>();
        private readonly HashSet<Form> handled = new HashSet<Form>();
        private Exception error;
        private string fileDialogChoice;

        private class RibbonUI : Microsoft.Office.Core.IRibbonUI
        {
            public Ui Ui;
            public void Invalidate() { Ui.RibbonInvalidations++; }
        }

        public class Control : Microsoft.Office.Core.IRibbonControl
        {
            public string Id { get; set; }
            public object Context { get; set; }
            public string Tag { get; set; }
        }

        private static SynchronizationContext loop;
        private static Ui current;

        /// <summary>
        /// The host's message loop context. An exception that escapes a callback posted to it, as
        /// one from an async void handler does, fails the test, as it would end Outlook; Mono's own
        /// context drops it.
        /// </summary>
        private class LoopContext : OutlookHost.DialogLoopContext
        {
            public override void Post(SendOrPostCallback callback, object state)
            {
                base.Post(_ =>
                {
                    try { callback(state); }
                    catch (Exception e) { current.error = current.error ?? e; }
                }, null);
            }
        }

        /// <summary>One WinForms thread for all tests, its message loop running as the host's does.</summary>
        private static void startLoop()
        {
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                WindowsFormsSynchronizationContext.AutoInstall = false;
                SynchronizationContext.SetSynchronizationContext(new LoopContext());
                loop = SynchronizationContext.Current;
                Application.ThreadException += (s, e) => current.error = current.error ?? e.Exception;
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => current?.playUser();
                timer.Start();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.Wait();
        }

        public static void Run(Action<Ui> test)
        {
            if (loop == null) startLoop();
            var ui = new Ui();
            var done = new ManualResetEventSlim();
            loop.Post(_ =>
            {
                current = ui;
                try
                {
                    ui.start();
                    test(ui);
                }
                catch (Exception e)
                {
                    ui.error = ui.error ?? e;
                }
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
                done.Set();
            }, null);
            Assert.True(done.Wait(TimeSpan.FromSeconds(60)), "the test hung");
            if (ui.error != null) ExceptionDispatchInfo.Capture(ui.error).Throw();
        }

        /// <summary>A fresh server, default settings, and the add-in started in Outlook with one new mail.</summary>
        private void start()
        {
            SdsServer.Reset();
            foreach (System.Configuration.SettingsProperty setting in Properties.Settings.Default.Properties)
            {
                Properties.Settings.Default[setting.Name] = System.ComponentModel.TypeDescriptor.GetConverter(setting.PropertyType).ConvertFromInvariantString((string)setting.DefaultValue);
            }
            SessionVars.webserviceConnected = false;
            SessionVars.availableAuthTypes = new List<AuthType>();
            SessionVars.systemSettings = null;
            SessionVars.lastError = null;
            Outlook = new Outlook.Application();
            Mail = (Outlook.MailItem)Outlook.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
            Mail.HTMLBody = "<p>Hallo,</p>";
            Mail.Display();
            Globals.ThisAddIn = new ThisAddIn { Application = Outlook };
            Globals.ThisAddIn.ThisAddIn_Startup(Outlook, EventArgs.Empty);
            Ribbon = (SDSOutlookRibbonXML)Globals.ThisAddIn.CreateRibbonExtensibilityObject();
            Ribbon.Ribbon_Load(new RibbonUI { Ui = this });
        }

        public static Control Button(string tag)
        {
            return new Control { Id = tag, Tag = tag };
        }

        /// <summary>Logs in as the login form does, with a saved server and user.</summary>
        public void LogIn(string user = "anna", string password = "Anna-2026!", int authentication = 1)
        {
            Properties.Settings.Default.webserviceURL = Server;
            SessionVars.webserviceURL = Server;
            Wait(WebserviceClient.isWebserviceReachable());
            SessionVars.username = user;
            SessionVars.password = DPAPI.Encrypt(DPAPI.KeyType.UserKey, password, Constants.ENCRYPTION_SALT, "");
            SessionVars.authentication = authentication;
            Assert.True(Wait(WebserviceClient.loginNew(user, SessionVars.password, null, authentication)), SessionVars.lastError);
            SessionVars.systemSettings = Wait(WebserviceClient.getUserSettingsNew());
        }

        /// <summary>
        /// A saved server and user, but no password: the login form asks for it and the user types it,
        /// after this many milliseconds.
        /// </summary>
        public void LogInWhenAsked(string user, string password, int afterMilliseconds = 0)
        {
            Properties.Settings.Default.webserviceURL = SessionVars.webserviceURL = Server;
            Properties.Settings.Default.username = SessionVars.username = user;
            On<frmLogin>(form =>
            {
                var watch = Stopwatch.StartNew();
                Pump(() => watch.ElapsedMilliseconds >= afterMilliseconds, afterMilliseconds + 1000);
                Type(form, "txtPassword", password);
                Click(form, "btnOK");
            });
        }

        /// <summary>Clicks the ribbon button with this tag.</summary>
        public void Press(string tag)
        {
            var onAction = new Dictionary<string, Action<Microsoft.Office.Core.IRibbonControl>>
            {
                { "shareFile", Ribbon.onShareFile }, { "uploadFile", Ribbon.onUploadFile }, { "uploadShare", Ribbon.onCreateUploadShare }
            };
            onAction[tag](Button(tag));
        }

        /// <summary>What the user does when a dialog of this type shows.</summary>
        public void On<T>(Action<T> step) where T : Form
        {
            steps[typeof(T)] = form => step((T)form);
        }

        public T Wait<T>(System.Threading.Tasks.Task<T> task)
        {
            Pump(() => task.IsCompleted);
            return task.Result;
        }

        /// <summary>Lets the message loop run until the condition holds.</summary>
        public void Pump(Func<bool> until, int milliseconds = 15000)
        {
            var watch = Stopwatch.StartNew();
            while (!until())
            {
                if (watch.ElapsedMilliseconds > milliseconds) throw new TimeoutException("waited in vain");
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public static C Find<C>(Form form, string name) where C : System.Windows.Forms.Control
        {
            return (C)form.Controls.Find(name, true).Single();
        }

        /// <summary>A click as the user makes it: the control's Click event.</summary>
        public static void Click(Form form, string name)
        {
            typeof(System.Windows.Forms.Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Find<System.Windows.Forms.Control>(form, name), new object[] { EventArgs.Empty });
        }

        /// <summary>The focus leaves the control.</summary>
        public static void Leave(Form form, string name)
        {
            typeof(System.Windows.Forms.Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Find<System.Windows.Forms.Control>(form, name), new object[] { EventArgs.Empty });
        }

        /// <summary>Picks these files in the next file dialog: their names typed in, then Open.</summary>
        public void OnFileDialog(params string[] files)
        {
            fileDialogChoice = string.Join(" ", files.Select(f => "\"" + f + "\""));
        }

        public static void Type(Form form, string name, string text)
        {
            Find<System.Windows.Forms.Control>(form, name).Text = text;
        }

        private void playUser()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Visible || form.IsDisposed || !handled.Add(form)) continue;
                try
                {
                    Type type = form.GetType();
                    if (type.Name == "MessageBoxForm")
                    {
                        Messages.Add((string)type.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                        form.Controls.OfType<Button>().First(b => b.Text == MessageBoxButton || MessageBoxButton == "OK").PerformClick();
                    }
                    else if (type.FullName == "System.Windows.Forms.CommonDialog+DialogForm" && fileDialogChoice != null)
                    {
                        form.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileDialogChoice;
                        form.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                    }
                    else if (steps.ContainsKey(type))
                    {
                        // Run outside the timer's tick, so that the timer answers the dialogs the step opens.
                        form.BeginInvoke((Action)(() => step(form)));
                    }
                }
                catch (Exception e)
                {
                    fail(form, e);
                }
            }
        }

        private void step(Form form)
        {
            try
            {
                steps[form.GetType()](form);
            }
            catch (Exception e)
            {
                fail(form, e);
            }
        }

        private void fail(Form form, Exception e)
        {
            error = error ?? e;
            form.Dispose();
        }
    }
}
