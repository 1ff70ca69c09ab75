/*
 * Turns a WPF bitmap into a 16 by 16 GDI+ icon. It encodes the image as PNG into memory, reads
 * that back as a GDI+ bitmap, scales it and wraps its icon handle.
 */
using System.Drawing;
using System.IO;
using System.Windows.Media.Imaging;

namespace TalveFen.Wpf.Common
{
    public static class BitmapImageExtensions
    {
        /// <summary>
        /// The image as a 16 by 16 pixel icon.
        /// </summary>
        public static Icon ToIcon16(this BitmapImage image)
        {
            using var stream = new MemoryStream();
            var encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(image));
            encoder.Save(stream);
            using var bitmap = new Bitmap(stream);
            using var icon16 = new Bitmap(bitmap, 16, 16);
            return Icon.FromHandle(icon16.GetHicon());
        }
    }
}
