using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Windows.Forms;

namespace Tool
{
    /// <summary>
    /// One saved tile. Serialized to JSON.
    /// </summary>
    public class PanelEntry
    {
        public string PanelName { get; set; }
        public string SaveLocation { get; set; }
        public int PanelColor { get; set; }
        public string ImageName { get; set; }
    }

    public partial class Form1 : Form
    {
        /// <summary>
        /// Each tab's tiles in their order, one list a tab, beside shortcuts.json.
        /// </summary>
        private static readonly string PanelsFile =
            Path.Combine(ShortcutPersistenceManager.AppDataFolder, "panels.json");

        public Form1()
        {
            InitializeComponent();
            ShortcutPersistenceManager.LoadShortcuts(listView1, imageList1);
            LoadPanels();
        }

        private TabPageControl[] Tabs => new[] { tabPageControl1, tabPageControl2, tabPageControl3 };

        private void LoadPanels()
        {
            if (!File.Exists(PanelsFile))
                return;
            var tabs = JsonSerializer.Deserialize<List<List<PanelEntry>>>(File.ReadAllText(PanelsFile));
            for (int i = 0; i < tabs.Count && i < Tabs.Length; i++)
                foreach (PanelEntry p in tabs[i])
                    Tabs[i].FlowControl.Controls.Add(
                        new MyPanel(p.PanelName, p.SaveLocation, Color.FromArgb(p.PanelColor), p.ImageName));
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A deleted tile is only hidden, with fVisible cleared; it is not saved.
            var tabs = Tabs.Select(t => t.FlowControl.Controls.OfType<MyPanel>().Where(p => p.fVisible)
                .Select(p => new PanelEntry
                {
                    PanelName = p.PanelName,
                    SaveLocation = p.SaveLocation,
                    PanelColor = p.PanelColor.ToArgb(),
                    ImageName = p.ImageName
                }).ToList()).ToList();
            File.WriteAllText(PanelsFile,
                JsonSerializer.Serialize(tabs, new JsonSerializerOptions { WriteIndented = true }));
        }

        private void listView1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else if (e.Data.GetDataPresent(typeof(ListViewItem)))
                e.Effect = DragDropEffects.Move;
            else
                e.Effect = DragDropEffects.None;
        }

        private void listView1_ItemDrag(object sender, ItemDragEventArgs e)
        {
            listView1.DoDragDrop(e.Item, DragDropEffects.Move);
        }

        private void listView1_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetData(DataFormats.FileDrop) is string[] files)
                {
                    foreach (string file in files)
                        ShortcutPersistenceManager.SaveShortcut(file);
                }
                else if (e.Data.GetData(typeof(ListViewItem)) is ListViewItem item)
                {
                    // The dragged shortcut takes the place of the one it is dropped on, else the last.
                    Point point = listView1.PointToClient(new Point(e.X, e.Y));
                    ListViewItem over = listView1.GetItemAt(point.X, point.Y);
                    List<string> names = listView1.Items.Cast<ListViewItem>().Select(i => i.Text).ToList();
                    int to = over == null ? names.Count - 1 : over.Index;
                    names.RemoveAt(item.Index);
                    names.Insert(to, item.Text);
                    ShortcutPersistenceManager.SaveOrder(names);
                }
            }
            catch (Exception ex)
            {
                ShowSaveError(ex);
                return;
            }
            ShortcutPersistenceManager.LoadShortcuts(listView1, imageList1);
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
                return;
            try
            {
                ShortcutPersistenceManager.DeleteShortcut(listView1.SelectedItems[0].Text);
            }
            catch (Exception ex)
            {
                ShowSaveError(ex);
                return;
            }
            ShortcutPersistenceManager.LoadShortcuts(listView1, imageList1);
        }

        /// <summary>
        /// A shortcuts file that can't be read is left as it is, and the bar is not changed.
        /// </summary>
        private static void ShowSaveError(Exception ex)
        {
            MessageBox.Show("Couldn't change the shortcuts:\n" + ex.Message,
                "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void listView1_ItemActivate(object sender, EventArgs e)
        {
            ListViewItemData data = (ListViewItemData)listView1.SelectedItems[0].Tag;
            try
            {
                Process.Start(new ProcessStartInfo(data.TargetPath, data.Arguments)
                {
                    WorkingDirectory = data.WorkingDirectory
                });
            }
            catch (Exception ex)
            {
                MessageBox.Show("Couldn't start:\n" + data.TargetPath + "\nReason:\n" + ex.Message,
                    "Launch Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
