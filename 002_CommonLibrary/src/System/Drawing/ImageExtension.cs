using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Drawing
{
    public static class ImageExtension
    {
        /// <summary>
        /// Resize the image to the specified width and height.
        /// </summary>
        /// <param name="image">The image to resize.</param>
        /// <param name="newWidth">The width to resize to.</param>
        /// <param name="newHeight">The height to resize to.</param>
        /// <returns>The resized image.</returns>
        public static Image Resize(this Image image, int newWidth, int newHeight)
        {
            // The caller owns the new bitmap and must dispose it. The source is stretched to the
            // exact size given, without keeping its aspect ratio.
            Bitmap newImage = new Bitmap(newWidth, newHeight);
            using (Graphics imgX = Graphics.FromImage(newImage))
            {
                imgX.SmoothingMode = SmoothingMode.HighQuality;
                imgX.InterpolationMode = InterpolationMode.Bilinear;
                imgX.PixelOffsetMode = PixelOffsetMode.HighQuality;

                imgX.DrawImage(image, new Rectangle(0, 0, newWidth, newHeight));
            }
            return newImage;
        }
    }
}
