/*
 * Integration tests that drive the export window against a live IMAP server named by the
 * IMAP_HOST, IMAP_PORT, IMAP_USER and IMAP_PASSWORD variables. Each test writes its storages as
 * folders of .eml files under a fresh temp directory and builds the window through
 * Program.CreateExportWindow. It then presses buttons and pumps the message loop until the status
 * label reports the end of the run. Finally it checks the server over a separate MailKit
 * connection. The constructor empties the server mailbox before every test, so results from one
 * test never show up in another.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MailKit;
using Xunit;
using vsoftware_comman_api;

// The windows are driven on the test thread, one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JalvaVia.Tests
{
    public class ExportWindowTests : IDisposable
    {
        /// <summary>
        /// Status label texts that Run waits for to know a run has ended.
        /// </summary>
        private const string Completed = "Saving process has been completed successfully";
        private const string FinishedWithErrors = "Saving process has finished with errors";
        private static readonly string User = Environment.GetEnvironmentVariable("IMAP_USER");
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own directory of
        /// storages and its own mapping file.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "jalvavia-" + Guid.NewGuid().ToString("N"));

        public ExportWindowTests()
        {
            Directory.CreateDirectory(dir);
            // Redirects the local application data folder into the test directory, where the
            // mapping test expects FolderMapping.ini to appear.
            Environment.SetEnvironmentVariable("LOCALAPPDATA", dir);
            using (var client = Connect())
            {
                // Longest names come first, so a child such as INBOX/Clients is deleted before its
                // parent INBOX. INBOX itself cannot be deleted, so it is emptied below instead.
                foreach (var folder in client.GetFolders(client.PersonalNamespaces[0]).OrderByDescending(f => f.FullName.Length))
                {
                    if (folder != client.Inbox)
                    {
                        folder.Delete();
                    }
                }
                client.Inbox.Open(FolderAccess.ReadWrite);
                // The indexes 0 to Count-1 cover every message; an empty Inbox gives an empty
                // range.
                client.Inbox.AddFlags(Enumerable.Range(0, client.Inbox.Count).ToList(), MessageFlags.Deleted, true);
                client.Inbox.Expunge();
            }
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void StartOpensWindowWithLocalizedTextsAndMatchedMailboxes()
        {
            Mail("bob@other.org.pst/Top of Personal Folders/Inbox", "b");
            Mail("zed.pst/Top of Personal Folders/Inbox", "z");
            Mail("kept.pst/Top of Personal Folders/Inbox", "k");
            var form = Start("bob@other.org.pst", "zed.pst", "kept.pst");
            form.MailBoxList = new[] { "alice@example.com", "BOB@example.com" }.ToList();
            form.sourceFileListData[2].GMailMailbox = "kept@example.com";
            form.sourceFileListData[2].Status = "Queued";
            form._language = "fr";
            form.Show();

            Assert.Equal("Exporter vers le serveur IMAP", form.Text);
            Assert.Equal("Importer maintenant", Field<Button>(form, "buttonMigration").Text);
            Assert.Equal("Quitter", Field<Button>(form, "buttonCancel").Text);
            // The test expects a case-insensitive match on the name before the @, a fallback to
            // the login user when nothing matches, and a preset mailbox left unchanged.
            Assert.Equal(new[] { "BOB@example.com", User, "kept@example.com" }, form.sourceFileListData.Select(s => s.GMailMailbox));
            // Empty statuses become Pending, while the preset "Queued" is kept.
            Assert.Equal(new[] { "Pending", "Pending", "Queued" }, form.sourceFileListData.Select(s => s.Status));
            var row = Field<ListView>(form, "objectListView1").Items[0];
            // A file list row shows the full storage path, the chosen mailbox and the status.
            Assert.Equal(new[] { Path.Combine(dir, "bob@other.org.pst"), "BOB@example.com", "Pending" }, row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text));
            form.Close();
        }

        [Fact]
        public void StartPrintsUsageOrTheServersLoginRefusal()
        {
            // Main is private, so it is reached through reflection.
            var main = typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try
            {
                // A single argument must print the usage; the second call has all five arguments
                // but a wrong password, so the server's refusal must be printed instead.
                main.Invoke(null, new object[] { new[] { "127.0.0.1" } });
                main.Invoke(null, new object[] { new[] { Host, Port, User, "wrong", dir } });
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Contains("Usage: JalvaVia.exe HOST PORT USER PASSWORD STORAGE", output.ToString());
            Assert.Contains("Authentication failed", output.ToString());
        }

        [Fact]
        public void ImportNowUploadsCheckedMailFoldersOnly()
        {
            Mail("carol.pst/Top of Personal Folders/Inbox/Clients", "Acme 1");
            Mail("carol.pst/Top of Personal Folders/Inbox/Clients", "Acme 2");
            // A contact item, an empty folder and an unchecked folder should all be left out of
            // the upload. Top of Personal Folders gets no server folder, and Inbox lands on INBOX.
            Mail("carol.pst/Top of Personal Folders/Inbox/Clients", "A contact", "IPM.Contact");
            Directory.CreateDirectory(Path.Combine(dir, "carol.pst/Top of Personal Folders/Empty"));
            Mail("carol.pst/Top of Personal Folders/Unchecked", "Not wanted");
            var form = Start("carol.pst");
            form.sourceFileListData[0].FolderList.Single(f => f.folderInfo.DisplayName == "Unchecked").TreeNode.Checked = false;
            form.Show();

            Run(form);

            Assert.Equal(new[] { "INBOX", "INBOX/Clients" }, ServerFolders());
            Assert.Equal(new[] { "Acme 1", "Acme 2" }, Subjects("INBOX/Clients"));
            Assert.Equal("Completed", form.sourceFileListData[0].Status);
            var log = Field<ListView>(form, "fastObjectListView1");
            Assert.Equal(1, log.VirtualListSize);
            // The only log row is for Inbox/Clients, and it shows 3 in both of its count columns.
            Assert.Equal(new[] { "Inbox/Clients", "3", "3" }, log.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text));
            // Import Now must be enabled again once the run ends.
            Assert.True(Field<Button>(form, "buttonMigration").Enabled);
            form.Close();
        }

        [Fact]
        public void ImportNowReportsAnUnreadableStorageAndADroppedConnectionAsFailed()
        {
            Mail("gone.pst/Top of Personal Folders/Inbox", "Gone");
            Mail("gina.pst/Top of Personal Folders/Inbox/Clients", "Acme 1");
            Mail("gina.pst/Top of Personal Folders/Inbox/Clients", "Acme 2");
            Mail("gina.pst/Top of Personal Folders/Sent Items", "Sent");
            var form = Start("gone.pst", "gina.pst");
            // The storage is deleted after the window has read its tree, so reading it during the
            // run fails.
            Directory.Delete(Path.Combine(dir, "gone.pst"), true);
            var status = Field<Label>(form, "toolStripStatusL1");
            // As the first message of a folder starts saving, doveadm kicks the user's sessions
            // and drops the window's connection. Only "Acme 1" is then expected on the server, and
            // both storages are expected to be marked Failed.
            status.TextChanged += (s, e) =>
            {
                if (status.Text.StartsWith("Saving Message 1/"))
                {
                    var kick = new ProcessStartInfo("doveadm", "-c " + Environment.GetEnvironmentVariable("DOVECOT_CONF") + " kick " + User) { UseShellExecute = false };
                    Process.Start(kick).WaitForExit();
                }
            };
            form.Show();

            Run(form, FinishedWithErrors);

            Assert.Equal(new[] { "Acme 1" }, Subjects("INBOX/Clients"));
            Assert.Equal(new[] { "Failed", "Failed" }, form.sourceFileListData.Select(s => s.Status));
            var log = Field<ListView>(form, "fastObjectListView1");
            // Third column of each log row: one message saved for the first row, none for the
            // second.
            Assert.Equal(new[] { "1", "0" }, Enumerable.Range(0, log.VirtualListSize).Select(r => log.Items[r].SubItems[2].Text));
            form.Close();
        }

        [Fact]
        public void DemoRunUploadsAtMostThirtyItemsPerFolder()
        {
            // 31 items in one folder, one more than the demo run should upload.
            for (int i = 0; i < 31; i++)
            {
                Mail("dave.pst/Top of Personal Folders/Bulk", "Mail " + i);
            }
            var form = Start("dave.pst");
            form.Show();

            Run(form);

            Assert.Equal(30, Subjects("Bulk").Length);
            form.Close();
        }

        [Fact]
        public void CancelStopsBeforeTheNextMessageThenExitCloses()
        {
            for (int i = 0; i < 5; i++)
            {
                Mail("erin.pst/Top of Personal Folders/Inbox", "Mail " + i);
            }
            var form = Start("erin.pst");
            var exit = Field<Button>(form, "buttonCancel");
            var status = Field<Label>(form, "toolStripStatusL1");
            status.TextChanged += (s, e) =>
            {
                // The Cancel button is clicked from inside the status handler while the first
                // message is being saved. The run should stop after that message, relabel the
                // button Exit, and a second click should dispose the form.
                if (status.Text.StartsWith("Saving Message 1/"))
                {
                    exit.PerformClick();
                }
            };
            form.Show();

            Run(form);

            Assert.Single(Subjects("INBOX"));
            Assert.Equal("Exit", exit.Text);
            exit.PerformClick();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void MappedFolderNamesAreSavedLoadedAgainAndUsedOnTheServer()
        {
            Mail("frank.pst/Top of Personal Folders/Inbox/Clients", "Acme");
            var form = Start("frank.pst");
            form.Show();
            var mappingBox = Field<CheckBox>(form, "checkBoxMappingFolder");
            string[][] shown = null;
            // The asserts after setting Checked pump no events, so they rely on the mapping dialog
            // being modal. This 50 ms timer ticks inside the dialog's own message loop. It records
            // the grid, renames Clients to Customers and presses Save, which closes the dialog.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<FolderMappingReplace>().FirstOrDefault();
                if (dialog != null && dialog.Visible)
                {
                    var grid = Field<DataGridView>(dialog, "dataGridViewMapping");
                    shown = grid.Rows.Cast<DataGridViewRow>().Select(r => new[] { (string)r.Cells[0].Value, (string)r.Cells[1].Value }).ToArray();
                    grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "Clients").Cells[1].Value = "Customers";
                    Field<Button>(dialog, "buttonSave").PerformClick();
                }
            };
            timer.Start();

            mappingBox.Checked = true;
            // Every source folder, including Top of Personal Folders, starts mapped to its own
            // name.
            Assert.Equal(new[] { "Top of Personal Folders", "Inbox", "Clients" }.Select(n => new[] { n, n }), shown);
            // The mapping is saved as source=destination lines.
            Assert.Contains("Clients=Customers", File.ReadAllLines(Path.Combine(dir, "FolderMapping.ini")));

            Run(form);
            Assert.Equal(new[] { "INBOX", "INBOX/Customers" }, ServerFolders());
            Assert.Equal(new[] { "Acme" }, Subjects("INBOX/Customers"));

            // Unchecking and checking again reopens the dialog, and the timer records the grid
            // again. That shows whether Customers was loaded back from the saved file.
            mappingBox.Checked = false;
            mappingBox.Checked = true;
            timer.Stop();
            Assert.All(shown.Where(r => r[0] == "Clients"), r => Assert.Equal("Customers", r[1]));
            form.Close();
        }

        private static string Host => Environment.GetEnvironmentVariable("IMAP_HOST");
        private static string Port => Environment.GetEnvironmentVariable("IMAP_PORT");

        private ExportToIMAPSERVER Start(params string[] storages)
        {
            // Builds the same argument list Main would receive: host, port, user, password, then
            // the full storage paths.
            var form = Program.CreateExportWindow(new[] { Host, Port, User, Environment.GetEnvironmentVariable("IMAP_PASSWORD") }
                .Concat(storages.Select(s => Path.Combine(dir, s))).ToArray());
            // Fixed to English; otherwise the window takes the machine's UI language and the
            // status texts would not match.
            form._language = "en";
            return form;
        }

        private void Mail(string folder, string subject, string messageClass = null)
        {
            Directory.CreateDirectory(Path.Combine(dir, folder));
            // A minimal message: From, Subject, an optional X-Message-Class header, a blank line
            // and a body. The subject doubles as the file name, so subjects must be valid file
            // names and unique within a folder.
            File.WriteAllText(Path.Combine(dir, folder, subject + ".eml"), "From: a@example.com\r\nSubject: " + subject + "\r\n"
                + (messageClass == null ? "" : "X-Message-Class: " + messageClass + "\r\n") + "\r\nBody\r\n");
        }

        /// <summary>
        /// Presses Import Now and pumps events until the run reports that it has finished.
        /// </summary>
        private static void Run(ExportToIMAPSERVER form, string finished = Completed)
        {
            // DoEvents lets the window's work and updates run on this thread. A status that never
            // reaches the expected text fails the test after 60 seconds.
            Field<Button>(form, "buttonMigration").PerformClick();
            var status = Field<Label>(form, "toolStripStatusL1");
            var watch = Stopwatch.StartNew();
            while (status.Text != finished)
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(60), "the run did not finish: " + status.Text);
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private static T Field<T>(object owner, string name)
        {
            // Reads a private designer field by name; a renamed control makes GetField return null
            // and the call throw.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static MailKit.Net.Imap.ImapClient Connect()
        {
            var client = new MailKit.Net.Imap.ImapClient();
            // A plain connection without TLS, separate from the window's own client.
            client.Connect(Host, int.Parse(Port), MailKit.Security.SecureSocketOptions.None);
            client.Authenticate(User, Environment.GetEnvironmentVariable("IMAP_PASSWORD"));
            return client;
        }

        private static string[] ServerFolders()
        {
            using (var client = Connect())
            {
                // Sorted so tests can compare against fixed arrays.
                return client.GetFolders(client.PersonalNamespaces[0]).Select(f => f.FullName).OrderBy(n => n).ToArray();
            }
        }

        private static string[] Subjects(string folderName)
        {
            using (var client = Connect())
            {
                var folder = client.GetFolder(folderName);
                folder.Open(FolderAccess.ReadOnly);
                // Fetching from 0 to -1 returns every message in the folder; the subjects are
                // sorted for comparison.
                return folder.Fetch(0, -1, MessageSummaryItems.Envelope).Select(m => m.Envelope.Subject).OrderBy(s => s).ToArray();
            }
        }
    }
}
