using CommonLibrary.BaseClasses;

namespace EasyCR2Converter
{
    /// <summary>
    /// The converter's settings; the defaults are those of the steps' and pages' designers.
    /// </summary>
    public class Settings : BaseSettings<Settings>
    {
        /// <summary>
        /// True until the program has been started once (the language is chosen then).
        /// </summary>
        public bool FirstStart { get; set; }

        /// <summary>
        /// Name of a SupportedImageFormat.SupportedImageTypes value.
        /// </summary>
        public string SaveImageFormat { get; set; }

        /// <summary>
        /// Quality of the saved image, 1-100.
        /// </summary>
        public long SaveQuality { get; set; }

        public bool AutoWhiteBalance { get; set; }

        /// <summary>
        /// Colour balance changes only the right half of each photo.
        /// </summary>
        public bool UseDemoMode { get; set; }

        /// <summary>
        /// Percentage of pixels per channel that the colour balance turns black.
        /// </summary>
        public double PixelsSaturatedToBlack { get; set; }

        /// <summary>
        /// Percentage of pixels per channel that the colour balance turns white.
        /// </summary>
        public double PixelsSaturatedToWhite { get; set; }

        public bool UseReSize { get; set; }

        /// <summary>
        /// Resize to MaxSize on the longer side; otherwise by Percentage.
        /// </summary>
        public bool AbsoluteSize { get; set; }

        /// <summary>
        /// Longer side in pixels, 1-5000.
        /// </summary>
        public int MaxSize { get; set; }

        /// <summary>
        /// 0-100.
        /// </summary>
        public int Percentage { get; set; }

        /// <summary>
        /// White border in pixels, 0-100.
        /// </summary>
        public int Border { get; set; }

        /// <summary>
        /// Stopping the conversion asks first.
        /// </summary>
        public bool ConfirmProgressCancel { get; set; }

        public Settings()
        {
            FirstStart = true;
            SaveImageFormat = SupportedImageFormat.SupportedImageTypes.JPEG.ToString();
            SaveQuality = 100;
            PixelsSaturatedToBlack = 0.5;
            PixelsSaturatedToWhite = 1.0;
            AbsoluteSize = true;
            MaxSize = 800;
            Percentage = 100;
            ConfirmProgressCancel = true;
        }
    }
}
