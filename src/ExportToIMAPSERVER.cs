/*
 * Uploads the messages of one or more Outlook storage files to an IMAP account through the
 * Aspose.Email clients. On load, the form sets its captions from _language, gives every source
 * file without a mailbox one whose local part matches its name (or defaultusername), and flattens
 * treeView into ListTreeNode. Import Now starts a BackgroundWorker that runs LoadData. LoadData
 * opens each file, walks its checked folders and rebuilds each folder path on the server. It saves
 * each mail-type message as a temporary EML file and appends that file, sending every UI update
 * back through Invoke. The caller must set sourceFileListData, MailBoxList, treeView,
 * imapclientservices and tempPath before the form loads, and the Exit/Cancel button shares the
 * cancel_process flag with the worker.
 */
using Aspose.Email.Clients.Imap;
using Aspose.Email.Storage.Pst;
using System;
using System.CodeDom;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using vsoftware_comman_api;



namespace JalvaVia
{
    public partial class ExportToIMAPSERVER : Form
    {
        /// <summary>
        /// Storage file being read by the current LoadData pass. It is opened in a using block for
        /// each source file, serves GetFolderById and ExtractMessage, and is disposed once that
        /// file's folders are done.
        /// </summary>
        private PersonalStorage personalStorage;
        private PersonalStorage pst;
        /// <summary>
        /// Server folder for the storage folder being uploaded, set by InitFolderPathID before that
        /// folder's messages are read. ImportToIMAPServer only tests it for null; the append itself
        /// targets the client's selected folder.
        /// </summary>
        private ImapFolderInfo CurrentFolder;
        private FolderInfo currentFolder;
        /// <summary>
        /// Set on load to the same title whatever the language.
        /// </summary>
        private string pd_title;
        /// <summary>
        /// Read only by InitFolderPathID, which searches it for a folder named exactly "Inbox" when
        /// no folder could be created; while it is null, no fallback folder is found.
        /// </summary>
        private ImapFolderInfoCollection folderInfoColl;
        /// <summary>
        /// Shared between threads: buttonCancel_Click sets it on the UI thread, and LoadData clears
        /// it at the start of a run and reads it before each folder and each message.
        /// </summary>
        private bool cancel_process;
        /// <summary>
        /// When this is "Demo", LoadData stops each folder after 30 counted items.
        /// </summary>
        public string SoftwareAs { get; set; }
        public Product pd { get; set; }
        public string SERVER { get; set; }
        public bool connecting_thread { get; set; }
        /// <summary>
        /// Holds the folder selection. Its nodes are flattened into ListTreeNode on load, and a
        /// folder is uploaded only if the node with the same FullPath is checked.
        /// </summary>
        public TreeView treeView { get; set; }
        /// <summary>
        /// Directory for the temporary .eml files that ImportMailItems writes and deletes.
        /// </summary>
        public string tempPath { get; set; }
        public string DestinationStoreName { get; set; }
        public string SourceOSTPath { get; set; }
        /// <summary>
        /// Overwritten by LoadData with the folder list of the file being processed.
        /// </summary>
        public List<clsFolderList> FolderList { get; set; }
        /// <summary>
        /// IMAP connection used for every folder check, folder creation, selection and append. It
        /// must be ready for those calls before an import starts.
        /// </summary>
        public ImapClient imapclientservices { get; set; }
        /// <summary>
        /// Mailbox given to any source file whose name matches no entry of MailBoxList.
        /// </summary>
        public string defaultusername { get; set; }
        public string usertype { get; set; }

        /// <summary>
        /// Candidate destination mailboxes, matched case-insensitively by the part before '@'.
        /// </summary>
        public List<string> MailBoxList { get; set; }
        /// <summary>
        /// Rows of the upper list and also the work list of LoadData, processed in list order. Each
        /// row's Status moves through Pending, In Progress, then Completed or Failed.
        /// </summary>
        public List<sourceFileList> sourceFileListData { get; set; }
        /// <summary>
        /// Compared with "de", "es", "fr", "it" and "ja"; any other value, null included, gives the
        /// English texts.
        /// </summary>
        public string _language { get; set; }

        /// <summary>
        /// Replaced with a new empty list at the start of each source file.
        /// </summary>
        private List<savingLogProgress> MessageLog;
        /// <summary>
        /// Log row of the folder now being uploaded. It is created on the UI thread, its
        /// saved_message_count is then raised by the worker, and the lower list is refreshed to
        /// show it.
        /// </summary>
        private savingLogProgress tempLog;



        string errormessage = "";
        string username = "";
        string password = "";
        string security_option = "";
        string imap_server_name = "";
        string imap_port = "993";
        string rootFolder = "Inbox";
        /// <summary>
        /// Every tree node below the root level of treeView, depth first. The root nodes themselves
        /// are not added, so CheckFolderForSave returns false for a path that equals a root node's
        /// FullPath.
        /// </summary>
        List<TreeNode> ListTreeNode = new List<TreeNode>();

        /// <summary>
        /// Path of the mapping .ini file, built when the mapping box is checked and passed to the
        /// mapping dialog.
        /// </summary>
        string MappingPath = "";
        /// <summary>
        /// Rename rules applied by getFolderPath while checkBoxMappingFolder is checked. Each check
        /// of the box appends entries to it, and the mapping dialog can then replace the list.
        /// </summary>
        List<MappingFolderReplace> _mappingFolders = new List<MappingFolderReplace>();
        public ExportToIMAPSERVER()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form is shown: it localises the texts, then fills in missing
        /// destination mailboxes, and only then fills the lists, so the rows already show the
        /// chosen mailbox.
        /// </summary>
        private void ExportToIMAPSERVER_Load(object sender, EventArgs e)
        {

            try
            {
                // Only captions change here. Texts that LoadData sets later, such as "Cancel" and
                // "Exit" on buttonCancel, stay in English in every language.
                if (_language == "de")
                {
                   
                    pd_title = "SYLANIX PST TO M365 Migration";
                    this.Text = "Exporteren naar IMAP-server";
                    materialLabel2.Text = "Gmail- of IMAP-account - migraties";
                    label1.Text = "Migratielogboeken - Status";
                    buttonMigration.Text  = "Nu importeren";
                    buttonCancel.Text = "Afsluiten";
                    
                }
                else if (_language == "es")
                {
                    
                    pd_title = "SYLANIX PST TO M365 Migration";
                    this.Text = "Exportar al servidor IMAP";
                    materialLabel2.Text = "Cuenta de Gmail o IMAP - Migraciones";
                    label1.Text = "Registros de migración - Estado";
                    buttonMigration.Text  = "Importar ahora";
                    buttonCancel.Text = "Salir";
                }
                else if (_language == "fr")
                {
                    
                    pd_title = "SYLANIX PST TO M365 Migration";
                    this.Text = "Exporter vers le serveur IMAP";
                    materialLabel2.Text = "Compte Gmail ou IMAP - Migrations";
                    label1.Text = "Journaux de migration - Statut";
                    buttonMigration.Text  = "Importer maintenant";
                    buttonCancel.Text = "Quitter";
                }
                else if (_language == "it")
                {
                   
                    pd_title = "SYLANIX PST TO M365 Migration";
                    this.Text = "Esporta nel server IMAP";
                    materialLabel2.Text = "Account Gmail o IMAP - Migrazioni";
                    label1.Text = "Registri migrazione - Stato";
                    buttonMigration.Text  = "Importa ora";
                    buttonCancel.Text = "Esci";
                }
                else if (_language == "ja")
                {
                   
                    pd_title = "SYLANIX PST TO M365 Migration";
                    this.Text = "IMAP サーバーにエクスポート";
                    materialLabel2.Text = "Gmail または IMAP アカウント - 移行";
                    label1.Text = "移行ログ - ステータス";
                    buttonMigration.Text  = "今すぐインポート";
                    buttonCancel.Text = "終了";
                }
                else
                {
                   
                    pd_title = "SYLANIX PST TO M365 Migration";
                    this.Text = "Export To IMAP Server";
                    materialLabel2.Text = "Gmail or IMAP Account - Migrations";
                    label1.Text = "Migration Logs - Status";
                    buttonMigration.Text = "Import Now";
                    buttonCancel.Text = "Exit";
                }
            }
            catch
            {
                 
            }

            try
            {
                // Only rows whose GMailMailbox is null or empty are touched. Those rows get Status
                // "Pending" and a mailbox, and rows that already name a mailbox keep both mailbox
                // and status.
                foreach (sourceFileList sfl in sourceFileListData)
                {
                    if (string.IsNullOrEmpty(sfl.GMailMailbox))
                    {
                        
                        try
                        {
                            sfl.Status = "Pending";
                            bool isExist = false;

                            string destMailAddress = sfl.FileName;
                            string[] emailadd = destMailAddress.Split('@');
                            if (emailadd.Count() > 1)
                            {
                                destMailAddress = emailadd[0];
                            }

                            // The first mailbox whose local part equals the file's local part,
                            // ignoring case, wins. A mailbox string without '@' leaves
                            // tempMailAddress empty, so it can match only an empty
                            // destMailAddress.
                            foreach (string m in MailBoxList)
                            {
                                try
                                {
                                    string tempMailAddress = "";
                                    string[] emailadd2 = m.Split('@');
                                    if (emailadd2.Count() > 1)
                                    {
                                        tempMailAddress = emailadd2[0];
                                    }

                                    if (destMailAddress.ToLower() == tempMailAddress.ToLower())
                                    {
                                        isExist = true;
                                        sfl.GMailMailbox = m;
                                        break;
                                    }
                                }
                                catch
                                {

                                }
                            }
                            // No matching mailbox, so defaultusername is used, even if it is null
                            // or empty.
                            if (!isExist)
                            {
                                sfl.GMailMailbox = defaultusername;
                            }

                        }
                        catch
                        { 
                        }
                    }
                }
            }
            catch
            {
            }

            
            // Adds the rows only now, after the mailbox step, so each row shows its final mailbox
            // and Pending status.
            objectListView1.AddObjects(sourceFileListData);

            // Must run before any import, because CheckFolderForSave searches only ListTreeNode.
            // Each load adds to the list without clearing it.
            foreach (TreeNode node in treeView.Nodes)
            {
                BuildTreeNodeList(ListTreeNode, node);
            }

        }
               

        /// <summary>
        /// Adds every descendant of Node to Nodes in depth-first preorder, but not Node itself. For
        /// example, a node A with children B (which has child C) and D adds B, C, D in that order.
        /// </summary>
        public void BuildTreeNodeList(List<TreeNode> Nodes, TreeNode Node)
        {
            foreach (TreeNode n in Node.Nodes)
            {
                Nodes.Add(n);
                BuildTreeNodeList(Nodes, n);
            }
        }

        /// <summary>
        /// Looks up the first node in ListTreeNode whose FullPath equals fullpath exactly
        /// (case-sensitive) and returns its Checked state. A path with no matching node returns
        /// false, so that folder is skipped.
        /// </summary>
        private bool CheckFolderForSave(string fullpath)
        {

            bool ret = false;
            foreach (TreeNode n in ListTreeNode)
            {
                if (n.FullPath == fullpath)
                {
                    if (n.Checked)
                    {
                        ret = true;
                        break;
                    }
                    else
                    {
                        ret = false;
                        break;
                    }
                }
            }
            return ret;
        }
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Ensures that every level of folderPath exists on the server, then returns the server's
        /// info for the deepest level. For "Inbox\Clients\2020" it checks, and creates if missing,
        /// "Inbox", "Inbox/Clients" and "Inbox/Clients/2020". A null or empty path returns null.
        /// </summary>
        private ImapFolderInfo CreateFolder(string folderPath, string FolderType)
        {
            try
            {
                ImapFolderInfo ff = null;
                string NewfolderPath = "";
                if (!string.IsNullOrEmpty(folderPath))
                {
                    
                    try
                    {

                        // Apostrophes are removed, both '\' and '/' count as separators, and empty
                        // pieces are dropped. The server path is always rebuilt with '/'.
                        string[] subfolders = folderPath.Replace("'", "").Split(new string[] { "\\", "/" }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string dir in subfolders)
                        {
                            // A failure on one level is swallowed and the loop goes on. The
                            // level's name has already been added to NewfolderPath, so later
                            // levels are still tried under it.
                            try
                            {
                                if (!string.IsNullOrEmpty(dir))
                                {
                                    NewfolderPath += dir;
                                    if (!imapclientservices.ExistFolder(NewfolderPath))
                                    {
                                        imapclientservices.CreateFolder(NewfolderPath);
                                    }
                                    NewfolderPath += "/";
                                }
                            }
                            catch
                            {

                            }
                        }
                    }
                    catch { }

                    // Removes the trailing '/' added after the last level. If no level was added,
                    // NewfolderPath is empty, Substring throws, and the outer catch returns null.
                    folderPath = NewfolderPath.Substring(0, NewfolderPath.Length - 1);
                    // After the loop the full path should already exist. The else branch creates
                    // it once more if an earlier step failed quietly.
                    if (imapclientservices.ExistFolder(folderPath))
                    {
                        ff = imapclientservices.GetFolderInfo(folderPath);
                    }
                    else
                    {
                        imapclientservices.CreateFolder(folderPath);
                        ff = imapclientservices.GetFolderInfo(folderPath);
                    }
                }

                return ff;
            }
            catch (Exception ex)
            {

                // Errors are written to the console only. The null result sends InitFolderPathID
                // to its Inbox fallback.
                Console.WriteLine(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the server folder for folderpath by way of CreateFolder. If that gives null or
        /// throws, it returns the first entry of folderInfoColl named exactly "Inbox", and if there
        /// is none it returns null. folderType is passed through unchanged.
        /// </summary>
        private ImapFolderInfo InitFolderPathID(string folderpath, string folderType)
        {
            ImapFolderInfo ff = null;
            
            
            try
            {
                ff = CreateFolder(folderpath, folderType);
                if (ff == null)
                {
                    if (folderInfoColl != null)
                    {
                        foreach (ImapFolderInfo folderInfo in folderInfoColl)
                        {
                            if (folderInfo.Name == "Inbox")
                            {
                                ff = folderInfo;
                                break;
                            }
                        }
                        
                    }
                }
             }
            catch (Exception)
            {
                if (folderInfoColl != null)
                {
                    foreach (ImapFolderInfo folderInfo in folderInfoColl)
                    {
                        if (folderInfo.Name == "Inbox")
                        {
                            ff = folderInfo;
                            break;
                        }
                    }
                    
                }
            }
            return ff;
        }

        /// <summary>
        /// Appends each piece of append to sourcePath with Path.Combine, splitting on '\' and '/'
        /// and dropping empty pieces. For example PathCombine("", "Inbox/Clients") gives
        /// "Inbox\Clients" on Windows, and a null or empty append returns sourcePath unchanged.
        /// </summary>
        private string PathCombine(string sourcePath,string append)
        {
            if (!string.IsNullOrEmpty(append))
            {
                string[] subfolders = append.Split(new string[] { "\\", "/" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string dir in subfolders)
                {
                    if (!string.IsNullOrEmpty(dir))
                    {
                        sourcePath = Path.Combine(sourcePath, dir);
                    }
                }
            }
            return sourcePath;
        }
        /// <summary>
        /// Turns a storage folder path into the relative path used on the server. Mappings run
        /// first, in list order, each replacing every level of the path whose whole name equals
        /// its source, so one mapping's output can feed the next. Only after that are the store
        /// root labels removed. Example: "\Top of Personal
        /// Folders\Inbox\Clients" becomes "\\Inbox\Clients" and then "Inbox\Clients".
        /// </summary>
        private string getFolderPath(string folderPath)
        {
            try
            {
                try
                {
                    // Mappings apply only while the box is checked. When it is unchecked, the list
                    // is ignored even if entries remain in it.
                    if (checkBoxMappingFolder.Checked == true && _mappingFolders != null && _mappingFolders.Count > 0)
                    {
                        foreach (MappingFolderReplace MR in _mappingFolders)
                        {
                            if (!string.IsNullOrEmpty(MR.source_folder))
                            {
                                // Compares whole level names, case-sensitively. With a rule "Sent
                                // Items" -> "Sent", "\Archive\Sent Items" becomes "\Archive\Sent",
                                // but "Sent Items Old" is left alone. A destination that contains
                                // '\' adds levels. An exception here drops only the remaining
                                // mappings; the path still goes on to the root-label step.
                                folderPath = string.Join("\\", folderPath.Split('\\').Select(f => f == MR.source_folder ? MR.destination_folder : f));
                            }
                        } 
                    }
                }
                catch
                {
                }

                // These are plain substring replacements, so a label is removed wherever it occurs
                // in the path, not only at the first level.
                folderPath = folderPath.Replace("Top of Personal Folders", "");
                folderPath = folderPath.Replace("Top of Information Store", "");
                // Splitting again drops the empty levels that the removals left behind. A path
                // that held only a root label ends up as "", and LoadData skips such a folder.
                string[] subfolders = folderPath.Split(new string[] { "\\" }, StringSplitOptions.RemoveEmptyEntries);
                string folderPathnew = "";
                foreach (string dir in subfolders)
                {
                    folderPathnew = PathCombine(folderPathnew, dir);
                }
                return folderPathnew;
            }
            catch
            {
            }
            // Reached only if an exception escapes the steps above. The path is returned as it
            // stood when the exception was thrown.
            return folderPath;
        }
        /// <summary>
        /// DoWork handler, so it runs on a worker thread. Controls are changed only through
        /// buttonMigration.Invoke when InvokeRequired is true. Source files are handled one after
        /// another, and within each file the folders run in FolderList order and the messages in
        /// the order GetContents returns them.
        /// </summary>
        private void LoadData(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            // Clears any earlier cancel, so a new run is not stopped at once.
            cancel_process = false;
            // With an empty list nothing happens, not even the final re-enabling of the controls
            // and status text.
            if (sourceFileListData.Count > 0)
            {
                try
                {

                    foreach(sourceFileList sofList in sourceFileListData)
                    {
                        // Per-file state is reset here. DestinationStoreName is the file name
                        // without its extension, shown as the mailbox of each log row.
                        MessageLog = new List<savingLogProgress>();
                        SourceOSTPath = sofList.FilePath;
                        FolderList = sofList.FolderList;
                        DestinationStoreName = Path.GetFileNameWithoutExtension(SourceOSTPath);

                        // Every processed row is set to In Progress before the work starts, so a
                        // Failed left from an earlier run is cleared. The row is redrawn only if
                        // FolderList is not null.
                        sofList.Status = "In Progress";

                        if (FolderList != null)
                        {

                            // Invoke waits until the delegate has run on the UI thread. The direct
                            // branch covers the case where no marshalling is needed.
                            if (buttonMigration.InvokeRequired)
                            {
                                buttonMigration.Invoke(new MethodInvoker(delegate ()
                                {

                                    objectListView1.RefreshObject(sofList);
                                    // The log list is cleared for each file, so it shows only the
                                    // folders of the current file. Setting the button text to
                                    // "Cancel" switches buttonCancel_Click into cancel mode.
                                    fastObjectListView1.ClearObjects();
                                    buttonCancel.Text = "Cancel";
                                    buttonMigration.Enabled = false;
                                    objectListView1.Enabled = false;
                                }));
                            }
                            else
                            {
                                objectListView1.RefreshObject(sofList);
                                fastObjectListView1.ClearObjects();
                                buttonCancel.Text = "Cancel";
                                buttonMigration.Enabled = false;
                                objectListView1.Enabled = false;
                            }
                            
                             
                            try
                            {
                                // Disposed at the end of this block, so each file is open only
                                // while its folders are uploaded. An exception while opening or
                                // walking it reaches the catch that marks the file Failed.
                                using (personalStorage = PersonalStorage.FromFile(SourceOSTPath))
                                {

                                    foreach (clsFolderList folder in FolderList)
                                    {
                                        // Cancelling stops this file's folders. The loop over
                                        // files has no such check, so each later file is still
                                        // marked In Progress, its storage is opened, its folder
                                        // loop stops at once, and the file ends as Completed.
                                        if (cancel_process)
                                        {
                                            break;
                                        }
                                        if (CheckFolderForSave(folder.TreeNode.FullPath))
                                        {
                                            // Looks the folder up again by EntryId in the storage
                                            // just opened, because the folderInfo held in the list
                                            // belongs to an earlier read of the file.
                                            FolderInfo fi = personalStorage.GetFolderById(folder.folderInfo.EntryId);

                                            string FolderPath = fi.RetrieveFullPath();
                                            FolderPath = getFolderPath(FolderPath);

                                            // Folders with no content and folders whose server
                                            // path is empty are skipped and get no log row.
                                            int counter = fi.ContentCount;

                                            if (!string.IsNullOrEmpty(FolderPath) && counter > 0)
                                            {
                                                // With a null CurrentFolder the message loop below
                                                // still runs, but ImportToIMAPServer throws for
                                                // every mail item, so none is counted.
                                                CurrentFolder = InitFolderPathID(FolderPath, fi.ContainerClass);
                                                // If the server folder was found, it is selected so
                                                // that ImportMailItems appends into it, and then
                                                // subscribed. Errors from either call are swallowed,
                                                // and in that case appends go to whatever folder the
                                                // client had selected before.
                                                if (CurrentFolder != null)
                                                {
                                                    try
                                                    {

                                                        imapclientservices.SelectFolder(CurrentFolder.Name);

                                                        imapclientservices.SubscribeFolder(imapclientservices.CurrentFolder.Name);
                                                    }
                                                    catch (Exception ex)
                                                    { 
                                                    }
                                                }

                                                try
                                                {
                                                    if (buttonMigration.InvokeRequired)
                                                    {
                                                        // The log row and progress settings are built on the
                                                        // UI thread. Maximum is counter + 1 so that setting
                                                        // Value to i stays in range while i is at most
                                                        // counter + 1.
                                                        buttonMigration.Invoke(new MethodInvoker(delegate ()
                                                        {
                                                            tempLog = new savingLogProgress();
                                                            tempLog.mailbox_name = DestinationStoreName;
                                                            tempLog.folder_path = FolderPath;
                                                            tempLog.loaded_message_count = counter;
                                                            tempLog.saved_message_count = 0;
                                                            if (_language == "de")
                                                            {
                                                                toolStripStatusL1.Text = "Een ogenblik geduld... map wordt geladen";
                                                            } else if (_language == "es")
                                                            {
                                                                toolStripStatusL1.Text = "Por favor espere... cargando carpeta";
                                                            } else if (_language == "fr")
                                                            {
                                                                toolStripStatusL1.Text = "Veuillez patienter... chargement du dossier";
                                                            } else if (_language == "it")
                                                            {
                                                                toolStripStatusL1.Text = "Attendere prego... caricamento cartella";
                                                            } else if (_language == "ja")
                                                            {
                                                                toolStripStatusL1.Text = "お待ちください...フォルダーを読み込み中";
                                                            }
                                                            else
                                                            {
                                                                toolStripStatusL1.Text = "Please wait... loading folder";
                                                            }
                                                            progressBar1.Maximum = counter + 1;

                                                            if (tempLog != null)
                                                            {
                                                                // Adds the row for this folder and scrolls to the
                                                                // last row, so the folder in progress stays visible.
                                                                fastObjectListView1.AddObject(tempLog);
                                                                fastObjectListView1.RefreshObject(tempLog);
                                                                fastObjectListView1.EnsureVisible(fastObjectListView1.GetItemCount() - 1);
                                                            }

                                                        }));
                                                    }
                                                    else
                                                    {
                                                        // Same steps as the Invoke branch, used when this
                                                        // code already runs on the UI thread.
                                                        tempLog = new savingLogProgress();
                                                        tempLog.mailbox_name = DestinationStoreName;
                                                        tempLog.folder_path = FolderPath;
                                                        tempLog.loaded_message_count = counter;
                                                        tempLog.saved_message_count = 0;
                                                        if (_language == "de")
                                                        {
                                                            toolStripStatusL1.Text = "Een ogenblik geduld... map wordt geladen";
                                                        } else if (_language == "es")
                                                        {
                                                            toolStripStatusL1.Text = "Por favor espere... cargando carpeta";
                                                        } else if (_language == "fr")
                                                        {
                                                            toolStripStatusL1.Text = "Veuillez patienter... chargement du dossier";
                                                        } else if (_language == "it")
                                                        {
                                                            toolStripStatusL1.Text = "Attendere prego... caricamento cartella";
                                                        } else if (_language == "ja")
                                                        {
                                                            toolStripStatusL1.Text = "お待ちください...フォルダーを読み込み中";
                                                        }
                                                        else
                                                        {
                                                            toolStripStatusL1.Text = "Please wait... loading folder";
                                                        }
                                                        progressBar1.Maximum = counter+1;

                                                        if (tempLog != null)
                                                        {
                                                            fastObjectListView1.AddObject(tempLog);
                                                            fastObjectListView1.RefreshObject(tempLog);
                                                            fastObjectListView1.EnsureVisible(fastObjectListView1.GetItemCount() - 1);
                                                        }
                                                    }

                                                    // If this call or any code up to the message loop
                                                    // throws, the catch at the end marks the file Failed
                                                    // and moves on to the next folder.
                                                    IEnumerable<MessageInfo> messageinfoList = fi.GetContents(true);
                                                    
                                                    if (buttonMigration.InvokeRequired)
                                                    {
                                                        buttonMigration.Invoke(new MethodInvoker(delegate ()
                                                        {
                                                            progressBar1.Maximum = counter + 1;
                                                        }));
                                                    }
                                                    else
                                                    {
                                                        progressBar1.Maximum = counter + 1;
                                                    }
                                                    if (counter > 0)
                                                    {
                                                        int i = 0;

                                                        foreach (MessageInfo messageInfo in messageinfoList)
                                                        {
                                                            if (cancel_process)
                                                            {
                                                                break;
                                                            }
                                                            if (!cancel_process)
                                                            {
                                                                // In Demo mode the check comes before each item.
                                                                // After 30 items have been counted (i = 30), the
                                                                // next pass breaks. Items whose extraction or upload
                                                                // threw did not raise i, so they do not count toward
                                                                // the 30.
                                                                if (SoftwareAs == "Demo")
                                                                {
                                                                    if(i > 29)
                                                                    {
                                                                        break;
                                                                    } 
                                                                }

                                                                
                                                                try
                                                                {
                                                                    // Reads the full message from the open storage. This
                                                                    // needs personalStorage to still be inside its using
                                                                    // block.
                                                                    Aspose.Email.Mapi.MapiMessage Message = personalStorage.ExtractMessage(messageInfo);

                                                                    // The test is a case-insensitive substring check on
                                                                    // the message class. "IPM.Contact",
                                                                    // "IPM.Appointment" and "IPM.TaskRequest" are
                                                                    // skipped, while "IPM.Note" and
                                                                    // "IPM.Schedule.Meeting.Request" are uploaded.
                                                                    if (!Message.MessageClass.ToLower().Contains("activity") && !Message.MessageClass.ToLower().Contains("contact") && !Message.MessageClass.ToLower().Contains("appointment") && !Message.MessageClass.ToLower().Contains("task") && !Message.MessageClass.ToLower().Contains("stickynote") && !Message.MessageClass.ToLower().Contains("distlist"))
                                                                    {
                                                                        ImportToIMAPServer(Message.MessageClass, Message);
                                                                    }


                                                                    // Display Status
                                                                    i++;

                                                                    // i counts every item that reached this point, both
                                                                    // uploaded items and filtered-out ones, so the saved
                                                                    // count can be higher than the number actually
                                                                    // appended. An item whose extraction or upload throws
                                                                    // is not counted, and its file is marked Failed.
                                                                    tempLog.saved_message_count = i;

                                                                    if (buttonMigration.InvokeRequired)
                                                                    {
                                                                        // Updates the progress bar and status line on the UI
                                                                        // thread. The status text and the log row are
                                                                        // refreshed only when the message has a subject.
                                                                        buttonMigration.Invoke(new MethodInvoker(delegate ()
                                                                        {
                                                                            progressBar1.Value = i;
                                                                            if (Message.Subject != null)
                                                                            {
                                                                                if (_language == "de")
                                                                                {
                                                                                    toolStripStatusL1.Text = "Bericht opslaan "+ i.ToString()+"/"+counter.ToString()+": ( " + Message.Subject + " )";
                                                                                } else if (_language == "es")
                                                                                {
                                                                                    toolStripStatusL1.Text = "Guardando mensaje "+ i.ToString()+"/"+counter.ToString()+": ( " + Message.Subject + " )";
                                                                                } else if (_language == "fr")
                                                                                {
                                                                                    toolStripStatusL1.Text = "Enregistrement du message "+ i.ToString()+"/"+counter.ToString()+": ( " + Message.Subject + " )";
                                                                                } else if (_language == "it")
                                                                                {
                                                                                    toolStripStatusL1.Text = "Messaggio di salvataggio "+ i.ToString()+"/"+counter.ToString()+": ( " + Message.Subject + " )";
                                                                                } else if (_language == "ja")
                                                                                {
                                                                                    toolStripStatusL1.Text = "メッセージを保存する " + i.ToString()+"/"+counter.ToString()+": ( " + Message.Subject + " )";
                                                                                }
                                                                                else
                                                                                {
                                                                                    toolStripStatusL1.Text = "Saving Message "+ i.ToString()+"/"+counter.ToString()+": ( " + Message.Subject + " )";
                                                                                }
                                                                                if (tempLog != null) {
                                                                                    fastObjectListView1.RefreshObject(tempLog);
                                                                                }
                                                                            }
                                                                        }));
                                                                    }
                                                                    else
                                                                    {
                                                                        // Same status text as above, used when this code
                                                                        // already runs on the UI thread.
                                                                        if (Message.Subject != null)
                                                                        {
                                                                            if (_language == "de")
                                                                            {
                                                                                toolStripStatusL1.Text = "Bericht opslaan " + i.ToString() + "/" + counter.ToString() + ": ( " + Message.Subject + " )";
                                                                            } else if (_language == "es")
                                                                            {
                                                                                toolStripStatusL1.Text = "Guardando mensaje " + i.ToString() + "/" + counter.ToString() + ": ( " + Message.Subject + " )";
                                                                            } else if (_language == "fr")
                                                                            {
                                                                                toolStripStatusL1.Text = "Enregistrement du message " + i.ToString() + "/" + counter.ToString() + ": ( " + Message.Subject + " )";
                                                                            } else if (_language == "it")
                                                                            {
                                                                                toolStripStatusL1.Text = "Messaggio di salvataggio " + i.ToString() + "/" + counter.ToString() + ": ( " + Message.Subject + " )";
                                                                            } else if (_language == "ja")
                                                                            {
                                                                                toolStripStatusL1.Text = "メッセージを保存する " + i.ToString() + "/" + counter.ToString() + ": ( " + Message.Subject + " )";
                                                                            }
                                                                            else
                                                                            {
                                                                                toolStripStatusL1.Text = "Saving Message " + i.ToString() + "/" + counter.ToString() + ": ( " + Message.Subject + " )";
                                                                            }
                                                                            if (tempLog != null)
                                                                            {
                                                                                fastObjectListView1.RefreshObject(tempLog);
                                                                            }

                                                                        }
                                                                    }
                                                                    
                                                                }
                                                                catch
                                                                {
                                                                    // One failed item marks the whole file Failed, but
                                                                    // the loop goes on with the next message of the
                                                                    // folder.
                                                                    sofList.Status = "Failed";
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                catch
                                                {
                                                    // A failure while setting up this folder marks the
                                                    // file Failed, and the loop goes on with the next
                                                    // folder.
                                                    sofList.Status = "Failed";
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                            catch
                            {
                                // Failing to open the file, or any error not caught further in,
                                // ends this file as Failed. The next file is still processed.
                                sofList.Status = "Failed";
                            }
                        }
                        // Set after every file that did not fail, including when FolderList is null
                        // and when the loop was cancelled.
                        if (sofList.Status != "Failed")
                        {
                            sofList.Status = "Completed";
                        }

                    }

                    // Update Status

                    if (buttonMigration.InvokeRequired)
                    {
                        // Runs once, after all files: it redraws every row, unlocks the controls,
                        // resets the progress bar and returns buttonCancel to Exit mode. The
                        // summary reports errors if any row is Failed.
                        buttonMigration.Invoke(new MethodInvoker(delegate ()
                        {
                            objectListView1.RefreshObjects(sourceFileListData);
                            buttonMigration.Enabled = true;
                            objectListView1.Enabled = true;
                            progressBar1.Value = 0;
                            buttonCancel.Text = "Exit";
                            if (sourceFileListData.Exists(s => s.Status == "Failed"))
                            {
                                if (_language == "de")
                                {
                                    toolStripStatusL1.Text = "Het opslagproces is met fouten beëindigd";
                                } else if (_language == "es")
                                {
                                    toolStripStatusL1.Text = "El proceso de guardado terminó con errores";
                                } else if (_language == "fr")
                                {
                                    toolStripStatusL1.Text = "Le processus d'enregistrement s'est terminé avec des erreurs";
                                } else if (_language == "it")
                                {
                                    toolStripStatusL1.Text = "Il processo di salvataggio è terminato con errori";
                                } else if (_language == "ja")
                                {
                                    toolStripStatusL1.Text = "保存処理はエラーで終了しました";
                                }
                                else
                                {
                                    toolStripStatusL1.Text = "Saving process has finished with errors";
                                }
                            }
                            else if (_language == "de")
                            {
                                toolStripStatusL1.Text = "Het opslagproces is met succes voltooid";
                            } else if (_language == "es")
                            {
                                toolStripStatusL1.Text = "El proceso de guardado se completó con éxito";
                            } else if (_language == "fr")
                            {
                                toolStripStatusL1.Text = "Le processus d'enregistrement s'est terminé avec succès";
                            } else if (_language == "it")
                            {
                                toolStripStatusL1.Text = "Il processo di salvataggio è stato completato con successo";
                            } else if (_language == "ja")
                            {
                                toolStripStatusL1.Text = "保存処理が正常に完了しました";
                            }
                            else
                            {
                                toolStripStatusL1.Text = "Saving process has been completed successfully";
                            }
                        }));
                    }
                    else
                    {
                        // Same final reset, used when this code already runs on the UI thread.
                        objectListView1.RefreshObjects(sourceFileListData);
                        buttonMigration.Enabled = true;
                        objectListView1.Enabled = true;
                        progressBar1.Value = 0;
                        buttonCancel.Text = "Exit";
                        if (sourceFileListData.Exists(s => s.Status == "Failed"))
                        {
                            if (_language == "de")
                            {
                                toolStripStatusL1.Text = "Het opslagproces is met fouten beëindigd";
                            } else if (_language == "es")
                            {
                                toolStripStatusL1.Text = "El proceso de guardado terminó con errores";
                            } else if (_language == "fr")
                            {
                                toolStripStatusL1.Text = "Le processus d'enregistrement s'est terminé avec des erreurs";
                            } else if (_language == "it")
                            {
                                toolStripStatusL1.Text = "Il processo di salvataggio è terminato con errori";
                            } else if (_language == "ja")
                            {
                                toolStripStatusL1.Text = "保存処理はエラーで終了しました";
                            }
                            else
                            {
                                toolStripStatusL1.Text = "Saving process has finished with errors";
                            }
                        }
                        else if (_language == "de")
                        {
                            toolStripStatusL1.Text = "Het opslagproces is met succes voltooid";
                        } else if (_language == "es")
                        {
                            toolStripStatusL1.Text = "El proceso de guardado se completó con éxito";
                        } else if (_language == "fr")
                        {
                            toolStripStatusL1.Text = "Le processus d'enregistrement s'est terminé avec succès";
                        } else if (_language == "it")
                        {
                            toolStripStatusL1.Text = "Il processo di salvataggio è stato completato con successo";
                        } else if (_language == "ja")
                        {
                            toolStripStatusL1.Text = "保存処理が正常に完了しました";
                        }
                        else
                        {
                            toolStripStatusL1.Text = "Saving process has been completed successfully";
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Every message that reaches this method is uploaded the same way, as EML, whatever its
        /// class. A failed upload throws, and so does a null CurrentFolder, so the caller does not
        /// count the message as saved.
        /// </summary>
        private void ImportToIMAPServer(string itemType, Aspose.Email.Mapi.MapiMessage message)
        {
            
            try
            {
                if (CurrentFolder != null)
                {
                    try
                    {

                      
                        if (itemType == "IPF.Note" || itemType == "IPM.Note")
                        {
                            ImportMailItems(message);
                        }
                        else
                        {
                            ImportMailItems(message);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw;
                     }
                }
                else
                {
                    throw new InvalidOperationException("No server folder to import into");
                }
            }
            catch
            {
                throw;
            }

        }


        /// <summary>
        /// Writes the message to a temporary .eml file under tempPath and appends that file to the
        /// client's current folder. The random name from GetFormNumber keeps uploads from reusing
        /// each other's file. The file is deleted whether or not the append succeeds, and a failure
        /// is thrown on to the caller.
        /// </summary>
        private void ImportMailItems(Aspose.Email.Mapi.MapiMessage message)
        {
            try
            {
                // The name looks like tempPath + "\temp" + up to eight uppercase hex digits +
                // ".eml". tempPath must be an existing, writable directory, or Save throws to the
                // caller.
                string tempFilePath = tempPath + "\\temp"+ GetFormNumber() +".eml";
                message.Save(tempFilePath, Aspose.Email.SaveOptions.DefaultEml);

                try
                {
                    // The target is the folder the client has selected, set in LoadData by
                    // SelectFolder, and not the CurrentFolder field.
                    imapclientservices.AppendMessage(imapclientservices.CurrentFolder.Name, tempFilePath);  //Append the message(string filepath)
                    System.IO.File.Delete(tempFilePath);
                }
                catch (Exception ex)
                {
                    System.IO.File.Delete(tempFilePath);
                    throw;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Turns a new GUID into a short name part by XOR-ing its four 32-bit words and printing
        /// the result as uppercase hex without leading zeros, so the value is 1 to 8 characters
        /// long.
        /// </summary>
        public string GetFormNumber()
        {
            byte[] buffer = Guid.NewGuid().ToByteArray();
            UInt32 FormNumber =
                BitConverter.ToUInt32(buffer, 0) ^
                BitConverter.ToUInt32(buffer, 4) ^
                BitConverter.ToUInt32(buffer, 8) ^
                BitConverter.ToUInt32(buffer, 12);
            return FormNumber.ToString("X");
        }

        /// <summary>
        /// Sets the waiting text and starts a new BackgroundWorker with LoadData. No
        /// RunWorkerCompleted handler is attached, so the end-of-run UI reset happens at the end of
        /// LoadData itself.
        /// </summary>
        private void buttonMigration_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    if (_language == "de")
                    {
                        toolStripStatusL1.Text = "Een ogenblik geduld... Bezig met opslaan";
                    } else if (_language == "es")
                    {
                        toolStripStatusL1.Text = "Por favor, espere... Proceso de guardado en curso";
                    } else if (_language == "fr")
                    {
                        toolStripStatusL1.Text = "Veuillez patienter... Processus d'enregistrement en cours";
                    } else if (_language == "it")
                    {
                        toolStripStatusL1.Text = "Attendere... Processo di salvataggio in corso";
                    } else if (_language == "ja")
                    {
                        toolStripStatusL1.Text = "お待ちください...保存プロセスが進行中です";
                    }
                    else
                    {
                        toolStripStatusL1.Text = "Please wait... Saving process in progress";
                    }
                }
                catch
                {
                }
                BackgroundWorker bw = new BackgroundWorker();

                bw.DoWork += new DoWorkEventHandler(LoadData);

                bw.RunWorkerAsync();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// The button's role depends on its text. While LoadData has it set to "Cancel", a click
        /// only raises the flag, and the worker stops at its next check, before the next folder or
        /// message, after the current message is finished. Any other text closes the form.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            if (buttonCancel.Text == "Cancel")
            {
                cancel_process = true; 
            }
            else
            {
                this.Close();
            }
        }

        private void checkBoxRootUpload_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// When the box becomes checked, it adds an identity rule (source and destination both
        /// equal to the DisplayName) for every folder of every source file. It then shows the
        /// mapping dialog with that list and takes back the dialog's list. Identity rules leave
        /// paths unchanged, and checking the box again adds another set of rules. Unchecking runs
        /// nothing here.
        /// </summary>
        private void checkBoxMappingFolder_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxMappingFolder.Checked)
            {
                if (_mappingFolders == null)
                {
                    _mappingFolders = new List<MappingFolderReplace>();
                }
                // Builds "<LocalAppData>\FolderMapping.ini" from the expanded %LOCALAPPDATA%
                // variable.
                MappingPath = PathCombine(Environment.ExpandEnvironmentVariables("%LOCALAPPDATA%"), "FolderMapping.ini");
                if(_mappingFolders == null)
                {
                    _mappingFolders = new List<MappingFolderReplace>();
                }

                try
                {
                    if (sourceFileListData != null)
                    {
                        foreach (sourceFileList sfl in sourceFileListData)
                        {
                            if (sfl.FolderList != null)
                            {
                                foreach (clsFolderList folder in sfl.FolderList)
                                {
                                    if (folder.folderInfo != null)
                                    {
                                        if (folder.folderInfo.DisplayName != null)
                                        {
                                            MappingFolderReplace mr = new MappingFolderReplace();
                                            mr.source_folder = folder.folderInfo.DisplayName;
                                            mr.destination_folder = folder.folderInfo.DisplayName;
                                            _mappingFolders.Add(mr);
                                        }
                                    }
                                    
                                }
                            }
                        }
                    }
                }
                catch
                {
                }

                    FolderMappingReplace folderMappingReplace = new FolderMappingReplace();
                    folderMappingReplace._mappingFolders = _mappingFolders;
                    folderMappingReplace.MappingPath = MappingPath;
                    folderMappingReplace.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                // Copies the dialog's list back when the dialog closes, before ShowDialog returns,
                // so getFolderPath uses whatever the user kept.
                folderMappingReplace.FormClosed += (object _, FormClosedEventArgs arg) => 
                {
                    try
                    {
                        _mappingFolders = folderMappingReplace._mappingFolders;
                    }
                    catch
                    {

                    }

                };
                    folderMappingReplace.ShowDialog();
                    // ShowDialog does not dispose a modal form, so it is disposed here after its
                    // list has been read.
                    folderMappingReplace.Dispose();

            }
        }
    }
}
