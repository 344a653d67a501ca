using System.Drawing;

namespace minoTec.Interface
{
    /// <summary>
    /// this interface is used to support shape drawing work in a virtual way,
    /// where a shape drawer is call-back by the Shape.Draw function, so we could
    /// pass different drawers to same shape to simulate GDI+ path drawing
    /// </summary>
    public interface IShapeBodyDrawer
    {
        /// <summary>
        /// Outline settings the drawer uses when drawing the body.
        /// </summary>
        OutlineSettings LineSettings { get; }
        void DrawBody(Graphics g, IImageSpaceConverter imageSpaceConverter);
    }
}
