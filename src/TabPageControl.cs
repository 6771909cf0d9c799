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
            AddPanelDialog _new = new AddPanelDialog();

            if (_new.ShowDialog() == DialogResult.OK)
                FlowControl.Controls.Add(new MyPanel(_new._label, _new._location, _new._color, _new._imageName));
        }
    }
}
