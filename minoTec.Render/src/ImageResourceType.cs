namespace minoTec.Render
{
  /// <summary>
  /// Image resource type
  /// </summary>
  public enum ImageResourceType
  {
    /// <summary>
    /// Shape Fill
    /// </summary>
    ShapeFill,

    /// <summary>
    /// Text Filling
    /// </summary>
    TextFill,

    /// <summary>
    /// Shadow
    /// </summary>
    Shadow,

    /// <summary>
    /// Blur effect
    /// </summary>
    BlurImage,

    /// <summary>
    /// Pixalation Effect
    /// </summary>
    Pixelation,

    /// <summary>
    /// Bullet
    /// </summary>
    BulletImage,
  }
}
