using System;

namespace minoTec.Interface
{
    /// <summary>
    /// Kinds of settings a shape can carry. The values are bit flags: ShapeDataSettings ORs the
    /// types of its items together, and callers test a kind with (type &amp; kind) == kind.
    /// </summary>
    [Flags]
    public enum ShapeSettingsType
    {
        None = 0,
        Font = 0x1,
        Outline = 0x2,
        Fill = 0x4,
        Image = 0x8,
        Text = 0x10,
        LinearDimension = 0x20,
        AngularDimension = 0x40,
        LeaderLine = 0x80,
        ScaleBar = 0x100,
        TextEffect = 0x200,
        Pixelation = 0x400,
        Blur = 0x800,
        Shadow = 0x1000,
        Glow = 0x2000,
        WavyLine = 0x4000,
        JaggedRect = 0x8000,
        RoundCorners = 0x10000,
        Highlight = 0x20000,
        Misc = 0x40000,
        All = 0x7FFFF,
    }
}
