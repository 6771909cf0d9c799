/*
 * Keeps a list of dropped shortcuts as JSON in a "ShortcutBar" folder under the user's application
 * data, with each entry's icon cached as a PNG in an Icons subfolder. SaveShortcut turns a dropped
 * file or .lnk into an entry, writes its icon and rewrites the list. LoadShortcuts fills a
 * ListView and its ImageList from that list and grays tiles whose target is gone. DeleteShortcut
 * and SaveOrder also read the whole list with LoadAll, change it in memory and write it back with
 * Save, so the JSON file is the only state these methods share. The static constructor creates
 * both folders before any member is used.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text.Json;
using System.Windows.Forms;

namespace Tool
{
    /// <summary>
    /// One saved shortcut. Serialized to JSON.
    /// </summary>
    public class ShortcutEntry
    {
        public string Name { get; set; }
        public string TargetPath { get; set; }
        public string Arguments { get; set; }
        public string WorkingDirectory { get; set; }
        /// <summary>
        /// Absolute path built from IconFolder when the entry is saved; LoadOrRebuildIcon checks
        /// that it exists before reading it.
        /// </summary>
        public string IconFile { get; set; }  // path like ...\Icons\Name.png
    }

    public static class ShortcutPersistenceManager
    {
        /// <summary>
        /// Pixel size passed to every IconHelper call here, so cached PNGs and fallback icons
        /// match.
        /// </summary>
        public const int IconSize = 48;

        internal static readonly string AppDataFolder;
        private static readonly string IconFolder;
        private static readonly string JsonFile;

        /// <summary>
        /// Runs once before first use; CreateDirectory does nothing for folders that already exist,
        /// so later PNG and JSON writes never meet a missing folder.
        /// </summary>
        static ShortcutPersistenceManager()
        {
            AppDataFolder = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "ShortcutBar");
            IconFolder = Path.Combine(AppDataFolder, "Icons");
            JsonFile = Path.Combine(AppDataFolder, "shortcuts.json");

            Directory.CreateDirectory(AppDataFolder);
            Directory.CreateDirectory(IconFolder);
        }

        /// <summary>
        /// Called when a file is dropped onto the bar. Accepts both
        /// .lnk files and raw targets; resolves shortcuts to their real target.
        /// </summary>
        public static void SaveShortcut(string droppedPath)
        {
            // File.Exists is false for directories too, so a dropped folder or a vanished path is
            // ignored without a message.
            if (!File.Exists(droppedPath))
                return;

            // Lower-cased so ".LNK" and ".Lnk" also take the shortcut path.
            string extension = Path.GetExtension(droppedPath).ToLowerInvariant();
            // The name comes from the dropped file, not its target, so "Editor.lnk" is stored as
            // "Editor".
            string name = Path.GetFileNameWithoutExtension(droppedPath);
            string targetPath;
            string arguments = null;
            string workingDir = null;

            if (extension == ".lnk")
            {
                if (!TryResolveLnk(droppedPath, out targetPath, out arguments, out workingDir))
                    return;   // TryResolveLnk already showed an error
            }
            else
            {
                targetPath = droppedPath;  // raw exe/doc
            }

            var entries = LoadAll();

            // Auto-rename on collision with a *different* target.
            var existing = entries.Find(en => en.Name == name);
            // Same name and same target (ignoring case) keeps the name, and the entry is replaced
            // below; a different target gets a suffix. Example: "Editor" and "Editor (2)" exist,
            // so n climbs to 3 and the new entry is "Editor (3)".
            if (existing != null &&
                !string.Equals(existing.TargetPath, targetPath, StringComparison.OrdinalIgnoreCase))
            {
                int n = 2;
                while (entries.Exists(en => en.Name == name + " (" + n + ")")) n++;
                name = name + " (" + n + ")";
            }

            // Each invalid file-name character becomes "_", e.g. "a:b" gives the PNG "a_b.png".
            string safeName = string.Join("_",
                name.Split(Path.GetInvalidFileNameChars()));
            string iconFile = Path.Combine(IconFolder, safeName + ".png");

            try
            {
                // The icon is taken from the dropped file itself, which for a .lnk is the shortcut
                // rather than the resolved target.
                using (var icon = IconHelper.GetIcon(droppedPath, IconSize))
                {
                    icon.Save(iconFile, ImageFormat.Png);
                }

                // Removing first means re-dropping a known entry replaces it and moves it to the
                // end of the list; because the icon is written first, an icon failure leaves the
                // list untouched.
                entries.RemoveAll(en => en.Name == name);
                entries.Add(new ShortcutEntry
                {
                    Name = name,
                    TargetPath = targetPath,
                    Arguments = arguments,
                    WorkingDirectory = workingDir,
                    IconFile = iconFile
                });

                Save(entries);
            }
            catch (Exception ex)
            {
                // LoadAll at the top sits outside this try, so an unreadable JSON file propagates
                // to the caller instead of reaching this message.
                MessageBox.Show("Error saving shortcut:\n" + ex.Message,
                    "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads target, arguments and working directory of a .lnk file
        /// through the Windows Script Host object model.
        /// </summary>
        private static bool TryResolveLnk(string lnkPath,
            out string target, out string arguments, out string workingDir)
        {
            // Assigned up front because the catch path returns false and every out parameter must
            // be set.
            target = null;
            arguments = null;
            workingDir = null;

            try
            {
                var shell = new IWshRuntimeLibrary.WshShell();
                // Opening an existing .lnk through CreateShortcut loads its properties; nothing is
                // written back to it.
                var link = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(lnkPath);

                target = link.TargetPath;
                arguments = link.Arguments;
                workingDir = link.WorkingDirectory;

                // An empty target shows a warning and returns false, and SaveShortcut then stores
                // nothing.
                if (string.IsNullOrEmpty(target))
                {
                    MessageBox.Show(
                        "Couldn't resolve a target for:\n" + lnkPath +
                        "\n\n(Microsoft Store apps and some installer shortcuts " +
                        "don't expose a real file path.)",
                        "Shortcut Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                // Fallback for configs where target is under Program Files (x86)
                // but the file actually lives under Program Files.
                if (!File.Exists(target) && target.Contains("Program Files (x86)"))
                {
                    // The replacement is used only if that file exists; otherwise the original
                    // target is kept.
                    string alt = target.Replace("Program Files (x86)", "Program Files");
                    if (File.Exists(alt)) target = alt;
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to resolve shortcut:\n" + ex.Message,
                    "Shortcut Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        #region Loading / rendering

        public static void LoadShortcuts(ListView listView, ImageList imageListLarge)
        {
            // Both collections are cleared first so a reload starts from scratch, and BeginUpdate
            // holds off repainting until EndUpdate.
            listView.BeginUpdate();
            listView.Items.Clear();
            imageListLarge.Images.Clear();

            List<ShortcutEntry> entries;
            try
            {
                entries = LoadAll();
            }
            catch (Exception ex)
            {
                // The bar stays empty; the file is left as it is.
                MessageBox.Show("Error loading shortcuts:\n" + ex.Message,
                    "Load Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // No Save runs on this path, so the unreadable file stays on disk unchanged.
                entries = new List<ShortcutEntry>();
            }
            foreach (var entry in entries)
            {
                try
                {
                    // Checked once per entry; this one value decides the icon source, the gray
                    // text, the tooltip and IsAvailable.
                    bool exists = File.Exists(entry.TargetPath);
                    Image icon = LoadOrRebuildIcon(entry, exists);

                    // The entry name is the image key, which the item's ImageKey points at.
                    // Missing targets show a dimmed copy, while Tag keeps the undimmed BaseImage.
                    imageListLarge.Images.Add(entry.Name,
                        exists ? icon : CreateDisabledImage(icon));

                    var item = new ListViewItem
                    {
                        Text = entry.Name,
                        ImageKey = entry.Name,
                        ForeColor = exists ? SystemColors.WindowText : SystemColors.GrayText,
                        ToolTipText = exists ? entry.TargetPath : "Missing: " + entry.TargetPath,
                        Tag = new ListViewItemData
                        {
                            Name = entry.Name,
                            IconKey = entry.Name,
                            TargetPath = entry.TargetPath,
                            Arguments = entry.Arguments,
                            WorkingDirectory = entry.WorkingDirectory,
                            IsAvailable = exists,
                            BaseImage = icon
                        }
                    };
                    listView.Items.Add(item);
                }
                catch (Exception ex)
                {
                    // Caught per entry, so one bad entry is reported and the rest still load.
                    MessageBox.Show("Error loading " + entry.Name + ":\n" + ex.Message,
                        "Load Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            listView.LargeImageList = imageListLarge;
            listView.EndUpdate();
        }

        /// <summary>
        /// Prefers the cached PNG on disk (so icons survive an uninstall).
        /// Falls back to re-extracting from the target; falls back to the
        /// default placeholder as a last resort so the tile is never blank.
        /// </summary>
        private static Image LoadOrRebuildIcon(ShortcutEntry entry, bool targetExists)
        {
            // Order: cached PNG, then re-extract from the live target and rewrite the cache, then
            // the placeholder.
            if (!string.IsNullOrEmpty(entry.IconFile) && File.Exists(entry.IconFile))
            {
                try
                {
                    // Image.FromStream locks the file until the Image and
                    // any stream derived from it are disposed. We clone
                    // into a Bitmap so the disk file is released immediately
                    // and the user can delete/replace the PNG later.
                    using (var fs = new FileStream(entry.IconFile,
                        FileMode.Open, FileAccess.Read))
                    using (var src = Image.FromStream(fs))
                    {
                        // The copy outlives both usings, so nothing stays open on the PNG once
                        // this returns.
                        return new Bitmap(src);
                    }
                }
                catch { /* fall through */ }
            }

            if (targetExists)
            {
                try
                {
                    Bitmap icon = IconHelper.GetIcon(entry.TargetPath, IconSize);
                    // The cache is rewritten only when the entry records a path for it.
                    if (!string.IsNullOrEmpty(entry.IconFile))
                    {
                        try { icon.Save(entry.IconFile, ImageFormat.Png); }
                        catch { /* disk full etc — non-fatal */ }
                    }
                    return icon;
                }
                catch { /* fall through */ }
            }

            return IconHelper.DefaultIcon(IconSize);
        }

        #endregion

        #region Editing

        /// <summary>
        /// Matches the name exactly and case-sensitively; an unknown name returns without writing
        /// the file.
        /// </summary>
        public static void DeleteShortcut(string name)
        {
            var entries = LoadAll();
            var hit = entries.Find(e => e.Name == name);
            if (hit == null) return;

            entries.Remove(hit);
            if (!string.IsNullOrEmpty(hit.IconFile) && File.Exists(hit.IconFile))
            {
                // Failures to delete the PNG are ignored so the shortened list is still saved.
                try { File.Delete(hit.IconFile); } catch { }
            }
            Save(entries);
        }

        /// <summary>
        /// Reorders entries so they appear in the order given by
        /// <paramref name="orderedNames"/>. Entries not listed keep their
        /// relative order and land at the end.
        /// </summary>
        public static void SaveOrder(IList<string> orderedNames)
        {
            var entries = LoadAll();
            var index = new Dictionary<string, int>(StringComparer.Ordinal);
            for (int i = 0; i < orderedNames.Count; i++)
            {
                // For a name listed twice, its first position is the rank.
                if (!index.ContainsKey(orderedNames[i])) index[orderedNames[i]] = i;
            }

            var sorted = new List<KeyValuePair<int, ShortcutEntry>>();
            for (int i = 0; i < entries.Count; i++)
            {
                // Unlisted names get int.MaxValue and sort after every listed one.
                int rank = index.TryGetValue(entries[i].Name, out int r)
                    ? r : int.MaxValue;
                sorted.Add(new KeyValuePair<int, ShortcutEntry>(rank, entries[i]));
            }

            // List.Sort is not stable, so ties fall back to each entry's original index. Example:
            // entries A,B,C,D with orderedNames C,A give ranks 1,Max,0,Max and the result C,A,B,D.
            sorted.Sort((a, b) =>
            {
                int c = a.Key.CompareTo(b.Key);
                return c != 0 ? c : entries.IndexOf(a.Value).CompareTo(entries.IndexOf(b.Value));
            });

            var reordered = new List<ShortcutEntry>();
            foreach (var kv in sorted) reordered.Add(kv.Value);
            Save(reordered);
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Returns a new 32-bit ARGB bitmap the caller owns; the source is only read.
        /// </summary>
        public static Image CreateDisabledImage(Image source)
        {
            var bmp = new Bitmap(source.Width, source.Height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // Rows are the input R, G, B, A and constant terms. Each output colour gets the
                // same 0.299/0.587/0.114 luma weights, making gray, and alpha is scaled to 0.45.
                // Example: opaque red (255,0,0,255) becomes about (76,76,76,115).
                ColorMatrix cm = new ColorMatrix(new float[][]
                {
                    new float[] {0.299f, 0.299f, 0.299f, 0, 0},
                    new float[] {0.587f, 0.587f, 0.587f, 0, 0},
                    new float[] {0.114f, 0.114f, 0.114f, 0, 0},
                    new float[] {0,      0,      0,      0.45f, 0},
                    new float[] {0,      0,      0,      0,     1}
                });
                using (ImageAttributes attrs = new ImageAttributes())
                {
                    attrs.SetColorMatrix(cm);
                    g.DrawImage(source,
                        new Rectangle(0, 0, source.Width, source.Height),
                        0, 0, source.Width, source.Height,
                        GraphicsUnit.Pixel, attrs);
                }
            }
            return bmp;
        }

        private static List<ShortcutEntry> LoadAll()
        {
            // A missing file or a JSON null yields an empty list. An unreadable or unparsable file
            // throws, so that no caller saves over the shortcuts it holds.
            if (!File.Exists(JsonFile)) return new List<ShortcutEntry>();
            try
            {
                string raw = File.ReadAllText(JsonFile);
                return JsonSerializer.Deserialize<List<ShortcutEntry>>(raw)
                       ?? new List<ShortcutEntry>();
            }
            catch (Exception ex)
            {
                // The IOException carries the file path. LoadShortcuts catches it; SaveShortcut,
                // DeleteShortcut and SaveOrder let it propagate before any Save.
                throw new IOException("Couldn't read " + JsonFile + ":\n" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Replaces the whole file with the given list; write errors go to the caller.
        /// </summary>
        private static void Save(List<ShortcutEntry> entries)
        {
            // Indented output only affects layout; LoadAll parses it the same either way.
            string json = JsonSerializer.Serialize(entries,
                new JsonSerializerOptions { WriteIndented = true });
            File.WriteAllText(JsonFile, json);
        }

        #endregion
    }
}
