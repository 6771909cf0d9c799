using System;
using System.Windows.Forms;

namespace Tool
{
    public partial class TabPageControl : UserControl
    {
        /// <summary>
        /// The contents of one tab: the tiles, in FlowControl.
        /// </summary>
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
