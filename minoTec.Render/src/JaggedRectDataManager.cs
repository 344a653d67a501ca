/*
 * Builds the outline of a rectangle whose four sides can each be drawn as a wavy or irregular line
 * instead of a straight edge. UpdateRectangle stores the rectangle and regenerates each patterned
 * side from its two corner points and that side's settings in the JaggedRectData. The four
 * Get…Line methods then return the points for one side, taken from the matching line manager. A
 * side falls back to a plain two-point segment between its corners when it has no pattern or its
 * manager yields no points. Before the first UpdateRectangle call the rectangle is empty, so every
 * corner is (0,0).
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using minoTec.Utility;
using minoTec.Interface;

namespace minoTec.Render
{
    /// <summary>
    /// 该类用来管理锯齿矩形使用的数据以及辅助功能。
    /// </summary>
    public class JaggedRectDataManager
    {
        /// <summary>
        /// Side settings read on every call; each side's PatternType decides whether the wavy
        /// manager, the irregular manager or neither is used.
        /// </summary>
        JaggedRectData _data;

        WavyLineManager _wavyLineLeft;
        WavyLineManager _wavyLineTop;
        WavyLineManager _wavyLineRight;
        WavyLineManager _wavyLineBottom;

        IrregularLineManager _irregularLineLeft;
        IrregularLineManager _irregularLineTop;
        IrregularLineManager _irregularLineRight;
        IrregularLineManager _irregularLineBottom;

        /// <summary>
        /// Starts as an empty rectangle and is replaced only by UpdateRectangle, so the corner
        /// properties below depend on that call having been made.
        /// </summary>
        RectangleF _rect;

        public PointF LeftTop
        {
            get
            {
                return new PointF(_rect.Left, _rect.Top);
            }
        }

        public PointF RightTop
        {
            get
            {
                return new PointF(_rect.Right, _rect.Top);
            }
        }

        public PointF LeftBottom
        {
            get
            {
                return new PointF(_rect.Left, _rect.Bottom);
            }
        }

        public PointF RightBottom
        {
            get
            {
                return new PointF(_rect.Right, _rect.Bottom);
            }
        }

        /// <summary>
        /// Creates one wavy and one irregular manager for every side up front, so switching a
        /// side's PatternType later needs no new objects.
        /// </summary>
        public JaggedRectDataManager( JaggedRectData data )
        {
            _rect = new RectangleF();

            this._data = data;

            _wavyLineLeft = new WavyLineManager();
            _wavyLineTop = new WavyLineManager();
            _wavyLineRight = new WavyLineManager();
            _wavyLineBottom = new WavyLineManager();

            _irregularLineLeft = new IrregularLineManager();
            _irregularLineTop = new IrregularLineManager();
            _irregularLineRight = new IrregularLineManager();
            _irregularLineBottom = new IrregularLineManager();
        }

        /// <summary>
        /// Top side runs from LeftTop to RightTop, the same order UpdateRectangle uses to build it.
        /// With reverseOrder the list runs right to left.
        /// </summary>
        public List<PointF> GetTopLine(ResolutionLevel resolution, bool reverseOrder = false)
        {
            List<PointF> ptList = new List<PointF>();

            JaggedEdgeType lineType = _data.TopSide.PatternType;
            if ( JaggedLineHelper.IsWavyLine( lineType ) )
            {
                ptList = _wavyLineTop.GetPoints( resolution );
            }
            else if ( JaggedLineHelper.IsIrregularLine( lineType ) )
            {
                ptList = _irregularLineTop.GetPoints( false );
            }

            // Covers both a side type that is neither wavy nor irregular and a manager that
            // produced nothing, for example when UpdateRectangle has not run yet. The side then
            // becomes the straight segment between its two corners.
            if ( ptList.Count <= 0 )
            {
                UtilCollections.AddPointsToList( ptList, LeftTop, RightTop );
            }

            // The list is reversed in place, so callers can chain sides into one closed path
            // without reordering points themselves.
            if (reverseOrder)
            {
                ptList.Reverse();
            }

            return ptList;
        }

        /// <summary>
        /// Left side runs from LeftBottom up to LeftTop, matching the start and end points passed
        /// in UpdateRectangle.
        /// </summary>
        public List<PointF> GetLeftLine( ResolutionLevel resolution, bool reverseOrder = false)
        {
            List<PointF> ptList = new List<PointF>();

            JaggedEdgeType lineType = _data.LeftSide.PatternType;
            if ( JaggedLineHelper.IsWavyLine( lineType ) )
            {
                ptList = _wavyLineLeft.GetPoints( resolution );
            }
            else if ( JaggedLineHelper.IsIrregularLine( lineType ) )
            {
                ptList = _irregularLineLeft.GetPoints( false );
            }
            
            if ( ptList.Count <= 0 )
            {
                UtilCollections.AddPointsToList( ptList, LeftBottom, LeftTop );
            }
            
            if ( reverseOrder )
            {
                ptList.Reverse();
            }

            return ptList;
        }

        /// <summary>
        /// Right side also runs bottom to top (RightBottom to RightTop), so a clockwise outline
        /// needs reverseOrder here but not on the left.
        /// </summary>
        public List<PointF> GetRightLine( ResolutionLevel resolution, bool reverseOrder = false)
        {
            List<PointF> ptList = new List<PointF>();

            JaggedEdgeType lineType = _data.RightSide.PatternType;
            if ( JaggedLineHelper.IsWavyLine( lineType ) )
            {
                ptList = _wavyLineRight.GetPoints( resolution );
            }
            else if ( JaggedLineHelper.IsIrregularLine( lineType ) )
            {
                ptList = _irregularLineRight.GetPoints( false );
            }
            
            if ( ptList.Count <= 0 )
            {
                UtilCollections.AddPointsToList( ptList, RightBottom, RightTop );
            }
            
            if ( reverseOrder )
            {
                ptList.Reverse();
            }

            return ptList;
        }
        
        /// <summary>
        /// Bottom side runs from LeftBottom to RightBottom, the same direction as the top.
        /// </summary>
        public List<PointF> GetBottomLine( ResolutionLevel resolution, bool reverseOrder = false)
        {
            List<PointF> ptList = new List<PointF>();

            JaggedEdgeType lineType = _data.BottomSide.PatternType;
            if ( JaggedLineHelper.IsWavyLine( lineType ) )
            {
                ptList = _wavyLineBottom.GetPoints( resolution );
            }
            else if ( JaggedLineHelper.IsIrregularLine( lineType ) )
            {
                ptList = _irregularLineBottom.GetPoints( false );
            }
            
            if ( ptList.Count <= 0 )
            {
                UtilCollections.AddPointsToList( ptList, LeftBottom, RightBottom );
            }

            if ( reverseOrder )
            {
                ptList.Reverse();
            }

            return ptList;
        }

        /// <summary>
        /// Must be called whenever the rectangle or any side's pattern settings change, because the
        /// Get…Line methods only read points cached in the managers. Each side uses the same start
        /// and end corners that its getter uses for the fallback segment.
        /// </summary>
        public void UpdateRectangle(RectangleF r)
        {
            _rect = r;

            // Shared by all four sides; it is set from the side's own PatternType right before
            // each UpdateLine call, so a value left over from an earlier side is never passed on.
            string patternName = string.Empty;
            if ( JaggedLineHelper.IsWavyLine( _data.LeftSide.PatternType ) )
            {
                _wavyLineLeft.UpdateWave( LeftBottom, LeftTop, _data.LeftSide.WavyLineData );
            }
            else if ( JaggedLineHelper.IsIrregularLine( _data.LeftSide.PatternType ) )
            {
                patternName = JaggedLineHelper.GetIrregularLinePatternName(_data.LeftSide.PatternType);
                _irregularLineLeft.UpdateLine( LeftBottom, LeftTop, patternName, _data.LeftSide.IrregularLineData );
            }

            if ( JaggedLineHelper.IsWavyLine( _data.TopSide.PatternType ) )
            {
                _wavyLineTop.UpdateWave( LeftTop, RightTop, _data.TopSide.WavyLineData );
            }
            else if ( JaggedLineHelper.IsIrregularLine( _data.TopSide.PatternType ) )
            {
                patternName = JaggedLineHelper.GetIrregularLinePatternName(_data.TopSide.PatternType);
                _irregularLineTop.UpdateLine( LeftTop, RightTop, patternName, _data.TopSide.IrregularLineData );
            }

            if ( JaggedLineHelper.IsWavyLine( _data.RightSide.PatternType ) )
            {
                _wavyLineRight.UpdateWave( RightBottom, RightTop, _data.RightSide.WavyLineData );
            }
            else if ( JaggedLineHelper.IsIrregularLine( _data.RightSide.PatternType ) )
            {
                patternName = JaggedLineHelper.GetIrregularLinePatternName(_data.RightSide.PatternType);
                _irregularLineRight.UpdateLine( RightBottom, RightTop, patternName, _data.RightSide.IrregularLineData );
            }

            if ( JaggedLineHelper.IsWavyLine( _data.BottomSide.PatternType ) )
            {
                _wavyLineBottom.UpdateWave( LeftBottom, RightBottom, _data.BottomSide.WavyLineData );
            }
            else if ( JaggedLineHelper.IsIrregularLine( _data.BottomSide.PatternType ) )
            {
                patternName = JaggedLineHelper.GetIrregularLinePatternName(_data.BottomSide.PatternType);
                _irregularLineBottom.UpdateLine( LeftBottom, RightBottom, patternName, _data.BottomSide.IrregularLineData );

            }
        }
    }
}
