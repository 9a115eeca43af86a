namespace EasyCR2Converter
{
    /// <summary>
    /// The formats the converter saves in.
    /// </summary>
    public static class SupportedImageFormat
    {
        public enum SupportedImageTypes { BMP, GIF, JPEG, TIFF }

        /// <summary>
        /// The file extension of a format, without the dot: "jpg" for JPEG.
        /// </summary>
        public static string GetExtension(SupportedImageTypes type)
        {
            return type == SupportedImageTypes.JPEG ? "jpg" : type.ToString().ToLower();
        }
    }
}
