using System.Drawing;

namespace Tool
{
    /// <summary>
    /// The Tag of each shortcut on the bar, filled by ShortcutPersistenceManager.LoadShortcuts.
    /// </summary>
    public class ListViewItemData
    {
        public string Name { get; set; }
        public string IconKey { get; set; }
        public string TargetPath { get; set; }
        public string Arguments { get; set; }
        public string WorkingDirectory { get; set; }
        public bool IsAvailable { get; set; }
        public Image BaseImage { get; set; }
    }
}
