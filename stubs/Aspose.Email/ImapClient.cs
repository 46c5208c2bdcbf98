// Stand-in for the IMAP client of Aspose.Email, a paid library that the registry marks not to use.
// Only the members the program calls; the IMAP work is handed on to MailKit.
using System.Collections.Generic;
using MailKit;
using MailKit.Security;
using MimeKit;

namespace Aspose.Email.Clients.Imap
{
    public class ImapClient
    {
        private readonly MailKit.Net.Imap.ImapClient client = new MailKit.Net.Imap.ImapClient();

        /// <summary>
        /// Connects (993 is SSL, a plain port stays plain) and logs in.
        /// </summary>
        public ImapClient(string host, int port, string username, string password)
        {
            client.Connect(host, port, SecureSocketOptions.Auto);
            client.Authenticate(username, password);
        }

        public ImapFolderInfo CurrentFolder { get; private set; }

        public bool ExistFolder(string folderName)
        {
            try
            {
                client.GetFolder(folderName);
                return true;
            }
            catch (FolderNotFoundException)
            {
                return false;
            }
        }

        /// <summary>
        /// Creates the last level of folderName under its parent, or under the personal namespace
        /// for a top-level name.
        /// </summary>
        public void CreateFolder(string folderName)
        {
            FolderNamespace personal = client.PersonalNamespaces[0];
            int last = folderName.LastIndexOf(personal.DirectorySeparator);
            IMailFolder parent = last < 0 ? client.GetFolder(personal) : client.GetFolder(folderName.Substring(0, last));
            parent.Create(folderName.Substring(last + 1), true);
        }

        public ImapFolderInfo GetFolderInfo(string folderName)
        {
            return new ImapFolderInfo(client.GetFolder(folderName).FullName);
        }

        public void SelectFolder(string folderName)
        {
            IMailFolder folder = client.GetFolder(folderName);
            folder.Open(FolderAccess.ReadWrite);
            CurrentFolder = new ImapFolderInfo(folder.FullName);
        }

        public void SubscribeFolder(string folderName)
        {
            client.GetFolder(folderName).Subscribe();
        }

        public void AppendMessage(string folderName, string emlFilePath)
        {
            client.GetFolder(folderName).Append(MimeMessage.Load(emlFilePath));
        }
    }

    public class ImapFolderInfo
    {
        internal ImapFolderInfo(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public class ImapFolderInfoCollection : List<ImapFolderInfo>
    {
    }
}
