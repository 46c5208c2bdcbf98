using System.Collections.Generic;

namespace vsoftware_comman_api
{
    /// <summary>
    /// One storage to migrate: a row of the export window's file list.
    /// </summary>
    public class sourceFileList
    {
        public string FileName { get; set; }
        public string FilePath { get; set; }
        public string GMailMailbox { get; set; }
        public string Status { get; set; }
        public List<clsFolderList> FolderList { get; set; }
    }
}
