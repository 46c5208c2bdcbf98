/*
 * Starts a Windows Forms export window from the command line: it checks the arguments, logs in to
 * the IMAP server, reads the folder tree of each storage path, and hands the client, tree and file
 * list to ExportToIMAPSERVER, which Application.Run then shows. Any exception while the window is
 * being built is printed as its message, and the program ends without showing a window. Folders
 * are walked depth-first, so each storage's FolderList follows the same order as its tree nodes.
 */
using Aspose.Email.Clients.Imap;
using Aspose.Email.Storage.Pst;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using vsoftware_comman_api;

namespace JalvaVia
{
    static class Program
    {
        /// <summary>
        /// JalvaVia.exe HOST PORT USER PASSWORD STORAGE [STORAGE...]
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Host, port, user, password and at least one storage make five arguments. With fewer,
            // only the usage line is printed and no window or connection is made.
            if (args.Length < 5)
            {
                Console.WriteLine("Usage: JalvaVia.exe HOST PORT USER PASSWORD STORAGE [STORAGE...]");
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ExportToIMAPSERVER exportToIMAPSERVER;
            try
            {
                // Login, port parsing and storage reading all happen inside this call, so any of
                // them failing lands in the catch below.
                exportToIMAPSERVER = CreateExportWindow(args);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return;
            }
            Application.Run(exportToIMAPSERVER);
        }

        /// <summary>
        /// Logs in, reads the folders of each storage into the tree and the file list, and builds
        /// the export window over them. There is no licence key, so the window runs as "Demo".
        /// </summary>
        internal static ExportToIMAPSERVER CreateExportWindow(string[] args)
        {
            string username = args[2];
            // args[1] must be a plain integer; anything else makes int.Parse throw a
            // FormatException, which Main reports.
            ImapClient imapClient = new ImapClient(args[0], int.Parse(args[1]), username, args[3]);
            TreeView treeView = new TreeView();
            List<sourceFileList> sourceFiles = new List<sourceFileList>();
            // Every argument from index 4 on is one storage. Each becomes a top-level tree node
            // named with its file name, extension kept, and a sourceFileList whose FileName drops
            // the extension; for example "carol.pst" gives the node "carol.pst" and the FileName
            // "carol".
            for (int s = 4; s < args.Length; s++)
            {
                sourceFileList sfl = new sourceFileList();
                sfl.FileName = Path.GetFileNameWithoutExtension(args[s]);
                sfl.FilePath = args[s];
                sfl.FolderList = new List<clsFolderList>();
                TreeNode storageNode = treeView.Nodes.Add(Path.GetFileName(args[s]));
                using (PersonalStorage pst = PersonalStorage.FromFile(args[s]))
                {
                    // The root folder itself gets no node or list entry; only its sub-folders and
                    // everything below them do.
                    AddFolders(pst.RootFolder, storageNode, sfl.FolderList);
                }
                sourceFiles.Add(sfl);
            }

            ExportToIMAPSERVER exportToIMAPSERVER = new ExportToIMAPSERVER();
            exportToIMAPSERVER.imapclientservices = imapClient;
            exportToIMAPSERVER.treeView = treeView;
            exportToIMAPSERVER.sourceFileListData = sourceFiles;
            // The login user is the only mailbox offered to the window.
            exportToIMAPSERVER.MailBoxList = new List<string> { username };
            exportToIMAPSERVER.defaultusername = username;
            exportToIMAPSERVER.SoftwareAs = "Demo";
            exportToIMAPSERVER._language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            exportToIMAPSERVER.tempPath = Path.GetTempPath();
            return exportToIMAPSERVER;
        }

        /// <summary>
        /// Adds a checked node and a clsFolderList for every folder below parent, nested as in the
        /// storage.
        /// </summary>
        private static void AddFolders(FolderInfo parent, TreeNode parentNode, List<clsFolderList> folderList)
        {
            // Each folder is added before its children, so a storage with Inbox, Inbox/Clients and
            // Sent Items yields the list Inbox, Clients, Sent Items. Every node starts checked, so
            // all folders are selected until one is unchecked.
            foreach (FolderInfo folder in parent.GetSubFolders())
            {
                TreeNode node = parentNode.Nodes.Add(folder.DisplayName);
                node.Checked = true;
                clsFolderList cfl = new clsFolderList();
                cfl.folderInfo = folder;
                cfl.TreeNode = node;
                folderList.Add(cfl);
                AddFolders(folder, node, folderList);
            }
        }
    }
}
