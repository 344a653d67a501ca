/*
 * Supplies the basic lines of a LineStyle to a list UI and draws a preview of each one. SetData
 * copies the style's lines into a private list, and Count and enumeration read that list. GetItems
 * always returns a new empty list. DrawItem draws a line along a central line of its cell,
 * computed by UtilGraphic, using the drawer that matches the line's type. A scale factor shrinks
 * the line so no preview is drawn larger than the 24-unit sample size.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using minoTec.Utility;
using minoTec.Render;
using minoTec.Interface;
using System;

namespace minoTec.Domain
{
    public class BasicLinesProvider : IStyleItemsProvider
    {
        private List<BasicLine> _vItems;

        /// <summary>
        /// Upper bound on the drawn size of a preview. Larger lines are scaled down to it, and
        /// smaller ones keep their own size.
        /// </summary>
        private double _sampleLineThickness = 24;

        public int Count
        {
            get 
            {
                if(_vItems != null)
                {
                    return _vItems.Count;
                }
                else
                {
                    return 0;
                }                
            }
        }

        public BasicLinesProvider()
        {
            _vItems = new List<BasicLine>();
        }

        #region IContentProvider Members
        public List<IDataSettings> GetItems()
        {
            // 由于具体的基本线的类型各不相同，
            // 数据内容项统一放置在 LineStyle 中，
            // 所以 GetItems 和 CreateNewItem ，
            // 以及接口 IExtendedToolbox 中的 Add, Delete, Edit, Save 
            // 一切与基本线的数据修改、数据内容相关的操作都无效。
            return new List<IDataSettings>();
        }

        public IDataSettings CreateNewItem()
        {
            return new BasicLine();
        }

        #endregion

        #region IListItemsDrawer<IDataSettings> Members
        public void DrawItem(Graphics g, Rectangle r, IDataSettings item)
        {
            BasicLine line = item as BasicLine;

            Point p1 = Point.Empty, p2 = Point.Empty;
            using (AutoRestoreGraphics ars = new AutoRestoreGraphics(g, GraphicsQuality.High))
            {
                // Items that are not BasicLine, or whose thickness is zero or less, leave the cell
                // blank. This check uses Thickness even for Track and Marker lines.
                if (line != null && line.Thickness > 0)
                {
                    UtilGraphic.CalcRectangleVCentralLine(r, out p1, out p2);

                    double dRatioStretch = CalcLineThicknessFactor(line);
                    // A BasicLineType not listed here draws nothing.
                    switch (line.BasicLineType)
                    {
                        case BasicLineType.Basic:
                            BasicLineDrawer.DrawLine(g, p1, p2, line, dRatioStretch);
                            break;
                        case BasicLineType.Track:
                            TrackLineDrawer.DrawTrackLine(g, line.Color, p1, p2,
                                line.BasicTrack.Height, line.Thickness,
                                line.BasicTrack.Offset, line.BasicTrack.Spacing,
                                dRatioStretch);
                            break;
                        case BasicLineType.Marker:
                            MarkerLineDrawer.DrawLine(g, p1, p2, 
                                line.Thickness, dRatioStretch, line.Marker);
                            break;
                    }
                }                
            }
        }

        public IEnumerator<IDataSettings> GetEnumerator()
        {
            foreach (BasicLine line in _vItems)
            {
                yield return line;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// A null style leaves the list empty. Otherwise the provider holds the style's own
        /// BasicLine objects rather than copies, so later changes to them show in later draws.
        /// </summary>
        public void SetData(LineStyle data)
        {
            _vItems.Clear();

            if(data == null)
            {
                return;
            }

            foreach(BasicLine line in data)
            {
                _vItems.Add(line);
            }
        }

        /// <summary>
        /// The factor is min(size, 24) / size. The size is the thickness for Basic lines, the track
        /// height for Track lines and the marker height for Marker lines. For example, a 48-thick
        /// basic line gets 24 / 48 = 0.5, and a 10-thick one gets 10 / 10 = 1. A size of zero or
        /// less gives 1, and a type not listed here gives 0.
        /// </summary>
        private double CalcLineThicknessFactor(BasicLine line)
        {
            double dRatioStretch = 0;
            switch (line.BasicLineType)
            {
                case BasicLineType.Basic:
                    {
                        double lWidth = Math.Min(line.Thickness, _sampleLineThickness);
                        if (line.Thickness > 0)
                        {
                            dRatioStretch = lWidth / line.Thickness;
                        }
                        else
                        {
                            dRatioStretch = 1;
                        }
                    }

                    break;
                case BasicLineType.Track:
                    {
                        double lWidth = Math.Min(line.BasicTrack.Height, _sampleLineThickness);
                        
                        if (line.BasicTrack.Height > 0)
                        {
                            dRatioStretch = lWidth / line.BasicTrack.Height;
                        }
                        else
                        {
                            dRatioStretch = 1;
                        }
                    }

                    break;
                case BasicLineType.Marker:
                    {
                        double markerHeight = MarkerDataHelper.GetMarkerHeight(line.Marker);
                        double lHeight = Math.Min(markerHeight, _sampleLineThickness);

                        if (markerHeight > 0)
                        {
                            dRatioStretch = lHeight / markerHeight;
                        }
                        else
                        {
                            dRatioStretch = 1;
                        }
                    }
                    break;
            }

            return dRatioStretch;
        }
        #endregion
    }
}
