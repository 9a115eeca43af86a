/*
 * Rebuilds a 24-bit bitmap from a planar buffer: all blue bytes first, then all green, then all
 * red, each plane Width*Height long in row-major order. This is the layout ToByteArray produces,
 * so the buffer must hold at least three times Width*Height bytes.
 */
using System.Drawing;
using System.Drawing.Imaging;

public static class BitmapFromByteArray
{
    public static unsafe Bitmap FromByteArray(this Bitmap bitmap, byte[] data)
    {
        int greySize = bitmap.Width * bitmap.Height;
        Bitmap result = new Bitmap(bitmap, bitmap.Width, bitmap.Height);
        byte* dataPtr = null;
        BitmapData bmpData = result.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

        int bpp = 3;
        int cnt = 0;

        for (int j = 0; j < bitmap.Height; ++j) //YY
        {
            // Rows can be padded, so each row starts at Scan0 plus j*Stride rather than at the
            // running pixel count.
            dataPtr = (byte*)bmpData.Scan0 + (j * bmpData.Stride);
            for (int i = 0; i < bitmap.Width; ++i) //XX
            {
                dataPtr[i * bpp] = data[cnt]; //b
                dataPtr[i * bpp + 1] = data[(greySize) + cnt]; //g
                dataPtr[i * bpp + 2] = data[((greySize * 2)) + cnt]; //r

                cnt++;
            }
        }

        result.UnlockBits(bmpData);

        return result;
    }
}
