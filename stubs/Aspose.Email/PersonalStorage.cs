// Stand-in for the PST reader of Aspose.Email, a paid library; no served package reads PST files.
// It reads a storage laid out as a folder (named like john@example.com.pst): that folder is the
// root folder, each sub-folder is a folder and each .eml file directly in a folder is one item.
// Entry ids are paths relative to the storage folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Aspose.Email.Mapi;
using MimeKit;

namespace Aspose.Email.Storage.Pst
{
    public class PersonalStorage : IDisposable
    {
        private readonly string storagePath;

        private PersonalStorage(string path)
        {
            storagePath = path;
            RootFolder = new FolderInfo(path, "");
        }

        public FolderInfo RootFolder { get; }

        public static PersonalStorage FromFile(string path)
        {
            return new PersonalStorage(path);
        }

        public FolderInfo GetFolderById(string entryId)
        {
            return new FolderInfo(storagePath, entryId);
        }

        public MapiMessage ExtractMessage(MessageInfo messageInfo)
        {
            return new MapiMessage(MimeMessage.Load(Path.Combine(storagePath, messageInfo.EntryId)));
        }

        public void Dispose()
        {
        }
    }

    public class FolderInfo
    {
        private readonly string storagePath;

        internal FolderInfo(string storagePath, string entryId)
        {
            this.storagePath = storagePath;
            EntryId = entryId;
        }

        public string EntryId { get; }

        public string DisplayName
        {
            get { return Path.GetFileName(EntryId); }
        }

        public string ContainerClass
        {
            get { return "IPF.Note"; }
        }

        public int ContentCount
        {
            get { return Directory.GetFiles(Path.Combine(storagePath, EntryId), "*.eml").Length; }
        }

        public List<MessageInfo> GetContents(bool includeAll)
        {
            return Directory.GetFiles(Path.Combine(storagePath, EntryId), "*.eml").OrderBy(f => f, StringComparer.Ordinal)
                .Select(f => new MessageInfo(Path.Combine(EntryId, Path.GetFileName(f)))).ToList();
        }

        public List<FolderInfo> GetSubFolders()
        {
            return Directory.GetDirectories(Path.Combine(storagePath, EntryId)).OrderBy(d => d, StringComparer.Ordinal)
                .Select(d => new FolderInfo(storagePath, Path.Combine(EntryId, Path.GetFileName(d)))).ToList();
        }

        /// <summary>
        /// "\" and the names below the root joined by "\", e.g. "\Top of Personal Folders\Inbox".
        /// </summary>
        public string RetrieveFullPath()
        {
            return "\\" + EntryId.Replace(Path.DirectorySeparatorChar, '\\');
        }
    }

    public class MessageInfo
    {
        internal MessageInfo(string entryId)
        {
            EntryId = entryId;
        }

        internal string EntryId { get; }
    }
}
