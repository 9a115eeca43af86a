/*
 * Stretches each colour channel's levels on its own. The image is split into blue, green and red
 * planes. Each plane's cumulative histogram picks a low and a high cutoff so that about the
 * requested percentages of pixels saturate to 0 and 255. Values in between are linearly remapped
 * onto 0–255, and the planes are reassembled into a new bitmap. The public extension makes a new
 * StretchColorLevels for every call, so its width and height fields are never shared between
 * calls.
 */
using System.Drawing;

public static class BitmapStretchColorLevels
{
    public static Bitmap StretchColorLevel(this Bitmap bitmap, double pixelsSaturatedToBlack, double pixelsSaturatedToWhite)
    {
        StretchColorLevels levels = new StretchColorLevels();
        return levels.Correct( bitmap, pixelsSaturatedToBlack, pixelsSaturatedToWhite);
    }

    private class StretchColorLevels
    {
        int width, height;

        //Parameters
        //    Image bitmap
        //    double pixelsSaturatedToBlack,
        //    double pixelsSaturatedToWhite
        public Bitmap Correct(Bitmap bitmap, double pixelsSaturatedToBlack, double pixelsSaturatedToWhite)
        {
            this.width = bitmap.Width;
            this.height = bitmap.Height;

            int width = 0, height = 0, size = 0;

            byte[] data = bitmap.ToByteArray(System.Drawing.Imaging.ImageFormat.Bmp);

            width = bitmap.Width;
            height = bitmap.Height;

            // Percentages must lie in [0, 100); anything else returns the input bitmap itself, not
            // a copy.
            if (0.0>pixelsSaturatedToBlack|| 100.0<=pixelsSaturatedToBlack|| 0 >pixelsSaturatedToWhite || 100.0<=pixelsSaturatedToWhite) {
                return bitmap;
            }

            size = width * height;

            // Percentages become pixel counts per channel, e.g. a 100x100 image with 1.0 gives
            // (int)(10000 * 0.01) = 100 pixels.
            colorbalance_rgb_u8(data, size, (int)(size * ( pixelsSaturatedToBlack / 100.0)),
                    (int)(size * ( pixelsSaturatedToWhite / 100.0)));

            return bitmap.FromByteArray(data);
        }

        void colorbalance_rgb_u8(byte[] data, int size, int nb_min, int nb_max)
        {
            // The planes sit back to back as ToByteArray lays them out: blue at 0, green at size,
            // red at 2*size.
            balance_u8(data, 0, size, nb_min, nb_max);
            balance_u8(data, size, size, nb_min, nb_max);
            balance_u8(data, size * 2, size, nb_min, nb_max);
        }

        void balance_u8(byte[] data, int offset, int size, int nb_min, int nb_max)
        {
            int min = 0, max = 0;

            // If both counts together cover the whole plane, no range would be left, so each is
            // clamped to (size-1)/2; e.g. size 10 gives 4 and 4.
            if (nb_min + nb_max >= size)
            {
                nb_min = (size - 1) / 2;
                nb_max = (size - 1) / 2;
            }

            quantiles_u8(data, offset, size, nb_min, nb_max, out min, out max);
            rescale_u8(data, offset, size, min, max);
        }

        void quantiles_u8(byte[] data, int offset, int size, int nb_min, int nb_max, out int min, out int max)
        {
            min = 0; max = 0;

            int i = 0;
            // After the next two loops, cumul[v] is the number of pixels with a value <= v.
            int[] cumul = new int[256];

            for (i = 0; i < size; i++)
            {
                cumul[data[offset + i]]++;
            }

            for (i = 1; i < 256; i++)
            {
                cumul[i] = cumul[i - 1] + cumul[i];
            }

            // min is the first value whose cumulative count exceeds nb_min, so at most nb_min
            // pixels lie below it.
            for (i = 0; i < 256 && cumul[i] <= nb_min; i++)
            {
            }
            min = i;

            // Scans down to the highest value whose cumulative count is <= size - nb_max, then
            // steps one up unless already at 255.
            for (i = 255; i >= 0 && cumul[i] > size - nb_max; i--)
            {
            }
            if (i < 255)
            {
                i += 1;
            }
            max = i;
        }

        void rescale_u8(byte[] data, int offset, int size, int min, int max)
        {
            int k = 0;
            // A flat or inverted range, such as a plane where every pixel has the same value, sets
            // the whole plane to mid-grey 128.
            if (max <= min)
            {
                for (k = 0; k < size; k++)
                {
                    data[offset + k] = 128;
                }
                return;
            }

            byte[] table = new byte[256];

            for (k = 0; k < min; k++)
            {
                table[k] = 0;
            }
            for (k = min; k < max; k++)
            {
                // Linear map with rounding, e.g. min 50, max 200, k 125 gives 75*255/150 + 0.5 =
                // 128.0, stored as 128.
                table[k] = (byte)((double)((k - min) * 255) / (max - min) + 0.5);
            }
            for (k = max; k < 256; k++)
            {
                table[k] = 255;
            }
            for (k = 0; k < size; k++)
            {
                data[offset + k] = table[data[offset + k]];
            }
        }
    }
}
