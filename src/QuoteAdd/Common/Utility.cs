/*
 * Converts between raw image bytes and Bitmap objects, and encodes any bitmap as JPEG on the way
 * back.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace UFIDA.U8.CALLATEC.Common
{
    public static class Utility
    {
        /// <summary>
        /// 字节转图片，空字节返回 null
        /// </summary>
        public static Bitmap BytesToBitmap(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0)
                return null;
            using (MemoryStream ms = new MemoryStream(bytes))
            using (Image image = Image.FromStream(ms))
            {
                // The copy is needed because an image read with Image.FromStream depends on its
                // stream, and the using blocks dispose that stream as soon as this method returns.
                return new Bitmap(image);
            }
        }

        /// <summary>
        /// 图片转 JPEG 字节
        /// </summary>
        public static byte[] BitmapToBytes(Bitmap bitmap)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                bitmap.Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }
    }
}
