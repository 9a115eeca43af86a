// Stand-in for the outside LibRawNet library, which cannot be had here: only the members that
// EasyCR2Converter's progress step calls (FromFile, ToBitmap, Dispose). The raw decoding itself is
// done for real by Debian's libraw (package libraw20), called through DllImport.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace LibRawNet
{
    /// <summary>
    /// A raw camera photo opened, unpacked and processed by libraw.
    /// </summary>
    public class RawImage : IDisposable
    {
        private const string LibRaw = "libraw.so.20";

        [DllImport(LibRaw, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr libraw_init(uint flags);

        [DllImport(LibRaw, CallingConvention = CallingConvention.Cdecl)]
        private static extern int libraw_open_file(IntPtr data, string fileName);

        [DllImport(LibRaw, CallingConvention = CallingConvention.Cdecl)]
        private static extern int libraw_unpack(IntPtr data);

        [DllImport(LibRaw, CallingConvention = CallingConvention.Cdecl)]
        private static extern int libraw_dcraw_process(IntPtr data);

        [DllImport(LibRaw, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr libraw_dcraw_make_mem_image(IntPtr data, out int errorCode);

        [DllImport(LibRaw, CallingConvention = CallingConvention.Cdecl)]
        private static extern void libraw_dcraw_clear_mem(IntPtr image);

        [DllImport(LibRaw, CallingConvention = CallingConvention.Cdecl)]
        private static extern void libraw_close(IntPtr data);

        [DllImport(LibRaw, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr libraw_strerror(int errorCode);

        /// <summary>
        /// Offset of the pixel data in libraw's processed image: type (int), height, width, colors,
        /// bits (ushort each) and data_size (uint) come first.
        /// </summary>
        private const int ImageDataOffset = 16;

        private IntPtr handle;

        private RawImage(IntPtr handle)
        {
            this.handle = handle;
        }

        /// <summary>
        /// Opens and processes a raw file; a file libraw refuses throws with libraw's error text.
        /// </summary>
        public static RawImage FromFile(string fileName)
        {
            RawImage image = new RawImage(libraw_init(0));
            try
            {
                Check(libraw_open_file(image.handle, fileName));
                Check(libraw_unpack(image.handle));
                Check(libraw_dcraw_process(image.handle));
            }
            catch
            {
                image.Dispose();
                throw;
            }
            return image;
        }

        /// <summary>
        /// The processed picture as a 24-bit bitmap.
        /// </summary>
        public Bitmap ToBitmap()
        {
            int errorCode;
            IntPtr mem = libraw_dcraw_make_mem_image(handle, out errorCode);
            Check(errorCode);
            try
            {
                int height = (ushort)Marshal.ReadInt16(mem, 4);
                int width = (ushort)Marshal.ReadInt16(mem, 6);
                int colors = (ushort)Marshal.ReadInt16(mem, 8);
                // A one-colour (grey) image gives the same byte for red, green and blue.
                int green = colors > 1 ? 1 : 0, blue = colors > 2 ? 2 : 0;

                Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
                BitmapData bits = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
                byte[] source = new byte[width * colors];
                byte[] line = new byte[width * 3];
                for (int y = 0; y < height; y++)
                {
                    Marshal.Copy(new IntPtr(mem.ToInt64() + ImageDataOffset + (long)y * source.Length), source, 0, source.Length);
                    for (int x = 0; x < width; x++)
                    {
                        // libraw gives R, G, B; the bitmap stores B, G, R.
                        line[x * 3] = source[x * colors + blue];
                        line[x * 3 + 1] = source[x * colors + green];
                        line[x * 3 + 2] = source[x * colors];
                    }
                    Marshal.Copy(line, 0, new IntPtr(bits.Scan0.ToInt64() + (long)y * bits.Stride), line.Length);
                }
                bitmap.UnlockBits(bits);
                return bitmap;
            }
            finally
            {
                libraw_dcraw_clear_mem(mem);
            }
        }

        public void Dispose()
        {
            if (handle != IntPtr.Zero)
            {
                libraw_close(handle);
                handle = IntPtr.Zero;
            }
        }

        private static void Check(int errorCode)
        {
            if (errorCode != 0)
            {
                throw new InvalidOperationException(Marshal.PtrToStringAnsi(libraw_strerror(errorCode)));
            }
        }
    }
}
