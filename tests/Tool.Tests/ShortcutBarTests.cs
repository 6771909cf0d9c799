/*
 * xUnit tests for the shortcut bar, the ListView named listView1 on the main window. They cover
 * dropping files and links, loading saved shortcuts with their icons, removing and reordering
 * them, launching a target, and handling an unreadable store. Most tests first write shortcuts
 * through ShortcutPersistenceManager and then start a fresh window. They then check the bar items,
 * their ListViewItemData tags, or files under App.Data. Opening a second window after closing the
 * first checks that a change was saved.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tool.Tests
{
    public class ShortcutBarTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from an emptied data
        /// folder.
        /// </summary>
        public ShortcutBarTests() => App.Reset();

        static ListView Bar(Form1 form) => App.Get<ListView>(form, "listView1");

        /// <summary>
        /// Each bar item carries its ListViewItemData in Tag.
        /// </summary>
        static ListViewItemData[] Shown(Form1 form) =>
            Bar(form).Items.Cast<ListViewItem>().Select(i => (ListViewItemData)i.Tag).ToArray();

        [Fact]
        public void DroppedFilesAndLinksBecomeShortcutsWithIcons()
        {
            // Drops a plain file, a .lnk and a folder. Only the first two are expected to become
            // shortcuts, named without their extensions.
            string target = App.NewFile("targets", "tool.sh"), file = App.NewFile("targets", "notes.txt");
            string link = App.Lnk("Tool Link", target, App.Folder("work"), "--fast \"a b\"");
            using (Form1 form = App.Start())
            {
                App.Raise(Bar(form), "OnDragDrop", App.DropFiles(file, link, App.Folder("targets")));

                ListViewItemData[] shown = Shown(form);
                Assert.Equal(new[] { "notes", "Tool Link" }, shown.Select(d => d.Name));
                // The link's target, working folder and arguments are expected to come from the
                // .lnk written by App.Lnk, with the quoted argument kept as is.
                Assert.Equal(new[] { target, App.Folder("work"), "--fast \"a b\"" },
                    new[] { shown[1].TargetPath, shown[1].WorkingDirectory, shown[1].Arguments });
                // Icons are cached as Icons/<shortcut name>.png, and the bar's image list holds
                // one image per shown shortcut.
                Assert.True(File.Exists(Path.Combine(App.Data, "Icons", "Tool Link.png")));
                Assert.Equal(2, Bar(form).LargeImageList.Images.Count);
            }
        }

        [Fact]
        public void SavedShortcutsShowAtStartAndAMissingTargetIsGreyed()
        {
            string gone = App.NewFile("targets", "gone.sh");
            ShortcutPersistenceManager.SaveShortcut(App.NewFile("targets", "here.sh"));
            ShortcutPersistenceManager.SaveShortcut(gone);
            // Deleting the target after saving leaves a stored shortcut whose target is gone.
            File.Delete(gone);
            using (Form1 form = App.Start())
            {
                ListViewItem[] items = Bar(form).Items.Cast<ListViewItem>().ToArray();
                // The bar is expected to keep the saved order. The missing target stays in the
                // list, greyed, with a "Missing: <path>" tooltip and IsAvailable false.
                Assert.Equal(new[] { "here", "gone" }, items.Select(i => i.Text));
                Assert.Equal(SystemColors.GrayText, items[1].ForeColor);
                Assert.Equal("Missing: " + gone, items[1].ToolTipText);
                Assert.Equal(new[] { true, false }, Shown(form).Select(d => d.IsAvailable));
            }
        }

        [Fact]
        public void RemoveDeletesTheShortcutAndItsIcon()
        {
            ShortcutPersistenceManager.SaveShortcut(App.NewFile("targets", "one.sh"));
            ShortcutPersistenceManager.SaveShortcut(App.NewFile("targets", "two.sh"));
            using (Form1 form = App.Start())
            {
                // Remove acts on the selected item, so the first item is selected before the menu
                // item is clicked.
                Bar(form).Items[0].Selected = true;
                App.Get<ToolStripMenuItem>(form, "removeToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { "two" }, Shown(form).Select(d => d.Name));
                Assert.False(File.Exists(Path.Combine(App.Data, "Icons", "one.png")));
            }
            // A second window reloads from disk, showing that the removal was saved.
            using (Form1 form = App.Start())
                Assert.Equal(new[] { "two" }, Shown(form).Select(d => d.Name));
        }

        [Fact]
        public void DraggingAShortcutWithinTheBarReordersItForGood()
        {
            foreach (string name in new[] { "a.sh", "b.sh", "c.sh" })
                ShortcutPersistenceManager.SaveShortcut(App.NewFile("targets", name));
            using (Form1 form = App.Start())
            {
                ListView bar = Bar(form);
                // The drop point is 5 pixels inside item "a", converted to screen coordinates as a
                // drag reports them.
                Rectangle onA = bar.RectangleToScreen(bar.Items[0].Bounds);
                // Wrapping a bar item in the DataObject makes this an in-bar drag. Dropping "c"
                // onto "a" is expected to put it before "a": a,b,c becomes c,a,b.
                App.Raise(bar, "OnDragDrop", App.Drop(new DataObject(bar.Items[2]), onA.X + 5, onA.Y + 5));
                Assert.Equal(new[] { "c", "a", "b" }, Shown(form).Select(d => d.Name));
            }
            using (Form1 form = App.Start())
                Assert.Equal(new[] { "c", "a", "b" }, Shown(form).Select(d => d.Name));
        }

        [Fact]
        public void ActivatingAShortcutStartsItsTargetWithArgumentsInItsFolder()
        {
            string work = App.Folder("launch"), output = Path.Combine(work, "launched.txt");
            // The shell writes its current folder to launched.txt, so the file's contents show
            // which working directory the launch used.
            ShortcutPersistenceManager.SaveShortcut(App.Lnk("Launch", "/bin/sh", work, "-c \"pwd > launched.txt\""));
            using (Form1 form = App.Start())
            {
                Bar(form).Items[0].Selected = true;
                App.Raise(Bar(form), "OnItemActivate", EventArgs.Empty);
                // Polls for up to 100 × 50 ms, five seconds, because the started process runs on
                // its own. The extra 100 ms gives the write time to finish after the file appears.
                for (int i = 0; i < 100 && !File.Exists(output); i++)
                    Thread.Sleep(50);
                Thread.Sleep(100);
                Assert.Equal(work, File.ReadAllText(output).Trim());
            }
        }

        [Fact]
        public void AnUnreadableShortcutsFileIsReportedAndNotSavedOver()
        {
            ShortcutPersistenceManager.SaveShortcut(App.NewFile("targets", "kept.sh"));
            // Cutting the trailing ']' leaves JSON that cannot be parsed.
            string json = Path.Combine(App.Data, "shortcuts.json"), broken = File.ReadAllText(json).TrimEnd().TrimEnd(']');
            File.WriteAllText(json, broken);
            int messages = 0;
            // Registered before Start because the load error dialog is expected while the window
            // is being built, and that dialog blocks.
            App.OnDialog(d => { messages++; d.Close(); });
            using (Form1 form = App.Start())
            {
                // The second dialog is expected when the drop tries to save into the unreadable
                // store.
                App.OnDialog(d => { messages++; d.Close(); });
                App.Raise(Bar(form), "OnDragDrop", App.DropFiles(App.NewFile("targets", "new.sh")));
                Assert.Empty(Shown(form));
            }
            Assert.Equal(2, messages);
            // Two messages in all, nothing shown, and the damaged file left byte for byte as it
            // was.
            Assert.Equal(broken, File.ReadAllText(json));
        }

        [Fact]
        public void SaveShortcut_IgnoresFoldersRenamesOnAnotherTargetAndRefusesAnUnresolvedLink()
        {
            // Both targets share the file name app.sh, so the second shortcut needs a different
            // name.
            string first = App.NewFile("one", "app.sh"), second = App.NewFile("two", "app.sh");
            ShortcutPersistenceManager.SaveShortcut(first);
            ShortcutPersistenceManager.SaveShortcut(second);
            // Saving the first target again must not add a second "app". The expected order below
            // puts "app (2)" first.
            ShortcutPersistenceManager.SaveShortcut(first);
            // A folder is expected to be ignored.
            ShortcutPersistenceManager.SaveShortcut(App.Folder("one"));
            int messages = 0;
            App.OnDialog(d => { messages++; d.Close(); });
            // A link with no local target cannot be resolved and is expected to raise one message
            // instead of being saved.
            ShortcutPersistenceManager.SaveShortcut(App.Lnk("Store App", null, "", ""));

            Assert.Equal(1, messages);
            using (Form1 form = App.Start())
                Assert.Equal(new[] { "app (2)|" + second, "app|" + first },
                    Shown(form).Select(d => d.Name + "|" + d.TargetPath));
        }

        [Fact]
        public void LoadShortcuts_TakesTheCachedIconElseTheTargetsElseTheDefault()
        {
            string cachedTarget = App.NewFile("targets", "cached.sh"), rebuilt = App.NewFile("targets", "rebuilt.sh");
            string none = App.NewFile("targets", "none.sh");
            foreach (string path in new[] { cachedTarget, rebuilt, none })
                ShortcutPersistenceManager.SaveShortcut(path);
            string icons = Path.Combine(App.Data, "Icons");
            // Overwrites the cached icon with solid red, so a red pixel proves the cache was read
            // and not rebuilt.
            App.Picture(Color.Red, Path.Combine(icons, "cached.png"));
            File.Delete(Path.Combine(icons, "rebuilt.png"));
            File.Delete(Path.Combine(icons, "none.png"));
            // With both its icon and its target gone, this shortcut can only get the default
            // image.
            File.Delete(none);

            using (Form1 form = App.Start())
            {
                ListViewItemData[] shown = Shown(form);
                Assert.Equal(Color.Red.ToArgb(), ((Bitmap)shown[0].BaseImage).GetPixel(10, 10).ToArgb());
                // The icon for an existing target is rebuilt and written back to the cache. The
                // default image is not cached; it is IconSize square.
                Assert.True(File.Exists(Path.Combine(icons, "rebuilt.png")));
                Assert.False(File.Exists(Path.Combine(icons, "none.png")));
                Assert.Equal(new Size(ShortcutPersistenceManager.IconSize, ShortcutPersistenceManager.IconSize), shown[2].BaseImage.Size);
            }
        }

        [Fact]
        public void SaveOrder_PutsUnlistedNamesLastInTheirStoredOrder()
        {
            foreach (string name in new[] { "a.sh", "b.sh", "c.sh", "d.sh" })
                ShortcutPersistenceManager.SaveShortcut(App.NewFile("targets", name));
            // The duplicate "c" is expected to count once, and b and d, which are not listed,
            // follow in their stored order: c,a,b,d.
            ShortcutPersistenceManager.SaveOrder(new List<string> { "c", "a", "c" });
            using (Form1 form = App.Start())
                Assert.Equal(new[] { "c", "a", "b", "d" }, Shown(form).Select(d => d.Name));
        }
    }
}
