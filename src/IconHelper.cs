using System.Drawing;

namespace Tool
{
    public static class IconHelper
    {
        /// <summary>
        /// The file's associated icon as a new size x size Bitmap. Throws for a missing file.
        /// </summary>
        public static Bitmap GetIcon(string path, int size)
        {
            using (Icon icon = Icon.ExtractAssociatedIcon(path))
            using (Bitmap bmp = icon.ToBitmap())
            {
                return new Bitmap(bmp, size, size);
            }
        }

        /// <summary>
        /// The placeholder for a shortcut whose icon can be neither read nor extracted.
        /// </summary>
        public static Bitmap DefaultIcon(int size)
        {
            using (Bitmap bmp = SystemIcons.Application.ToBitmap())
            {
                return new Bitmap(bmp, size, size);
            }
        }
    }
}
