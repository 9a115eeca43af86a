/*
 * Turns images into byte arrays in two ways. The first overload copies the pixels out as three
 * planes (all blue, then green, then red, row-major), which is the layout FromByteArray and the
 * level stretcher read. The second overload serialises the whole image through ImageConverter.
 */
using System.Drawing;
using System.Drawing.Imaging;

public static class BitmapToByteArray
{
    public static unsafe byte[] ToByteArray(this Bitmap bitmap, System.Drawing.Imaging.ImageFormat format)
    {
        int size = bitmap.Width * bitmap.Height;
        byte[] data = new byte[size * 3];
        byte* dataPtr = null;
        BitmapData bmpData = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
        int bpp = 3;
            int cnt = 0;

            for (int j = 0; j < bitmap.Height; ++j) //YY
            {
                // Rows may be padded, so each row starts at Scan0 plus j*Stride.
                dataPtr = (byte*)bmpData.Scan0 + (j * bmpData.Stride);
                for (int i = 0; i < bitmap.Width; ++i) //XX
                {
                    byte b = dataPtr[i * bpp];
                    byte g = dataPtr[i * bpp + 1];
                    byte r = dataPtr[i * bpp + 2];

                        // cnt runs from 0 to size-1 over the pixels, so plane k starts at k*size.
                        data[cnt] = b;
                        data[(size) + cnt] = g;
                        data[((size * 2)) + cnt] = r;

                    cnt++;
                }
            }
        bitmap.UnlockBits(bmpData);

        return data;
    }

    public static byte[] ToByteArray(this Image img)
    {
        ImageConverter converter = new ImageConverter();
        return (byte[])converter.ConvertTo(img, typeof(byte[]));
    }
}
