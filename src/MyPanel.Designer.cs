namespace Tool
{
    partial class MyPanel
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyPanel));
            this.label1 = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editPanelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.movePanelUPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.movePanelDOWNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.deletePanelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox_BrokenLink = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.toolStripMenuItem_SendTo = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_BrokenLink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Bahnschrift SemiBold", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(4, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "PanelName";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openFolderToolStripMenuItem,
            this.editPanelToolStripMenuItem,
            this.movePanelUPToolStripMenuItem,
            this.movePanelDOWNToolStripMenuItem,
            this.toolStripMenuItem_SendTo,
            this.toolStripSeparator1,
            this.deletePanelToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(181, 164);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // openFolderToolStripMenuItem
            // 
            this.openFolderToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openFolderToolStripMenuItem.Image")));
            this.openFolderToolStripMenuItem.Name = "openFolderToolStripMenuItem";
            this.openFolderToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.openFolderToolStripMenuItem.Text = "Open Folder";
            this.openFolderToolStripMenuItem.Click += new System.EventHandler(this.openFolderToolStripMenuItem_Click);
            // 
            // editPanelToolStripMenuItem
            // 
            this.editPanelToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("editPanelToolStripMenuItem.Image")));
            this.editPanelToolStripMenuItem.Name = "editPanelToolStripMenuItem";
            this.editPanelToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.editPanelToolStripMenuItem.Text = "Edit Panel";
            this.editPanelToolStripMenuItem.Click += new System.EventHandler(this.editPanelToolStripMenuItem_Click);
            // 
            // movePanelUPToolStripMenuItem
            // 
            this.movePanelUPToolStripMenuItem.Image = global::Tool.Properties.Resources.icons8_up_26;
            this.movePanelUPToolStripMenuItem.Name = "movePanelUPToolStripMenuItem";
            this.movePanelUPToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.movePanelUPToolStripMenuItem.Text = "Move Panel UP";
            this.movePanelUPToolStripMenuItem.Click += new System.EventHandler(this.movePanelUPToolStripMenuItem_Click);
            // 
            // movePanelDOWNToolStripMenuItem
            // 
            this.movePanelDOWNToolStripMenuItem.Image = global::Tool.Properties.Resources.icons8_down_26;
            this.movePanelDOWNToolStripMenuItem.Name = "movePanelDOWNToolStripMenuItem";
            this.movePanelDOWNToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.movePanelDOWNToolStripMenuItem.Text = "Move Panel DOWN";
            this.movePanelDOWNToolStripMenuItem.Click += new System.EventHandler(this.movePanelDOWNToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // deletePanelToolStripMenuItem
            // 
            this.deletePanelToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("deletePanelToolStripMenuItem.Image")));
            this.deletePanelToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.deletePanelToolStripMenuItem.Name = "deletePanelToolStripMenuItem";
            this.deletePanelToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.deletePanelToolStripMenuItem.Text = "Delete Panel";
            this.deletePanelToolStripMenuItem.Click += new System.EventHandler(this.deletePanelToolStripMenuItem_Click);
            // 
            // pictureBox_BrokenLink
            // 
            this.pictureBox_BrokenLink.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_BrokenLink.Image = global::Tool.Properties.Resources.clipart26515171;
            this.pictureBox_BrokenLink.Location = new System.Drawing.Point(60, 2);
            this.pictureBox_BrokenLink.Name = "pictureBox_BrokenLink";
            this.pictureBox_BrokenLink.Size = new System.Drawing.Size(31, 22);
            this.pictureBox_BrokenLink.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_BrokenLink.TabIndex = 2;
            this.pictureBox_BrokenLink.TabStop = false;
            this.pictureBox_BrokenLink.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(3, 20);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(86, 75);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.DoubleClick += new System.EventHandler(this.pictureBox1_DoubleClick);
            // 
            // toolStripMenuItem_SendTo
            // 
            this.toolStripMenuItem_SendTo.Image = global::Tool.Properties.Resources.icons8_move_on_axis_64;
            this.toolStripMenuItem_SendTo.Name = "toolStripMenuItem_SendTo";
            this.toolStripMenuItem_SendTo.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem_SendTo.Text = "Send To...";
            // 
            // MyPanel
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.pictureBox_BrokenLink);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Name = "MyPanel";
            this.Size = new System.Drawing.Size(92, 100);
            this.Load += new System.EventHandler(this.MyPanel_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MyPanel_DragDrop);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.MyPanel_DragOver);
            this.DoubleClick += new System.EventHandler(this.openFolderToolStripMenuItem_Click);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_BrokenLink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem openFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deletePanelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editPanelToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStripMenuItem movePanelUPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem movePanelDOWNToolStripMenuItem;
        private System.Windows.Forms.PictureBox pictureBox_BrokenLink;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SendTo;
    }
}
