/*
 * Gives the window tests a shared base. Each test instance builds and shows its own MainWindow,
 * then drives it through its controls and through private fields read and written by reflection.
 * The helpers fill the choice-32 sign-in, click Convert and wait for the conversion thread, and
 * close any message boxes that appear while collecting their texts. A separate MailKit session
 * lets tests check what reached the IMAP server. Parallel runs are turned off for the assembly
 * because every test shares Application.OpenForms, the log files and one server.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MailKit.Net.Imap;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PSTConverterWizard.Tests
{
    /// <summary>
    /// Shows the real window for a test and reaches its controls and fields by name; exports go
    /// to the local IMAP server that imap-server.sh starts.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        /// <summary>
        /// xUnit makes a new class instance for each test, so every test gets a fresh window and a
        /// fresh target folder name.
        /// </summary>
        protected readonly MainWindow form = new MainWindow();

        protected FormTest()
        {
            // Button.PerformClick does nothing on a button that cannot be selected, so the window
            // must be visible before the helpers click.
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        protected T Get<T>(string name)
        {
            // Field returns null for a name that matches no private instance field, and this line
            // then throws NullReferenceException.
            return (T)Field(name).GetValue(form);
        }

        protected void Set(string name, object value)
        {
            Field(name).SetValue(form, value);
        }

        protected void Choose(int index)
        {
            // Setting SelectedIndex raises the combo box's change events, which is how the window
            // rearranges itself; an index past the item count throws ArgumentOutOfRangeException.
            Get<ComboBox>("comboBoxOutlookVersion").SelectedIndex = index;
        }

        /// <summary>Raises the window's Activated event, as a return to the window does.</summary>
        protected void Reactivate()
        {
            // OnActivated is protected, so it is reached by reflection; calling it runs the
            // Activated handlers without the window needing focus.
            typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { EventArgs.Empty });
        }

        /// <summary>Runs the action, closes each message box it shows and hands back their texts.</summary>
        protected List<string> CloseMessageBoxes(Action action)
        {
            List<string> texts = new List<string>();
            // A WinForms timer ticks on the UI thread, and a modal message box pumps its own loop,
            // so ticks still fire while a box is open and blocking the action.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    // Every open form other than the main window is taken as a message box; a form
                    // without a private msgbox_text field would make this throw.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                    {
                        texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }

        /// <summary>Clicks Convert and pumps the window's messages until the conversion thread ends.</summary>
        protected List<string> ClickConvert()
        {
            // The timer is disposed once the click returns, so boxes shown later by the conversion
            // thread are neither closed nor collected.
            List<string> texts = CloseMessageBoxes(() => Get<Button>("btnConvert").PerformClick());
            // The thread is read only after the click; it stays null when the click never started
            // a conversion.
            Thread td = Get<Thread>("td");
            while (td != null && td.IsAlive)
            {
                // Pumping while waiting lets work the thread posts back to the UI thread run,
                // rather than waiting on a window that never processes it.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // One last pump handles whatever was posted just before the thread ended.
            Application.DoEvents();
            return texts;
        }

        /// <summary>
        /// The first 10 of the GUID's 32 hex digits, so folders left by earlier runs or other tests
        /// on the same server are unlikely to clash.
        /// </summary>
        protected readonly string targetFolder = "T" + Guid.NewGuid().ToString("N").Substring(0, 10);

        /// <summary>Fills the choice-32 sign-in and a source mbox of three messages.</summary>
        protected void FillSignIn(string server = "127.0.0.1", string port = "10143", string user = "tester", string password = "secret")
        {
            Choose(32);
            Get<TextBox>("tbImapServer").Text = server;
            Get<TextBox>("tbImapPort").Text = port;
            Get<TextBox>("txtAdminEmailID").Text = user;
            Get<TextBox>("txtAdminPassword").Text = password;
            Get<TextBox>("txtTargetFolder").Text = targetFolder;
            // GetTempFileName creates an empty file that WriteAllText then overwrites; each
            // message opens with an mbox From separator line, and the file is not deleted
            // afterwards.
            string source = Path.GetTempFileName();
            File.WriteAllText(source, string.Concat(new[] { "One", "Two", "Three" }.Select(subject =>
                "From sender@example.com Mon Jan  1 00:00:00 2024\nFrom: sender@example.com\nTo: tester@example.com\nSubject: " + subject + "\n\nBody of " + subject + "\n\n")));
            // The source is set straight into the private field, bypassing the file picker.
            Set("strSourceDirectory", source);
        }

        protected static ImapClient SignIn()
        {
            ImapClient client = new ImapClient();
            // A plain connection with no TLS to the local test server on 10143, the same address
            // and account FillSignIn uses by default.
            client.Connect("127.0.0.1", 10143, MailKit.Security.SecureSocketOptions.None);
            client.Authenticate("tester", "secret");
            return client;
        }

        protected static string[] FolderNames()
        {
            using (ImapClient client = SignIn())
                return client.GetFolders(client.PersonalNamespaces[0]).Select(f => f.FullName).ToArray();
        }

        private static FieldInfo Field(string name)
        {
            return typeof(MainWindow).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
        }
    }
}
