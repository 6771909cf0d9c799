/*
 * A tile control that takes files dragged from the shell and moves each one into SaveLocation, or
 * sends it to the recycle bin when SaveLocation is the empty string. A failure on one file is
 * shown in a message box and the rest are still processed. Load and the edit dialog both decide
 * whether the broken-link picture shows, and while it shows, drops are refused. Opening the
 * context menu records ChildIndex and MaxIndex from the parent's controls, which the move items
 * then step from, and rebuilds the Send To submenu from the other tabs of Form1.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;

namespace Tool
{
    /// <summary>
    /// A tile that moves dropped files into SaveLocation, or sends them to the recycle bin when
    /// SaveLocation is empty.
    /// </summary>
    public partial class MyPanel : UserControl
    {
        /// <summary>
        /// Refreshed only when the context menu opens; for example, if Opening reads index 2, Move
        /// Up passes 1 to SetChildIndex and leaves ChildIndex at 1.
        /// </summary>
        public int ChildIndex { get; internal set; }
        public int MaxIndex { get; private set; }
        public string PanelName = "PanelName;";
        public Color PanelColor = SystemColors.Control;
        public string SaveLocation = "";
        public string ImageName = "";
        /// <summary>
        /// Cleared when the panel is deleted; the control is hidden but stays in its parent's
        /// collection.
        /// </summary>
        public bool fVisible = true;

        public MyPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fields are assigned before InitializeComponent, but they reach the label, colour and
        /// picture only in MyPanel_Load.
        /// </summary>
        public MyPanel(string _name, string _deflocation, Color _color,string _imageName)
        {
            PanelName = _name;
            PanelColor = _color;
            SaveLocation = _deflocation;
            ImageName = _imageName;
            InitializeComponent();
        }

        public MyPanel(string _name, string _deflocation)
        {
            PanelName = _name;
            SaveLocation = _deflocation;
            InitializeComponent();
        }


        private void MyPanel_Load(object sender, EventArgs e)
        {
            label1.Text = PanelName;
            this.BackColor = PanelColor;
            // A missing image file is skipped silently and the picture stays empty.
            if (!string.IsNullOrEmpty(ImageName))
                if (System.IO.File.Exists(ImageName))
                    pictureBox1.Image = Image.FromFile(ImageName);
            // The marker shows only when SaveLocation is non-empty and names no existing
            // directory; an empty location means recycle-bin mode, not a broken link.
            if (Directory.Exists(SaveLocation))
                pictureBox_BrokenLink.Visible = false;
            else if (String.IsNullOrEmpty(SaveLocation))
                pictureBox_BrokenLink.Visible = false;
            else
                pictureBox_BrokenLink.Visible = true;
        }

        private void MyPanel_DragDrop(object sender, DragEventArgs e)
        {
            // Matches DragOver, which offers no effect while the marker shows.
            if(pictureBox_BrokenLink.Visible)
            return;

            string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (files != null && files.Any())
            {
                if (SaveLocation == "")
                {
                    DeleteFiles(files);
                }
                else
                {
                    MoveFiles(files);
                }

            }
        }

        private void DeleteFiles(string[] files)
        {

            foreach (string s in files)
            {
                try
                {
                    // Errors on a single file are caught so the remaining files are still
                    // recycled.
                    FileSystem.DeleteFile(s, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
                }
                catch(Exception ex)
                {
                    MessageBox.Show("Couldn't delete the file:\n" + s + "\nReason:\n" + ex.ToString());
                }
            }
        }

        private void MoveFiles(string[] files)
        {
           
            foreach(string s in files)
            {
                string _filename = Path.GetFileName(s);

                try
                {
                    // The target keeps the source file name, so C:\a\b.txt dropped on a tile
                    // saving to D:\Save goes to D:\Save\b.txt; an existing file with that name
                    // makes File.Move throw, which ends in the message box.
                    File.Move(s, Path.Combine(SaveLocation,_filename));
                }
                catch(Exception ex)
                {
                    MessageBox.Show("Couldn't move the file:\n" + s + "\nReason:\n" + ex.ToString());
                }   
            }
        }

        private void MyPanel_DragOver(object sender, DragEventArgs e)
        {

            if (pictureBox_BrokenLink.Visible)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            // Copy is advertised to the drag source even though the drop moves or recycles the
            // files.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void openFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An empty location opens the Recycle Bin through its shell folder instead of a
            // directory.
            if (!string.IsNullOrEmpty(SaveLocation))
                System.Diagnostics.Process.Start(SaveLocation);
            else
                System.Diagnostics.Process.Start("explorer.exe", "shell:RecycleBinFolder");
        }

        private void deletePanelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The image is disposed before File.Delete so the file held open by Image.FromFile can
            // be removed.
            fVisible = false;
            this.Visible = fVisible;
            PanelName = "";
            
            if (this.pictureBox1.Image != null)
                this.pictureBox1.Image.Dispose();
            if (!string.IsNullOrEmpty(ImageName))
                File.Delete(ImageName);
        }
        

        private void editPanelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog is seeded with BackColor rather than PanelColor.
            AddPanelDialog dialog = new AddPanelDialog(PanelName, SaveLocation, BackColor,ImageName);


            if(dialog.ShowDialog() == DialogResult.OK)
            {
                PanelName = dialog._label;
                label1.Text = PanelName;

                SaveLocation = dialog._location;
                BackColor = dialog._color;
                PanelColor = dialog._color;

                // An empty image name from the dialog keeps the current ImageName, so the old
                // picture is reloaded.
                if (!String.IsNullOrEmpty(dialog._imageName))
                    ImageName = dialog._imageName;
                if (File.Exists(ImageName))
                {
                    // The previous picture is disposed, so that its file is no longer locked.
                    Image previous = pictureBox1.Image;
                    pictureBox1.Image = Image.FromFile(ImageName);
                    previous?.Dispose();
                }
            }

            // Recomputed even when the dialog is cancelled.
            if (!Directory.Exists(SaveLocation) && SaveLocation!="")
                pictureBox_BrokenLink.Visible = true;
            else
                pictureBox_BrokenLink.Visible = false;

        }

        private void movePanelUPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The pre-decrement both updates ChildIndex and supplies the new position; Opening
            // disables this item at index 0.
            Parent.Controls.SetChildIndex(this, --ChildIndex);
        }

        

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // With four tiles and this one last, ChildIndex is 3 and MaxIndex 4, so Up is enabled
            // and Down disabled.
            ChildIndex = this.Parent.Controls.GetChildIndex(this);
            MaxIndex = this.Parent.Controls.Count;
            if (ChildIndex == 0)
                movePanelUPToolStripMenuItem.Enabled = false;
            else
                movePanelUPToolStripMenuItem.Enabled = true;
            if (ChildIndex == (MaxIndex - 1))
                movePanelDOWNToolStripMenuItem.Enabled = false;
            else
                movePanelDOWNToolStripMenuItem.Enabled = true;

            Form1 _form = this.ParentForm as Form1;

            // Cleared on every opening so tab entries do not pile up.
            toolStripMenuItem_SendTo.DropDownItems.Clear();
            foreach(TabPage page in _form.tabControl1.TabPages)
            {
                // Tabs are compared by text, so any tab whose text equals the selected tab's text
                // is left out as well.
                if (_form.tabControl1.SelectedTab.Text != page.Text)
                    toolStripMenuItem_SendTo.DropDownItems.Add(page.Text,null, toolStripMenuTabSubItems_Click);
            }
        }

        private void movePanelDOWNToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Parent.Controls.SetChildIndex(this, ++ChildIndex);
        }

        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
            if(!string.IsNullOrEmpty(SaveLocation))
            Process.Start(SaveLocation);
            else
            Process.Start("explorer.exe", "shell:RecycleBinFolder");
        }

        private void toolStripMenuTabSubItems_Click(object sender, EventArgs e)
        {
            if(sender is ToolStripMenuItem)
            {
                // The target tab is found by its text alone, so every tab with that text is
                // searched and each TabPageControl in it gets the Add; adding to another
                // collection takes the tile out of its current parent.
                string _gotoText = ((ToolStripMenuItem)sender).Text;
                Form1 form = this.ParentForm as Form1;

                foreach(TabPage page in form.tabControl1.TabPages)
                {
                    if(page.Text == _gotoText)
                    {
                        foreach(Control _ctrl in page.Controls)
                        {
                            if(_ctrl is TabPageControl)
                            {
                                ((TabPageControl)_ctrl).FlowControl.Controls.Add(this);
                            }
                        }
                    }
                }
            }
        }
    }
}
