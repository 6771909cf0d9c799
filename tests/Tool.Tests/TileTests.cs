/*
 * xUnit tests for the tiles, the MyPanel controls in each tab's FlowControl that stand for a
 * folder, or with no folder for the recycle bin. They add tiles directly through App.AddTile, or
 * through the Add and Edit dialogs answered by App.OnDialog. They then fire protected handlers,
 * context-menu items and drag events, and check the tile's properties, private controls and files
 * on disk. Several tests close the window and open a new one to prove that tiles, their order and
 * their settings are written out on close and read back on start.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tool.Tests
{
    public class TileTests
    {
        /// <summary>
        /// Empties the data folder before each test so no tiles or shortcuts carry over.
        /// </summary>
        public TileTests() => App.Reset();

        [Fact]
        public void ProgramMainOpensTheWindowWithTheSavedBarAndTiles()
        {
            // A first window adds a tile on the second tab and is closed, which is expected to
            // save it for the run of Main below.
            using (Form1 form = App.Start())
            {
                App.AddTile(form, 1, "Saved", "");
                form.Close();
            }
            ShortcutPersistenceManager.SaveShortcut(App.NewFile("bar", "app.sh"));

            string[] seen = null;
            // Main blocks in its message loop, so this timer, created on the same thread, fires
            // inside that loop after 200 ms. It reads the window's state, then closes it so Main
            // returns.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                timer.Dispose();
                Form1 form = Application.OpenForms.OfType<Form1>().Single();
                // Collects, in order, the bar's item texts, the tab titles and the second tab's
                // tile names, so one assertion checks all three.
                seen = App.Get<ListView>(form, "listView1").Items.Cast<ListViewItem>().Select(i => i.Text)
                    .Concat(form.tabControl1.TabPages.Cast<TabPage>().Select(p => p.Text))
                    .Concat(App.Tiles(form, 1).Select(t => t.PanelName)).ToArray();
                form.Close();
            };
            timer.Start();
            // Main is looked up by name because it is static and not public.
            typeof(Form1).Assembly.GetType("Tool.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic)
                .Invoke(null, null);

            Assert.Equal(new[] { "app", "Tab 1", "Tab 2", "Tab 3", "Saved" }, seen);
        }

        [Fact]
        public void AddPanelMakesATileWithACopyOfThePicture()
        {
            string folder = App.Folder("add"), picture = App.Picture(Color.Red);
            using (Form1 form = App.Start())
            {
                // Set up before the click because the dialog is shown modally and blocks until OK
                // closes it.
                App.OnDialog(d =>
                {
                    App.Get<TextBox>(d, "textBox_Name").Text = "Docs";
                    App.Get<TextBox>(d, "textBox_Location").Text = folder;
                    App.Get<TextBox>(d, "textBox_Image").Text = picture;
                    ((AddPanelDialog)d)._color = Color.Green;
                    App.Get<Button>(d, "button_OK").PerformClick();
                });
                // The Add menu belongs to the tab's TabPageControl. The new tile is expected on
                // that tab.
                App.Get<ToolStripMenuItem>(App.Tab(form, 0), "addPanelToolStripMenuItem").PerformClick();
                Application.DoEvents();

                MyPanel tile = App.Tiles(form, 0).Single();
                // The label is expected to show the name. The picture is expected to be copied
                // under Data/Images, leaving the original file in place.
                Assert.Equal(new[] { "Docs", folder, "Docs" }, new[] { tile.PanelName, tile.SaveLocation, App.Get<Label>(tile, "label1").Text });
                Assert.Equal(Color.Green.ToArgb(), tile.BackColor.ToArgb());
                Assert.StartsWith(Path.Combine(App.Data, "Images"), tile.ImageName);
                Assert.True(File.Exists(tile.ImageName) && File.Exists(picture));
                Assert.NotNull(App.Get<PictureBox>(tile, "pictureBox1").Image);
            }
        }

        [Fact]
        public void DropOnATileMovesTheFilesAndReportsANameAlreadyThere()
        {
            string folder = App.Folder("move");
            App.NewFile("move", "taken.txt", "old");
            string[] files = { App.NewFile("from", "taken.txt", "new"), App.NewFile("from", "a.txt") };
            using (Form1 form = App.Start())
            {
                MyPanel tile = App.AddTile(form, 0, "Move", folder);
                DragEventArgs over = App.DropFiles(files);
                // Raising DragOver on the tile's own event method shows which effect it offers for
                // files. Copy is expected for a tile with an existing folder.
                App.Raise(tile, "OnDragOver", over);
                Assert.Equal(DragDropEffects.Copy, over.Effect);

                int messages = 0;
                App.OnDialog(d => { messages++; d.Close(); });
                // taken.txt already exists in the folder, so one message is expected. The existing
                // file and the source copy both stay unchanged, while a.txt is moved.
                App.Raise(tile, "OnDragDrop", App.DropFiles(files));

                Assert.Equal(1, messages);
                Assert.Equal("old", File.ReadAllText(Path.Combine(folder, "taken.txt")));
                Assert.True(File.Exists(files[0]));
                Assert.True(File.Exists(Path.Combine(folder, "a.txt")) && !File.Exists(files[1]));
            }
        }

        [Fact]
        public void DropOnATileWithNoFolderDeletesTheFiles()
        {
            string[] files = { App.NewFile("bin", "a.txt"), App.NewFile("bin", "b.txt") };
            using (Form1 form = App.Start())
            {
                // An empty folder means the tile stands for the recycle bin, and the dropped files
                // are expected to be deleted.
                App.Raise(App.AddTile(form, 0, "Bin", ""), "OnDragDrop", App.DropFiles(files));
                Assert.DoesNotContain(files, File.Exists);
            }
        }

        [Fact]
        public void BrokenLinkOnlyForAMissingFolderWhichRefusesDrops()
        {
            string file = App.NewFile("keep", "a.txt");
            using (Form1 form = App.Start())
            {
                // Only a folder that is given but does not exist should show the broken-link
                // picture. An empty folder, which means the bin, does not.
                MyPanel broken = App.AddTile(form, 0, "Broken", Path.Combine(App.Root, "missing"));
                MyPanel bin = App.AddTile(form, 0, "Bin", "");
                MyPanel fine = App.AddTile(form, 0, "Fine", App.Folder("fine"));
                Assert.Equal(new[] { true, false, false },
                    new[] { broken, bin, fine }.Select(t => App.Get<PictureBox>(t, "pictureBox_BrokenLink").Visible));

                DragEventArgs over = App.DropFiles(file);
                App.Raise(broken, "OnDragOver", over);
                App.Raise(broken, "OnDragDrop", App.DropFiles(file));
                // The missing folder gets no drop effect, and the file is not touched by the drop
                // that follows.
                Assert.Equal(DragDropEffects.None, over.Effect);
                Assert.True(File.Exists(file));
            }
        }

        [Fact]
        public void ATileWithNoFolderOpensTheRecycleBinThroughExplorer()
        {
            // The test command puts stubs/ and its explorer.exe on PATH.
            using (Form1 form = App.Start())
            {
                // The test has no assertions: it passes if opening the bin through the menu item
                // and through a picture double-click raises no exception.
                MyPanel tile = App.AddTile(form, 0, "Bin", "");
                App.Get<ToolStripMenuItem>(tile, "openFolderToolStripMenuItem").PerformClick();
                App.Raise(App.Get<PictureBox>(tile, "pictureBox1"), "OnDoubleClick", EventArgs.Empty);
            }
        }

        [Fact]
        public void EditPanelComesUpFilledInAndChangesTheTile()
        {
            string old = App.Picture(Color.Red), picture = App.Picture(Color.Blue), missing = Path.Combine(App.Root, "gone");
            using (Form1 form = App.Start())
            {
                // The tile starts with an existing folder and a red picture, so the dialog has
                // real values to show.
                MyPanel tile = App.AddTile(form, 0, "Old", App.Folder("old"), old);
                Image previous = App.Get<PictureBox>(tile, "pictureBox1").Image;
                string[] shown = null;
                App.OnDialog(d =>
                {
                    shown = new[] { "textBox_Name", "textBox_Location", "textBox_Image" }
                        .Select(n => App.Get<TextBox>(d, n).Text).ToArray();
                    App.Get<TextBox>(d, "textBox_Name").Text = "New";
                    App.Get<TextBox>(d, "textBox_Location").Text = missing;
                    App.Get<TextBox>(d, "textBox_Image").Text = picture;
                    ((AddPanelDialog)d)._color = Color.Blue;
                    App.Get<Button>(d, "button_OK").PerformClick();
                });
                // The dialog was set up above because this click blocks until it is closed.
                App.Get<ToolStripMenuItem>(tile, "editPanelToolStripMenuItem").PerformClick();

                // The dialog is expected to open filled with the tile's current name, folder and
                // picture path.
                Assert.Equal(new[] { "Old", App.Folder("old"), old }, shown);
                Assert.Equal(new[] { "New", missing, "New" }, new[] { tile.PanelName, tile.SaveLocation, App.Get<Label>(tile, "label1").Text });
                Assert.Equal(Color.Blue.ToArgb(), tile.PanelColor.ToArgb());
                // The new folder does not exist, so the broken-link picture is expected. The new
                // picture is copied under Data/Images.
                Assert.StartsWith(Path.Combine(App.Data, "Images"), tile.ImageName);
                Assert.True(App.Get<PictureBox>(tile, "pictureBox_BrokenLink").Visible);
                // The previous picture is disposed, which releases its file.
                Assert.Throws<ArgumentException>(() => previous.Width);
            }
        }

        /// <summary>
        /// Raising Opening lets the menu set its items' Enabled state and fill Send To, so tests
        /// call this before reading or clicking menu items.
        /// </summary>
        static void OpenMenu(MyPanel tile) => App.Raise(App.Get<ContextMenuStrip>(tile, "contextMenuStrip1"), "OnOpening", new CancelEventArgs());

        [Fact]
        public void MoveUpAndDownWithinTheTabAndDisabledAtTheEnds()
        {
            using (Form1 form = App.Start())
            {
                // The tiles are added in order A, B, C, so A is first and C is last in the tab.
                MyPanel a = App.AddTile(form, 0, "A", ""), b = App.AddTile(form, 0, "B", ""), c = App.AddTile(form, 0, "C", "");
                ToolStripMenuItem up = App.Get<ToolStripMenuItem>(a, "movePanelUPToolStripMenuItem");
                OpenMenu(a);
                Assert.False(up.Enabled);
                Assert.True(App.Get<ToolStripMenuItem>(a, "movePanelDOWNToolStripMenuItem").Enabled);
                OpenMenu(c);
                Assert.False(App.Get<ToolStripMenuItem>(c, "movePanelDOWNToolStripMenuItem").Enabled);

                // Moving A down swaps it with B, giving B,A,C. Moving C up then swaps it with A,
                // giving B,C,A.
                OpenMenu(a);
                App.Get<ToolStripMenuItem>(a, "movePanelDOWNToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { b, a, c }, App.Tiles(form, 0));
                OpenMenu(c);
                App.Get<ToolStripMenuItem>(c, "movePanelUPToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { b, c, a }, App.Tiles(form, 0));
            }
        }

        [Fact]
        public void SendToListsTheOtherTabsAndMovesTheTileThere()
        {
            using (Form1 form = App.Start())
            {
                MyPanel tile = App.AddTile(form, 0, "A", "");
                OpenMenu(tile);
                ToolStripMenuItem sendTo = App.Get<ToolStripMenuItem>(tile, "toolStripMenuItem_SendTo");
                // The list is expected to leave out the tile's own tab. Index 1 is therefore "Tab
                // 3", the third tab, index 2.
                Assert.Equal(new[] { "Tab 2", "Tab 3" }, sendTo.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));

                sendTo.DropDownItems[1].PerformClick();
                Assert.Empty(App.Tiles(form, 0));
                Assert.Equal(new[] { tile }, App.Tiles(form, 2));
            }
        }

        [Fact]
        public void DeletePanelRemovesTheTileAndItsPictureForGood()
        {
            string picture = App.Picture(Color.Red);
            using (Form1 form = App.Start())
            {
                MyPanel tile = App.AddTile(form, 0, "Gone", "", picture);
                App.AddTile(form, 0, "Stays", "");
                // Delete hides the tile and removes its picture file. Closing the window then
                // saves the remaining tile.
                App.Get<ToolStripMenuItem>(tile, "deletePanelToolStripMenuItem").PerformClick();
                Assert.False(tile.Visible);
                Assert.False(File.Exists(picture));
                form.Close();
            }
            // Only "Stays" comes back, showing the deleted tile was not saved.
            using (Form1 form = App.Start())
                Assert.Equal(new[] { "Stays" }, App.Tiles(form, 0).Select(t => t.PanelName));
        }

        [Fact]
        public void TilesComeBackInOrderWithTheirSettings()
        {
            string folder = App.Folder("kept"), picture = App.Picture(Color.Red);
            using (Form1 form = App.Start())
            {
                // AddTile passes the picture path to the tile as is, so after a reload the same
                // path is expected, along with the folder and the orange colour.
                App.AddTile(form, 0, "First", folder, picture).PanelColor = Color.Orange;
                App.AddTile(form, 0, "Second", "");
                App.AddTile(form, 1, "Other", "");
                form.Close();
            }
            using (Form1 form = App.Start())
            {
                // Each tab keeps its own tiles in the order they were added.
                Assert.Equal(new[] { "First", "Second" }, App.Tiles(form, 0).Select(t => t.PanelName));
                Assert.Equal(new[] { "Other" }, App.Tiles(form, 1).Select(t => t.PanelName));
                MyPanel first = App.Tiles(form, 0)[0];
                Assert.Equal(new[] { folder, picture }, new[] { first.SaveLocation, first.ImageName });
                Assert.Equal(Color.Orange.ToArgb(), first.BackColor.ToArgb());
                Assert.NotNull(App.Get<PictureBox>(first, "pictureBox1").Image);
            }
        }
    }
}
