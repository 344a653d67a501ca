/*
 * Holds a snapshot of shape state as plain settable properties with no logic: outline and Bezier
 * points, elbow-line data, corner radii, arc, callout-box and arrow settings, directions, and the
 * current flip result.
 */
using System.Drawing;
using System.Collections.Generic;
using minoTec.Interface;

namespace minoTec.Render
{
    public class ShapeFlipBackupData
    {
        /// <summary>
        /// Lists are stored by reference, so later changes to a stored list show through here.
        /// </summary>
        public List<PointF> Points { get; set; }
        public List<PointF> BezierControlPoints { get; set; }
        /// <summary>
        /// Reference-typed properties stay null until set; value-typed ones start at their
        /// defaults.
        /// </summary>
        public ElbowLineData ElbowLineData { get; set; }
        public FlipResult CurrentFlip { get; set; }
        public double RectCornerRadius { get; set; }
        public double RectCornerRadius2 { get; set; }
        public RectCorner RectCorner { get; set; }
        public HorizontalDirection HorizontalDirection { get; set; }
        public PrimaryBasePosition PrimaryBasePosition { get; set; }
        public ShearDirection ShearDirection { get; set; }
        public double ArcStartAngle { get; set; }
        public double ArcSweepAngle { get; set; }
        public double InnerArcSizeFactor { get; set; }
        public PointF ArcStartingPoint { get; set; }
        public PointF ArcEndingPoint { get; set; }
        public double ArcMidPointDistance { get; set; }
        public PointF CalloutBoxTip { get; set; }
        public BoxBasePoint CalloutBoxBasePoint { get; set; }
        public PointF CalloutBoxMidPoint { get; set; }
        public double CalloutBoxBaseBarPos { get; set; }
        public double CalloutBoxBasePointAngle { get; set; }
        public PointF BezierControlPoint { get; set; }
        public ArrowDirection ArrowDirection { get; set; }
        public double TipPosition { get; set; }
        public VerticalDirection VerticalDirection { get; set; }
        public double XStartPosition { get; set; }
    } 
}
