using Aspose.Email.Storage.Pst;
using System.Windows.Forms;

namespace vsoftware_comman_api
{
    /// <summary>
    /// A folder of a storage and its node in the folder tree.
    /// </summary>
    public class clsFolderList
    {
        public FolderInfo folderInfo { get; set; }
        public TreeNode TreeNode { get; set; }
    }
}
