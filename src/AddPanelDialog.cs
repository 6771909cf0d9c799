using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Tool
{
    /// <summary>
    /// Asks for a tile's name, folder, colour and picture. A newly chosen picture is copied
    /// into the program's Images folder, since deleting a tile deletes its picture file;
    /// _imageName is then the copy's path, else "".
    /// </summary>
    public partial class AddPanelDialog : Form
    {
        public string _label = "";
        public string _location = "";
        public Color _color = SystemColors.Control;
        public string _imageName = "";
        private readonly string _oldImageName;

        public AddPanelDialog() : this("", "", SystemColors.Control, "")
        {
        }

        public AddPanelDialog(string name, string location, Color color, string imageName)
        {
            InitializeComponent();
            textBox_Name.Text = name;
            textBox_Location.Text = location;
            button_Color.BackColor = _color = color;
            textBox_Image.Text = _oldImageName = imageName;
        }

        private void button_BrowseFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog { SelectedPath = textBox_Location.Text })
                if (dialog.ShowDialog() == DialogResult.OK)
                    textBox_Location.Text = dialog.SelectedPath;
        }

        private void button_Color_Click(object sender, EventArgs e)
        {
            using (ColorDialog dialog = new ColorDialog { Color = _color })
                if (dialog.ShowDialog() == DialogResult.OK)
                    button_Color.BackColor = _color = dialog.Color;
        }

        private void button_BrowseImage_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Images|*.png;*.jpg;*.jpeg;*.bmp;*.gif" })
                if (dialog.ShowDialog() == DialogResult.OK)
                    textBox_Image.Text = dialog.FileName;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            string image = textBox_Image.Text;
            _imageName = "";
            if (image != "" && image != _oldImageName)
            {
                string folder = Path.Combine(ShortcutPersistenceManager.AppDataFolder, "Images");
                string copy = Path.Combine(folder, Guid.NewGuid() + Path.GetExtension(image));
                try
                {
                    Directory.CreateDirectory(folder);
                    File.Copy(image, copy);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Couldn't copy the picture:\n" + image + "\nReason:\n" + ex.Message);
                    return;
                }
                _imageName = copy;
            }
            _label = textBox_Name.Text;
            _location = textBox_Location.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
