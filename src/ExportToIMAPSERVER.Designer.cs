namespace JalvaVia
{
    partial class ExportToIMAPSERVER
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportToIMAPSERVER));
            this.fastObjectListView1 = new BrightIdeasSoftware.FastObjectListView();
            this.olvColumn3 = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.olvColumn4 = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.olvColumn5 = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.panel4 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.objectListView1 = new BrightIdeasSoftware.FastObjectListView();
            this.FilePath = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.olvColumn2 = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.olvColumn1 = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.materialLabel2 = new System.Windows.Forms.Label();
            this.toolStripStatusL1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonMigration = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.checkBoxMappingFolder = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.fastObjectListView1)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectListView1)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // fastObjectListView1
            // 
            this.fastObjectListView1.AllColumns.Add(this.olvColumn3);
            this.fastObjectListView1.AllColumns.Add(this.olvColumn4);
            this.fastObjectListView1.AllColumns.Add(this.olvColumn5);
            this.fastObjectListView1.AllowColumnReorder = true;
            this.fastObjectListView1.AllowDrop = true;
            this.fastObjectListView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fastObjectListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn3,
            this.olvColumn4,
            this.olvColumn5});
            this.fastObjectListView1.Cursor = System.Windows.Forms.Cursors.Default;
            this.fastObjectListView1.FullRowSelect = true;
            this.fastObjectListView1.GridLines = true;
            this.fastObjectListView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.fastObjectListView1.HeaderWordWrap = true;
            this.fastObjectListView1.HideSelection = false;
            this.fastObjectListView1.IncludeColumnHeadersInCopy = true;
            this.fastObjectListView1.Location = new System.Drawing.Point(3, 234);
            this.fastObjectListView1.Name = "fastObjectListView1";
            this.fastObjectListView1.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.ModelDialog;
            this.fastObjectListView1.ShowGroups = false;
            this.fastObjectListView1.ShowImagesOnSubItems = true;
            this.fastObjectListView1.Size = new System.Drawing.Size(601, 177);
            this.fastObjectListView1.TabIndex = 7;
            this.fastObjectListView1.UseCompatibleStateImageBehavior = false;
            this.fastObjectListView1.UseExplorerTheme = true;
            this.fastObjectListView1.UseFiltering = true;
            this.fastObjectListView1.View = System.Windows.Forms.View.Details;
            this.fastObjectListView1.VirtualMode = true;
            // 
            // olvColumn3
            // 
            this.olvColumn3.AspectName = "folder_path";
            this.olvColumn3.CellPadding = null;
            this.olvColumn3.FillsFreeSpace = true;
            this.olvColumn3.Text = "Folder Path";
            this.olvColumn3.Width = 181;
            // 
            // olvColumn4
            // 
            this.olvColumn4.AspectName = "loaded_message_count";
            this.olvColumn4.CellPadding = null;
            this.olvColumn4.Text = "Folders Item";
            this.olvColumn4.Width = 120;
            // 
            // olvColumn5
            // 
            this.olvColumn5.AspectName = "saved_message_count";
            this.olvColumn5.CellPadding = null;
            this.olvColumn5.Text = "Saved Item";
            this.olvColumn5.Width = 120;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel4.Controls.Add(this.checkBoxMappingFolder);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Location = new System.Drawing.Point(3, 190);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(601, 38);
            this.panel4.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(115, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Migration Logs - Status";
            // 
            // objectListView1
            // 
            this.objectListView1.AllColumns.Add(this.FilePath);
            this.objectListView1.AllColumns.Add(this.olvColumn2);
            this.objectListView1.AllColumns.Add(this.olvColumn1);
            this.objectListView1.AllowColumnReorder = true;
            this.objectListView1.AllowDrop = true;
            this.objectListView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objectListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.FilePath,
            this.olvColumn2,
            this.olvColumn1});
            this.objectListView1.Cursor = System.Windows.Forms.Cursors.Default;
            this.objectListView1.FullRowSelect = true;
            this.objectListView1.GridLines = true;
            this.objectListView1.HeaderWordWrap = true;
            this.objectListView1.HideSelection = false;
            this.objectListView1.IncludeColumnHeadersInCopy = true;
            this.objectListView1.Location = new System.Drawing.Point(3, 38);
            this.objectListView1.Name = "objectListView1";
            this.objectListView1.RowHeight = 20;
            this.objectListView1.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.ModelDialog;
            this.objectListView1.ShowGroups = false;
            this.objectListView1.ShowImagesOnSubItems = true;
            this.objectListView1.Size = new System.Drawing.Size(601, 146);
            this.objectListView1.TabIndex = 4;
            this.objectListView1.UseCompatibleStateImageBehavior = false;
            this.objectListView1.UseSubItemCheckBoxes = true;
            this.objectListView1.View = System.Windows.Forms.View.Details;
            this.objectListView1.VirtualMode = true;
            // 
            // FilePath
            // 
            this.FilePath.AspectName = "FilePath";
            this.FilePath.CellPadding = null;
            this.FilePath.Text = "File Path";
            this.FilePath.Width = 207;
            // 
            // olvColumn2
            // 
            this.olvColumn2.AspectName = "GMailMailbox";
            this.olvColumn2.CellPadding = null;
            this.olvColumn2.Text = "User Mailbox";
            this.olvColumn2.Width = 148;
            // 
            // olvColumn1
            // 
            this.olvColumn1.AspectName = "Status";
            this.olvColumn1.CellPadding = null;
            this.olvColumn1.Text = "Status";
            this.olvColumn1.Width = 64;
            // 
            // materialLabel2
            // 
            this.materialLabel2.AutoSize = true;
            this.materialLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.materialLabel2.Location = new System.Drawing.Point(15, 9);
            this.materialLabel2.Name = "materialLabel2";
            this.materialLabel2.Size = new System.Drawing.Size(230, 17);
            this.materialLabel2.TabIndex = 76;
            this.materialLabel2.Text = "Gmail or IMAP Account - Migrations";
            // 
            // toolStripStatusL1
            // 
            this.toolStripStatusL1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.toolStripStatusL1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStripStatusL1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.toolStripStatusL1.ForeColor = System.Drawing.Color.Black;
            this.toolStripStatusL1.Location = new System.Drawing.Point(0, 474);
            this.toolStripStatusL1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.toolStripStatusL1.Name = "toolStripStatusL1";
            this.toolStripStatusL1.Size = new System.Drawing.Size(616, 35);
            this.toolStripStatusL1.TabIndex = 73;
            this.toolStripStatusL1.Text = "-------";
            this.toolStripStatusL1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar1.Location = new System.Drawing.Point(0, 509);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(2);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(616, 5);
            this.progressBar1.TabIndex = 72;
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.Gray;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.ForeColor = System.Drawing.Color.White;
            this.buttonCancel.Location = new System.Drawing.Point(276, 9);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(96, 32);
            this.buttonCancel.TabIndex = 68;
            this.buttonCancel.Text = "Exit";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonMigration
            // 
            this.buttonMigration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(140)))), ((int)(((byte)(186)))));
            this.buttonMigration.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMigration.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonMigration.ForeColor = System.Drawing.Color.White;
            this.buttonMigration.Location = new System.Drawing.Point(143, 10);
            this.buttonMigration.Name = "buttonMigration";
            this.buttonMigration.Size = new System.Drawing.Size(127, 32);
            this.buttonMigration.TabIndex = 67;
            this.buttonMigration.Text = "Import Now";
            this.buttonMigration.UseVisualStyleBackColor = false;
            this.buttonMigration.Click += new System.EventHandler(this.buttonMigration_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel3.Controls.Add(this.buttonMigration);
            this.panel3.Controls.Add(this.buttonCancel);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 424);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(616, 50);
            this.panel3.TabIndex = 2;
            // 
            // checkBoxMappingFolder
            // 
            this.checkBoxMappingFolder.AutoSize = true;
            this.checkBoxMappingFolder.BackColor = System.Drawing.Color.Aqua;
            this.checkBoxMappingFolder.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.checkBoxMappingFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxMappingFolder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxMappingFolder.Location = new System.Drawing.Point(437, 10);
            this.checkBoxMappingFolder.Name = "checkBoxMappingFolder";
            this.checkBoxMappingFolder.Size = new System.Drawing.Size(148, 17);
            this.checkBoxMappingFolder.TabIndex = 72;
            this.checkBoxMappingFolder.Text = "Replace && Mapping Folder";
            this.checkBoxMappingFolder.UseVisualStyleBackColor = false;
            this.checkBoxMappingFolder.CheckedChanged += new System.EventHandler(this.checkBoxMappingFolder_CheckedChanged);
            // 
            // ExportToIMAPSERVER
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(616, 514);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.fastObjectListView1);
            this.Controls.Add(this.materialLabel2);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.objectListView1);
            this.Controls.Add(this.toolStripStatusL1);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportToIMAPSERVER";
            this.Text = "Export To IMAP Server";
            this.Load += new System.EventHandler(this.ExportToIMAPSERVER_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fastObjectListView1)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectListView1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BrightIdeasSoftware.FastObjectListView fastObjectListView1;
        private BrightIdeasSoftware.OLVColumn olvColumn3;
        private BrightIdeasSoftware.OLVColumn olvColumn4;
        private BrightIdeasSoftware.OLVColumn olvColumn5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label1;
        private BrightIdeasSoftware.FastObjectListView objectListView1;
        private BrightIdeasSoftware.OLVColumn FilePath;
        private BrightIdeasSoftware.OLVColumn olvColumn2;
        private BrightIdeasSoftware.OLVColumn olvColumn1;
        private System.Windows.Forms.Label materialLabel2;
        private System.Windows.Forms.Label toolStripStatusL1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonMigration;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox checkBoxMappingFolder;
    }
}
