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
        public static readonly string Root = Directory.CreateDirectory(
            Path.Combine(Path.GetTempPath(), "tool-tests-" + Guid.NewGuid())).FullName;
        public static readonly string Data;
        public static readonly string Stubs;

        static App()
        {
            // Under Mono, ApplicationData is $XDG_CONFIG_HOME.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "config"));
            Data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ShortcutBar");
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            Stubs = Path.Combine(dir, "stubs");
        }

        /// <summary>Empties the program's data folder.</summary>
        public static void Reset()
        {
            if (Directory.Exists(Data))
                foreach (string file in Directory.GetFiles(Data, "*", SearchOption.AllDirectories))
                    File.Delete(file);
        }

        public static Form1 Start()
        {
            Form1 form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static string Folder(string name) => Directory.CreateDirectory(Path.Combine(Root, name)).FullName;

        public static string NewFile(string folder, string name, string text = "x")
        {
            string path = Path.Combine(Folder(folder), name);
            File.WriteAllText(path, text);
            return path;
        }

        public static string Picture(Color color)
        {
            string path = Path.Combine(Folder("pictures"), Guid.NewGuid() + ".png");
            using (Bitmap bmp = new Bitmap(8, 8))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    g.Clear(color);
                bmp.Save(path);
            }
            return path;
        }

        public static FlowLayoutPanel Flow(Form1 form, int tab) =>
            form.tabControl1.TabPages[tab].Controls.OfType<TabPageControl>().Single().FlowControl;

        public static MyPanel[] Tiles(Form1 form, int tab) => Flow(form, tab).Controls.OfType<MyPanel>().ToArray();

        public static MyPanel AddTile(Form1 form, int tab, string name, string folder, string image = "")
        {
            MyPanel tile = new MyPanel(name, folder, Color.White, image);
            Flow(form, tab).Controls.Add(tile);
            Application.DoEvents();
            return tile;
        }

        public static T Get<T>(object owner, string field) => (T)owner.GetType()
            .GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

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

        public static DragEventArgs Drop(object data, int x = 0, int y = 0) =>
            new DragEventArgs(new DataObject(data), 0, x, y, DragDropEffects.All, DragDropEffects.None);

        public static DragEventArgs DropFiles(params string[] files) =>
            new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);

        /// <summary>
        /// Hands the next modal dialog (a MessageBox too) to handle, once it is up.
        /// </summary>
        public static void OnDialog(Action<Form> handle)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog == null)
                    return;
                timer.Dispose();
                handle(dialog);
            };
            timer.Start();
        }

        public static T Find<T>(Control parent, string name) where T : Control =>
            (T)parent.Controls.Find(name, true).Single();

        /// <summary>
        /// Writes a .lnk file by the Shell Link format: LinkInfo with a local base path, and
        /// the working folder and arguments as UTF-16 StringData. A null target writes no LinkInfo.
        /// </summary>
        public static string Lnk(string name, string target, string workingDir, string arguments)
        {
            string path = Path.Combine(Folder("links"), name + ".lnk");
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                w.Write(0x4C);
                w.Write(new Guid("00021401-0000-0000-C000-000000000046").ToByteArray());
                w.Write(target == null ? 0x80 | 0x10 | 0x20 : 0x80 | 0x10 | 0x20 | 0x2);
                w.Write(new byte[0x4C - 0x18]);
                if (target != null)
                {
                    byte[] local = Encoding.ASCII.GetBytes(target + "\0\0");
                    int volumeId = 0x1C, localPath = volumeId + 0x11;
                    w.Write(localPath + local.Length);
                    w.Write(0x1C);
                    w.Write(1);
                    w.Write(volumeId);
                    w.Write(localPath);
                    w.Write(0);
                    w.Write(localPath + local.Length - 1);
                    w.Write(0x11); w.Write(3); w.Write(0); w.Write(0x10); w.Write((byte)0);
                    w.Write(local);
                }
                foreach (string s in new[] { workingDir, arguments })
                {
                    w.Write((ushort)s.Length);
                    w.Write(Encoding.Unicode.GetBytes(s));
                }
            }
            return path;
        }
    }
}
