using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace vsoftware_comman_api
{
    /// <summary>
    /// The mapping dialog: lists each source folder with the destination name it gets on the
    /// server. The grid edits the entries of _mappingFolders themselves, so the caller reads the
    /// edited list back from _mappingFolders once the dialog is closed.
    /// </summary>
    public partial class FolderMappingReplace : Form
    {
        public List<MappingFolderReplace> _mappingFolders { get; set; }
        public string MappingPath { get; set; }

        public FolderMappingReplace()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each "source=destination" line of the saved file sets the destination of every entry
        /// with that source.
        /// </summary>
        private void FolderMappingReplace_Load(object sender, EventArgs e)
        {
            if (File.Exists(MappingPath))
            {
                foreach (string line in File.ReadAllLines(MappingPath))
                {
                    string[] parts = line.Split(new[] { '=' }, 2);
                    if (parts.Length == 2)
                    {
                        foreach (MappingFolderReplace mr in _mappingFolders.Where(m => m.source_folder == parts[0]))
                        {
                            mr.destination_folder = parts[1];
                        }
                    }
                }
            }
            dataGridViewMapping.AutoGenerateColumns = false;
            dataGridViewMapping.DataSource = _mappingFolders;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            dataGridViewMapping.EndEdit();
            File.WriteAllLines(MappingPath, _mappingFolders.Select(m => m.source_folder + "=" + m.destination_folder));
            this.Close();
        }
    }
}
