/*
 * Computes and draws the edit handles for a wavy line laid along a straight segment. Init stores
 * the image-to-view converter and the settings, and UpdateControlPoints sets the segment; from
 * these, wave endpoints on both sides and a height handle are derived using the reference
 * settings. The Draw methods convert those points to view coordinates and paint diamonds and
 * assisting lines. The Move...To methods turn a dragged position into new offsets, height or flip
 * in the editable settings exposed by WavyLineSettings, without moving the derived points. Init
 * zeroes the segment, so UpdateControlPoints must follow it before anything draws.
 */
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor {
  //自定义折线图
  internal class WavyLineControlPoints {
    #region Data members
    /// <summary>
    /// Base segment in image coordinates; every other point is derived from it, and while both ends
    /// are equal HasWavyLine is false.
    /// </summary>
    private PointF _ptLineFrom = new PointF();
    private PointF _ptLineTo = new PointF();
    /// <summary>
    /// Wave endpoints on the two parallels of the segment, already inset by the offsets; Left comes
    /// from the shift called with true, Right with false.
    /// </summary>
    private PointF _ptWaveFromLeft = new PointF();
    private PointF _ptWaveToLeft = new PointF();
    private PointF _ptWaveFromRight = new PointF();
    private PointF _ptWaveToRight = new PointF();
    /// <summary>
    /// Midpoint of the left wave segment, or of the right one when the pattern has no left side.
    /// </summary>
    private PointF _ptWaveHeightControlPoint = new PointF();
    private IImageSpaceConverter _imageSpaceConverter;
    /// <summary>
    /// Editable settings that the Move...To methods write; no point computation reads them.
    /// </summary>
    private WavyLineSettings _currentSettings;
    /// <summary>
    /// Reference settings, written only by Init; they drive the derived points, visibility checks
    /// and offset clamping.
    /// </summary>
    private WavyLineSettings _originalSettings;
    private SelectedShapeDrawHelper _selectedShapeDrawer;
    #endregion

    #region Properties
    /// <summary>
    /// True only when the reference settings enable the wave and the segment has nonzero length; it
    /// stays false after Reset.
    /// </summary>
    public bool HasWavyLine {
      get { 
        if (_originalSettings.UseWavyLine) {
          return _ptLineFrom != _ptLineTo;
        }
        else {
          return false;
        }
      }
    }

    /// <summary>
    /// Requires the segment to be longer than both offsets together: length 100 with offsets 30 and
    /// 30 gives 100 &gt; 60, so lines are drawn; 30 and 80 give 110, so they are skipped.
    /// </summary>
    public bool NeedDrawAssistingLine {
      get {
        bool ret = false;
        if (HasWavyLine) {
          double distBetweenLine = UtilGraphic.CalcDistForPoints(_ptLineFrom, _ptLineTo);
          double offsetAtStart = _originalSettings.OffsetAtStartPoint;
          double offsetAtEnd = _originalSettings.OffsetAtEndPoint;
          ret = distBetweenLine > offsetAtStart + offsetAtEnd;
        }
        return ret;
      }
    }
        
    public PointF WaveStartPoint {
      get { 
        if (!HasLeftSideWave) {
          return _ptWaveFromRight;
        }
        return _ptWaveFromLeft;
      }
    }
    public PointF WaveEndPoint {
      get { 
        if (!HasLeftSideWave) {
          return _ptWaveToRight;
        }
        return _ptWaveToLeft;
      }
    }
    public PointF WaveHeightPoint {
      get { return _ptWaveHeightControlPoint; }
    }

    public WavyLineSettings WavyLineSettings
    {
      get { return _currentSettings; }
    }

    public bool HasLeftSideWave {
      get { return WavyLineHelper.HasLeftSideWave(_originalSettings); }
    }

    public bool HasRightSideWave {
      get { return WavyLineHelper.HasRightSideWave(_originalSettings); }
    }
    #endregion

    #region Ctor
    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="selectedShapeDrawer">需要持有一个selectedShapeDrawer来绘制控制点</param>
    public WavyLineControlPoints(SelectedShapeDrawHelper selectedShapeDrawer) {
      _currentSettings = new WavyLineSettings();
      _originalSettings = new WavyLineSettings();
      _selectedShapeDrawer = selectedShapeDrawer;

      Reset();
    }
    #endregion

    #region Public functions
    /// <summary>
    /// Reset runs first and zeroes the segment, so UpdateControlPoints must follow; afterwards only
    /// drags change _currentSettings.
    /// </summary>
    public void Init(IImageSpaceConverter imageSpaceConverter, WavyLineSettings settings) {
      Reset();
      _imageSpaceConverter = imageSpaceConverter;
      _currentSettings.CopyFrom(settings);
      _originalSettings.CopyFrom(settings);
    }

    /// <summary>
    /// Takes only the first two points; a null list or fewer than two points leaves the previous
    /// segment.
    /// </summary>
    public void UpdateControlPoints(List<PointF> pts) {
      if (pts?.Count > 1) {
        this.UpdateControlPoints(pts[0], pts[1]);
      }
    }

    public void UpdateControlPoints(PointF ptFrom, PointF ptTo) {
      SetLine(ptFrom, ptTo);
    }

    public void Draw(Graphics g) {
      if (HasWavyLine) {
        DrawAssistingLine(g);
        DrawControlPoints(g);
      }
    }

    /// <summary>
    /// Like Draw, but paints only the height diamond, not the start and end diamonds.
    /// </summary>
    public void DrawAssitingLineAndHeightPoint(Graphics g) {
      if (HasWavyLine) {
        DrawAssistingLine(g);
        var pt = CoordConverterHelper.Image2View(_imageSpaceConverter, this.WaveHeightPoint);
        _selectedShapeDrawer.DrawDiamondPoint(g, pt);
      }
    }
    public void DrawWithTransformation(Graphics g, PointF ptCenter) {
      if (HasWavyLine) {
        ptCenter = CoordConverterHelper.Image2View(_imageSpaceConverter, ptCenter);
        DrawAssistingLineWithTransformation(g, ptCenter);
        DrawControlPointsWithTransformation(g, ptCenter);
      }
    }
    public void DrawAssitingLineAndHeightPointWithTransformation(Graphics g, PointF ptCenter) {
      if (HasWavyLine) {
        ptCenter = CoordConverterHelper.Image2View(_imageSpaceConverter, ptCenter);
        DrawAssistingLineWithTransformation(g, ptCenter);
        var pt = CoordConverterHelper.Image2View(_imageSpaceConverter, this.WaveHeightPoint);
        UtilGraphic.RelateToPoint(ref pt, ptCenter);
        _selectedShapeDrawer.DrawDiamondPoint(g, pt);
      }
    }

    public void MoveOffsetStartControlPointTo(float x, float y) {
      _currentSettings.OffsetAtStartPoint = CalcOffsetStart(x, y);
    }

    public void MoveOffsetEndControlPointTo(float x, float y) {
      _currentSettings.OffsetAtEndPoint = CalcOffsetEnd(x, y);
    }

    /// <summary>
    /// Height is twice the perpendicular distance because wave points sit at half the height on
    /// each side: a point 15 away gives 30.
    /// </summary>
    public void MoveWaveHeightControlPointTo(float x, float y) {
      var pt = new PointF(x, y);
      double dist = UtilGraphic.CalcDistanceToLine(_ptLineFrom, _ptLineTo, pt);
      _currentSettings.Height = dist * 2;
      PointLinePosition position = UtilGraphic.DeterminePointOnLineSide(_ptLineFrom, _ptLineTo, pt);
      // Single-sided patterns take an absolute flip from the side the point is on; any position
      // other than Left or Right leaves VerticalFlip unchanged.
      if (WavyLineHelper.IsSingleSideWavyLine(_currentSettings.WavePattern)) {
        switch (position) {
        case PointLinePosition.Left:
          _currentSettings.VerticalFlip = false;
          break;
        case PointLinePosition.Right:
          _currentSettings.VerticalFlip = true;
          break;
        }
      }
      else {
        // Two-sided patterns flip relative to the reference: the right side inverts it, any other
        // position restores it.
        if (position == PointLinePosition.Right) {//上下变化
          _currentSettings.VerticalFlip = !_originalSettings.VerticalFlip;
        }
        else {
          _currentSettings.VerticalFlip = _originalSettings.VerticalFlip;
        }
      }
    }

    /// <summary>
    /// Collapses every wave point onto the zeroed segment, so nothing draws until a new segment is
    /// set.
    /// </summary>
    public void Reset() {
      _ptLineFrom = new PointF();
      _ptLineTo = new PointF();

      _ptWaveFromLeft = _ptLineFrom;
      _ptWaveToLeft = _ptLineTo;
      _ptWaveFromRight = _ptLineFrom;
      _ptWaveToRight = _ptLineTo;

      _ptWaveHeightControlPoint = CalcWaveHeightControlPoint();
    }
    #endregion

    #region Private functions
    private void SetLine(PointF ptFrom, PointF ptTo) {
      _ptLineFrom = ptFrom;
      _ptLineTo = ptTo;
      UpdateWaveControlPoints();
    }

    /// <summary>
    /// Shifts the segment by half the height to each side, then insets each shifted copy by the
    /// start offset from its start and by the end offset back from its end. The height handle is
    /// computed last because it is the midpoint of these points.
    /// </summary>
    private void UpdateWaveControlPoints() {
      PointF ptFrom = new PointF(), ptTo = new PointF();
      double halfHeight = _originalSettings.Height / 2;
      double padding1 = _originalSettings.OffsetAtStartPoint;
      double padding2 = _originalSettings.OffsetAtEndPoint;

      UtilGraphic.TransferLineInParallel(_ptLineFrom, _ptLineTo, halfHeight, true, out ptFrom, out ptTo);
      _ptWaveFromLeft = UtilGraphic.CalcPointOnLine(ptFrom, ptTo, padding1);
      _ptWaveToLeft = UtilGraphic.CalcPointOnLine(ptTo, ptFrom, padding2);

      UtilGraphic.TransferLineInParallel(_ptLineFrom, _ptLineTo, halfHeight, false, out ptFrom, out ptTo);
      _ptWaveFromRight = UtilGraphic.CalcPointOnLine(ptFrom, ptTo, padding1);
      _ptWaveToRight = UtilGraphic.CalcPointOnLine(ptTo, ptFrom, padding2);

      _ptWaveHeightControlPoint = CalcWaveHeightControlPoint();
    }

    private void DrawAssistingLine(Graphics g) {
      if (NeedDrawAssistingLine) {
        var pt1 = CoordConverterHelper.Image2View(_imageSpaceConverter, _ptWaveFromLeft);
        var pt2 = CoordConverterHelper.Image2View(_imageSpaceConverter, _ptWaveToLeft);
        var pt3 = CoordConverterHelper.Image2View(_imageSpaceConverter, _ptWaveFromRight);
        var pt4 = CoordConverterHelper.Image2View(_imageSpaceConverter, _ptWaveToRight);

        if (HasLeftSideWave) {
          _selectedShapeDrawer.DrawAssistingLine(g, pt1, pt2);
        }
        if (HasRightSideWave) {
          _selectedShapeDrawer.DrawAssistingLine(g, pt3, pt4);
        }
      }
    }

    private void DrawAssistingLineWithTransformation(Graphics g, PointF ptCenterInViewCoord) {
      if (NeedDrawAssistingLine) {
        var pt1 = CoordConverterHelper.Image2View(_imageSpaceConverter, _ptWaveFromLeft);
        var pt2 = CoordConverterHelper.Image2View(_imageSpaceConverter, _ptWaveToLeft);
        var pt3 = CoordConverterHelper.Image2View(_imageSpaceConverter, _ptWaveFromRight);
        var pt4 = CoordConverterHelper.Image2View(_imageSpaceConverter, _ptWaveToRight);

        if (HasLeftSideWave) {
          UtilGraphic.RelateToPoint(ref pt1, ptCenterInViewCoord);
          UtilGraphic.RelateToPoint(ref pt2, ptCenterInViewCoord);
          _selectedShapeDrawer.DrawAssistingLine(g, pt1, pt2);
        }
        if (HasRightSideWave) {
          UtilGraphic.RelateToPoint(ref pt3, ptCenterInViewCoord);
          UtilGraphic.RelateToPoint(ref pt4, ptCenterInViewCoord);
          _selectedShapeDrawer.DrawAssistingLine(g, pt3, pt4);
        }
      }
    }

    private void DrawControlPoints(Graphics g) {
      if (HasWavyLine) {
        var pt = CoordConverterHelper.Image2View(_imageSpaceConverter, WaveStartPoint);
        _selectedShapeDrawer.DrawDiamondPoint(g, pt);

        pt = CoordConverterHelper.Image2View(_imageSpaceConverter, WaveEndPoint);
        _selectedShapeDrawer.DrawDiamondPoint(g, pt);

        pt = CoordConverterHelper.Image2View(_imageSpaceConverter, WaveHeightPoint);
        _selectedShapeDrawer.DrawDiamondPoint(g, pt);
      }
    }

    private void DrawControlPointsWithTransformation(Graphics g, PointF ptCenterInViewCoord) {
      if (HasWavyLine) {
        var pt = CoordConverterHelper.Image2View(_imageSpaceConverter, WaveStartPoint);
        UtilGraphic.RelateToPoint(ref pt, ptCenterInViewCoord);
        _selectedShapeDrawer.DrawDiamondPoint(g, pt);

        pt = CoordConverterHelper.Image2View(_imageSpaceConverter, WaveEndPoint);
        UtilGraphic.RelateToPoint(ref pt, ptCenterInViewCoord);
        _selectedShapeDrawer.DrawDiamondPoint(g, pt);

        pt = CoordConverterHelper.Image2View(_imageSpaceConverter, WaveHeightPoint);
        UtilGraphic.RelateToPoint(ref pt, ptCenterInViewCoord);
        _selectedShapeDrawer.DrawDiamondPoint(g, pt);
      }
    }

    /// <summary>
    /// Projects the dragged point onto the segment and scales the rate by its length; a zero-length
    /// segment or a rate at or below 0 gives 0. If the result plus the reference end offset reaches
    /// the length it is cut back: rate 0.9 on length 100 gives 90, and with an end offset of 30 it
    /// becomes 70.
    /// </summary>
    private double CalcOffsetStart(float x, float y) {
      double ret = 0.0;
      double rate;
      PointF pt = new PointF(x, y);
      double dist = UtilGraphic.CalcDistForPoints(_ptLineFrom, _ptLineTo);

      if (dist <= 0)
        return 0.0;

      rate = UtilGraphic.ProjectPointOnLine(_ptLineFrom, _ptLineTo, pt);
      if (rate > 0.0) {
        ret = rate * dist;
        if (ret + _originalSettings.OffsetAtEndPoint >= dist) {
          ret = dist - _originalSettings.OffsetAtEndPoint;
        }
      }
      return ret;
    }

    /// <summary>
    /// Mirror of CalcOffsetStart: the projection runs from the end toward the start, and the clamp
    /// uses the reference start offset.
    /// </summary>
    private double CalcOffsetEnd(float x, float y) {
      double ret = 0.0;
      double rate;
      PointF pt = new PointF(x, y);
      double dist = UtilGraphic.CalcDistForPoints(_ptLineFrom, _ptLineTo);

      if (dist <= 0)
        return 0.0;

      rate = UtilGraphic.ProjectPointOnLine(_ptLineTo, _ptLineFrom, pt);
      if (rate > 0.0) {
        ret = rate * dist;
        if (ret + _originalSettings.OffsetAtStartPoint >= dist) {
          ret = dist - _originalSettings.OffsetAtStartPoint;
        }
      }
      return ret;
    }

    private PointF CalcWaveHeightControlPoint() {
      if (HasLeftSideWave) {
        return UtilGraphic.CalcLineCenter(_ptWaveFromLeft, _ptWaveToLeft);
      }
      else {
        return UtilGraphic.CalcLineCenter(_ptWaveFromRight, _ptWaveToRight);
      }
    }
    #endregion
  }
}
