namespace vsoftware_comman_api
{
    partial class FolderMappingReplace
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
            this.dataGridViewMapping = new System.Windows.Forms.DataGridView();
            this.columnSource = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnDestination = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMapping)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewMapping
            // 
            this.dataGridViewMapping.AllowUserToAddRows = false;
            this.dataGridViewMapping.AllowUserToDeleteRows = false;
            this.dataGridViewMapping.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnSource,
            this.columnDestination});
            this.dataGridViewMapping.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewMapping.Name = "dataGridViewMapping";
            this.dataGridViewMapping.Size = new System.Drawing.Size(460, 300);
            this.dataGridViewMapping.TabIndex = 0;
            // 
            // columnSource
            // 
            this.columnSource.DataPropertyName = "source_folder";
            this.columnSource.HeaderText = "Source Folder";
            this.columnSource.Name = "columnSource";
            this.columnSource.ReadOnly = true;
            this.columnSource.Width = 200;
            // 
            // columnDestination
            // 
            this.columnDestination.DataPropertyName = "destination_folder";
            this.columnDestination.HeaderText = "Destination Folder";
            this.columnDestination.Name = "columnDestination";
            this.columnDestination.Width = 200;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(376, 322);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(96, 32);
            this.buttonSave.TabIndex = 1;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // FolderMappingReplace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 366);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.dataGridViewMapping);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FolderMappingReplace";
            this.Text = "Replace & Mapping Folder";
            this.Load += new System.EventHandler(this.FolderMappingReplace_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMapping)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridViewMapping;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnDestination;
        private System.Windows.Forms.Button buttonSave;
    }
}
