namespace minoTec.Interface
{
    /// <summary>
    /// The step of the current tool that mouse input is driving.
    /// </summary>
    public enum SubActionType
    {
        None,
        Selection,
        FormatPainter,
        DragToCopyImageRegion,
        ImageLengthScaleValueDefine,
        ImageDistanceMeasurement,
        ImageAreaMeasurement,
        ImagePixelsMeasurement,
        ImageDPIMeasurement,
    }
}
