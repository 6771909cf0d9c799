using System;
using System.Windows.Forms;

namespace Tool
{
    /// <summary>
    /// The contents of one tab: the tiles, in FlowControl.
    /// </summary>
    public partial class TabPageControl : UserControl
    {
        public TabPageControl()
        {
            InitializeComponent();
        }

        private void addPanelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddPanelDialog dialog = new AddPanelDialog();

            if (dialog.ShowDialog() == DialogResult.OK)
                FlowControl.Controls.Add(new MyPanel(dialog._label, dialog._location, dialog._color, dialog._imageName));
        }
    }
}
