/*
 * Test helpers that run the program's main window against a throwaway data folder and drive it the
 * way a user would. The static constructor points ApplicationData at a fresh temporary root before
 * the program reads it. Each test class calls Reset in its constructor, which also runs that
 * static constructor before any program code looks up the folder. The other helpers build files,
 * folders, pictures and .lnk shortcuts under Root. They also reach private controls through
 * reflection, raise protected event methods, and answer modal dialogs from a timer.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tool.Tests
{
    /// <summary>
    /// Starts the program's window on a temporary ApplicationData folder and reaches its parts.
    /// </summary>
    static class App
    {
        /// <summary>
        /// A new GUID per run keeps every run in its own folder. This static initializer runs
        /// before the static constructor body, so Root is set by the time that body uses it.
        /// </summary>
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "tool-tests-" + Guid.NewGuid());
        /// <summary>
        /// The program's data folder, as the program itself resolves it once the variable below is
        /// set.
        /// </summary>
        public static readonly string Data;

        /// <summary>
        /// The variable must be set before GetFolderPath is called, or Data would point at the real
        /// user's configuration folder.
        /// </summary>
        static App()
        {
            // Under Mono, ApplicationData is $XDG_CONFIG_HOME.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "config"));
            Data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ShortcutBar");
        }

        /// <summary>
        /// Deletes only files and leaves the directory tree in place, so each test starts with no
        /// saved shortcuts, tiles or icons.
        /// </summary>
        public static void Reset()
        {
            if (Directory.Exists(Data))
                foreach (string file in Directory.GetFiles(Data, "*", SearchOption.AllDirectories))
                    File.Delete(file);
        }

        /// <summary>
        /// DoEvents lets the messages queued by Show run before the test looks at the form.
        /// </summary>
        public static Form1 Start()
        {
            Form1 form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// CreateDirectory returns the existing folder when it is already there, so calling this
        /// again with the same name gives the same full path.
        /// </summary>
        public static string Folder(string name) => Directory.CreateDirectory(Path.Combine(Root, name)).FullName;

        /// <summary>
        /// Creates the folder if needed and overwrites any file of the same name.
        /// </summary>
        public static string NewFile(string folder, string name, string text = "x")
        {
            string path = Path.Combine(Folder(folder), name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Writes a 48×48 bitmap of one colour. With no path given, it goes to a new GUID-named
        /// .png under Root/pictures.
        /// </summary>
        public static string Picture(Color color, string path = null)
        {
            path = path ?? Path.Combine(Folder("pictures"), Guid.NewGuid() + ".png");
            using (Bitmap bmp = new Bitmap(48, 48))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    g.Clear(color);
                bmp.Save(path);
            }
            return path;
        }

        /// <summary>
        /// Tiles are the MyPanel children of the tab's FlowControl, in control order, which is the
        /// order shown.
        /// </summary>
        public static MyPanel[] Tiles(Form1 form, int tab) => Tab(form, tab).FlowControl.Controls.OfType<MyPanel>().ToArray();

        /// <summary>
        /// Single throws unless the tab page holds exactly one TabPageControl.
        /// </summary>
        public static TabPageControl Tab(Form1 form, int tab) =>
            form.tabControl1.TabPages[tab].Controls.OfType<TabPageControl>().Single();

        public static MyPanel AddTile(Form1 form, int tab, string name, string folder, string image = "")
        {
            MyPanel tile = new MyPanel(name, folder, Color.White, image);
            Tab(form, tab).FlowControl.Controls.Add(tile);
            Application.DoEvents();
            return tile;
        }

        /// <summary>A private field, such as a designer's control.</summary>
        public static T Get<T>(object owner, string field) => (T)owner.GetType()
            .GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        /// <summary>Raises a control's event through its protected On... method.</summary>
        public static void Raise(object control, string onEvent, EventArgs args)
        {
            try
            {
                control.GetType().GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(control, new object[] { args });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// x and y are screen coordinates, as the reorder test computes them with
        /// RectangleToScreen. Key state is 0, all effects are allowed, and the effect starts as
        /// None so a handler's choice can be checked.
        /// </summary>
        public static DragEventArgs Drop(DataObject data, int x = 0, int y = 0) =>
            new DragEventArgs(data, 0, x, y, DragDropEffects.All, DragDropEffects.None);

        public static DragEventArgs DropFiles(params string[] files) => Drop(new DataObject(DataFormats.FileDrop, files));

        /// <summary>Hands the next modal dialog (a MessageBox too) to handle, once it is up.</summary>
        public static void OnDialog(Action<Form> handle)
        {
            // This is a WinForms timer, so its Tick runs on the UI thread while ShowDialog's modal
            // loop is pumping. It must be started before the call that opens the dialog, because
            // that call blocks until the dialog closes.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The last open form that is both modal and visible is taken as the newest dialog.
                // Until one appears, the tick does nothing and fires again in 50 ms.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog == null)
                    return;
                // Disposing before calling handle stops the timer, so each OnDialog answers at
                // most one dialog.
                timer.Dispose();
                handle(dialog);
            };
            timer.Start();
        }

        /// <summary>
        /// Writes a .lnk by the Shell Link format: LinkInfo with the target as its local base
        /// path (none for a null target), then the working folder and arguments in UTF-16.
        /// </summary>
        public static string Lnk(string name, string target, string workingDir, string arguments)
        {
            string path = Path.Combine(Folder("links"), name + ".lnk");
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                // The header begins with its size written as a 4-byte int.
                w.Write(0x4C);
                w.Write(new Guid("00021401-0000-0000-C000-000000000046").ToByteArray());
                // Sets the flags for the Unicode strings, arguments and working folder written
                // below, plus the LinkInfo bit only when a target is given.
                w.Write(0x80 | 0x20 | 0x10 | (target == null ? 0 : 0x2));
                // The header so far is 4 + 16 + 4 = 0x18 bytes, so 0x34 zero bytes pad it to the
                // full 0x4C.
                w.Write(new byte[0x4C - 0x18]);
                if (target != null)
                {
                    // Header of 0x1C bytes, a VolumeID of 0x11, the base path, an empty suffix.
                    byte[] local = Encoding.ASCII.GetBytes(target + "\0\0");
                    // Eleven ints: seven for the 0x1C-byte LinkInfo header (size, header size,
                    // flags, VolumeID offset, base path offset, no network part, suffix offset)
                    // and four for the VolumeID. For a target "/x", local is 4 bytes, the size is
                    // 0x31, and the suffix starts at 0x30, on the second NUL.
                    foreach (int field in new[] { 0x2D + local.Length, 0x1C, 1, 0x1C, 0x2D, 0, 0x2C + local.Length, 0x11, 3, 0, 0x10 })
                        w.Write(field);
                    // The empty volume label ends the VolumeID at 16 + 1 = 0x11 bytes.
                    w.Write((byte)0);
                    w.Write(local);
                }
                foreach (string s in new[] { workingDir, arguments })
                {
                    // Each string is its UTF-16 code-unit count followed by the characters, with
                    // no terminator.
                    w.Write((ushort)s.Length);
                    w.Write(Encoding.Unicode.GetBytes(s));
                }
            }
            return path;
        }
    }
}
