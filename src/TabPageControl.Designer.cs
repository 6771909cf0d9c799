namespace Tool
{
    partial class TabPageControl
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
            this.FlowControl = new System.Windows.Forms.FlowLayoutPanel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addPanelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // FlowControl
            // 
            this.FlowControl.AutoScroll = true;
            this.FlowControl.ContextMenuStrip = this.contextMenuStrip1;
            this.FlowControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlowControl.Location = new System.Drawing.Point(0, 0);
            this.FlowControl.Name = "FlowControl";
            this.FlowControl.Size = new System.Drawing.Size(400, 300);
            this.FlowControl.TabIndex = 0;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addPanelToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(181, 26);
            // 
            // addPanelToolStripMenuItem
            // 
            this.addPanelToolStripMenuItem.Name = "addPanelToolStripMenuItem";
            this.addPanelToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.addPanelToolStripMenuItem.Text = "Add Panel";
            this.addPanelToolStripMenuItem.Click += new System.EventHandler(this.addPanelToolStripMenuItem_Click);
            // 
            // TabPageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FlowControl);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Name = "TabPageControl";
            this.Size = new System.Drawing.Size(400, 300);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.FlowLayoutPanel FlowControl;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem addPanelToolStripMenuItem;
    }
}
