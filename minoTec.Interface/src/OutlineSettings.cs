/*
 * Describes how an outline is stroked: thickness, colour, dash pattern and offset, line join,
 * start and end arrow heads, an optional line style, and round caps at either end. OutlineType
 * picks between plain colour and line-style mode. The arrow and line-style objects are created in
 * the constructor and then updated in place by SetData, RemoveLineArrows, CopyFrom and Reset.
 * Clone builds a new instance and fills it through CopyFrom.
 */
using System;
using System.Linq;

using System.Drawing;

namespace minoTec.Interface
{
    /// <summary> OutlineSettings class to handle the colored solid outline, 
    ///            and outline with line-arrow-head or line-styles</summary>
    public class OutlineSettings : IDataSettings, ICloneable
    {
        public const double MinThickness = 0;
        public const double MaxThickness = 1000000;

        private double _thickness = 1;
        private SimpleColor _color = SimpleColor.FromRGB(Constants.DefaultForegroundColor);

        private string _dashPattern = "Solid";
        private double _dashOffset = 0;
        private System.Drawing.Drawing2D.LineJoin _join = System.Drawing.Drawing2D.LineJoin.Round;

        private LineArrowHead _startArrow;
        private LineArrowHead _endArrow;
        private LineStyle _lineStyle;
        private OutlineType _type;
        private bool _startRoundCap; // custom round cap from path starting point
        private bool _endRoundCap; // custom round cap from path ending point

        public double Thickness { get { return _thickness; } set { _thickness = value; } }
        public string DashPattern { get { return _dashPattern; } set { _dashPattern = value; } }
        public double DashOffset { get { return _dashOffset; } set { _dashOffset = value; } }
        public System.Drawing.Drawing2D.LineJoin Join { get { return _join; } set { _join = value; } }
        public SimpleColor Color { get { return _color; } set { _color = value; } }
        public OutlineType OutlineType { get { return _type; } set { _type = value; } }
        public LineArrowHead StartArrow { get => _startArrow; set => _startArrow = value; }
        public LineArrowHead EndArrow { get => _endArrow; set => _endArrow = value; }
        public LineStyle LineStyle { get => _lineStyle; set => _lineStyle = value; }

        public bool HasStartArrow => _startArrow.HasData;
        public bool HasEndArrow => _endArrow.HasData;

        public bool HasLineStyle
        {
            get
            {
                // A line style that holds items still reports false unless the type is LineStyle.
                if (_type != OutlineType.LineStyle) return false;
                return _lineStyle.ItemCount > 0;
            }
        }

        public bool StartRoundCap { get => _startRoundCap; set => _startRoundCap = value; }
        public bool EndRoundCap { get => _endRoundCap; set => _endRoundCap = value; }

        public OutlineSettings()
        {
            _type = OutlineType.Color;
            _startArrow = new LineArrowHead();
            _endArrow = new LineArrowHead();
            _lineStyle = new LineStyle();
            _startRoundCap = false;
            _endRoundCap = false;
        }

        /// <summary>
        /// Switches to plain colour mode with thickness 1, round joins and no arrows. The dash
        /// settings, line style and round caps are left unchanged.
        /// </summary>
        public void SetData(System.Drawing.Color cr)
        {
            _type = OutlineType.Color;
            _color = SimpleColor.FromDotNetColor(cr);
            _thickness = 1;
            _join = System.Drawing.Drawing2D.LineJoin.Round;
            _startArrow.Reset();
            _endArrow.Reset();
        }

        public DashDef GetDash()
        {
            // A new DashDef is built on every call, so changing it does not change these settings
            // until it is passed back to SetDash.
            return new DashDef(_dashPattern, _dashOffset);
        }

        public void SetDash(DashDef dash)
        {
            // A null dash is ignored, and the current pattern and offset stay.
            if (dash != null)
            {
                _dashPattern = dash.Pattern;
                _dashOffset = dash.Offset;
            }
        }

        public void RemoveLineArrows()
        {
            _startArrow.Reset();
            _endArrow.Reset();
        }

        public object Clone()
        {
            var item = new OutlineSettings();
            item.CopyFrom(this);
            return item;
        }

        public void CopyFrom(IDataSettings data)
        {
            // Data of any other IDataSettings type is ignored.
            if (data is OutlineSettings temp)
            {
                Thickness = temp.Thickness;
                Color.CopyFrom(temp.Color);
                DashPattern = temp.DashPattern;
                DashOffset = temp.DashOffset;
                Join = temp.Join;
                OutlineType = temp.OutlineType;
                StartRoundCap = temp.StartRoundCap;
                EndRoundCap = temp.EndRoundCap;

                // The arrows and line style are copied into this object's own instances through
                // their CopyFrom calls, so the source and the copy do not share them.
                StartArrow.CopyFrom(temp.StartArrow);
                EndArrow.CopyFrom(temp.EndArrow);
                LineStyle.CopyFrom(temp.LineStyle);
            }
        }

        public void Reset()
        {
            _thickness = 1;
            // Unlike the nested objects, the colour is replaced by a newly built default value.
            _color = SimpleColor.FromRGB(Constants.DefaultForegroundColor);
            _dashPattern = "Solid";
            _dashOffset = 0;
            _join = System.Drawing.Drawing2D.LineJoin.Round;
            _type = OutlineType.Color;
            _startRoundCap = false;
            _endRoundCap = false;

            _startArrow.Reset();
            _endArrow.Reset();
            _lineStyle.Reset();
        }
    }
}
