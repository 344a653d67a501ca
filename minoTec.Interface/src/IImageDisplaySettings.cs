namespace minoTec.Interface
{
    public interface IImageDisplaySettings
    {
        CanvasSettings CanvasSettings { get; set; }
        FlipSettings ImageFlip { get; set; }
        BrightnessContrastAdjustment BrightnessContrastAdjustment { get; set; }
        HueSaturationAdjustment HueSaturationAdjustment { get; set; }
        EmbossSettings EmbossSettings { get; set; }
        bool IsNegative { get; set; }
        bool IsGrayscale { get; set; }   // does not kept in system and the saved file
        bool IsSepia { get; set; }     // does not kept in system and the saved file
        double Rotation { get; set; }
        /// <summary>
        /// Rotation and ActualRotation are separate settable doubles; setting one does not set the
        /// other here.
        /// </summary>
        double ActualRotation { get; set; }
        ExifImageOrientation ImageOrientation { get; set; }
        /// <summary>
        /// Read-only, unlike the other settings, so callers change its contents instead of
        /// replacing it.
        /// </summary>
        ColorReplacementSettings ColorReplacementSettings { get; }

        void Init();
        void CopyFrom(IImageDisplaySettings data);
    }

}
