/*
 * Turns a polyline or a single segment into a wavy path (cosine, sine, half wave, two zig-zag
 * styles, or square steps) and stores the result at three levels of point density. Each UpdateWave
 * call clears the stored points and switches on the pattern to an Update method. That method walks
 * consecutive point pairs and passes each pair to one of the two AddWavePoints overloads, which
 * keep straight leads for the end offsets, call the curve generator for the middle and append to a
 * target list. The smooth patterns are generated once per resolution; zig-zag and square are
 * generated only into the high list, which is then copied into the low and mid lists. Callers read
 * the result through GetPoints, by zoom factor or by resolution level, optionally reversed.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;

using minoTec.Curve;
using minoTec.Interface;
using minoTec.Utility;

#endregion Using Directives

namespace minoTec.Render
{
  /// <summary>
  /// Class to manage wave line of shape.
  /// </summary>
  internal class WavyLineManager
  {
    #region Member Variables

    /// <summary>
    /// Holds the low, mid and high point lists; it is created in the constructor and not reassigned
    /// anywhere in this class.
    /// </summary>
    private PointsInDifferentResolutions _ptsInDifferentResolutions;

    #endregion Member Variables

    #region Properties

    /// <summary>
    /// The Update and CopyFrom methods write their results by appending to whatever list these
    /// properties return.
    /// </summary>
    public List<PointF> LowResolutionPoints { get => _ptsInDifferentResolutions.LowResolutionPoints; }
    public List<PointF> MidResolutionPoints { get => _ptsInDifferentResolutions.MidResolutionPoints; }
    public List<PointF> HighResolutionPoints { get => _ptsInDifferentResolutions.HighResolutionPoints; }

    #endregion Properties

    #region Constructor

    public WavyLineManager()
    {
      _ptsInDifferentResolutions = new PointsInDifferentResolutions();
    }

    #endregion Constructor

    #region Public Method

    /// <summary>
    /// If there are multiple points, use the continuous point as the target to generate the wave graph
    /// </summary>
    /// <param name="pts"></param>
    /// <param name="settings">Wave line settings</param>
    public void UpdateWave(List<PointF> pts, WavyLineSettings settings)
    {
      // Clearing first means null settings, UseWavyLine off, or a pattern not in the switch all
      // leave every list empty instead of keeping an old wave. It also matters because the segment
      // methods only append.
      Clear();

      if (settings != null && settings.UseWavyLine == true)
      {
        // A pattern value without a case below stores nothing, so GetPoints returns empty lists.
        switch (settings.WavePattern)
        {
          case WavePatternType.CosineWave:
            // Cosine, sine and half wave build each resolution separately; the zig-zag and square
            // cases build only the high list and copy it.
            UpdateCosineWave(pts, settings.VerticalFlip, settings.Ridges, settings.Height, settings.OffsetAtStartPoint, settings.OffsetAtEndPoint);
            break;

          case WavePatternType.SineWave:
            UpdateSineWave(pts, settings.VerticalFlip, settings.Ridges, settings.Height, settings.OffsetAtStartPoint, settings.OffsetAtEndPoint);
            break;

          case WavePatternType.HalfWave:
            UpdateHalfWave(pts, settings.VerticalFlip, settings.Ridges, settings.Height, settings.OffsetAtStartPoint, settings.OffsetAtEndPoint);
            break;

          case WavePatternType.ZigZagLine:
            UpdateZigZagLine(pts, settings.VerticalFlip, settings.Ridges, settings.Height, settings.OffsetAtStartPoint, settings.OffsetAtEndPoint);
            break;

          case WavePatternType.ZigZagLine2:
            UpdateZigZagLine2(pts, settings.VerticalFlip, settings.Ridges, settings.Height, settings.OffsetAtStartPoint, settings.OffsetAtEndPoint);
            break;

          case WavePatternType.SquareLine:
            UpdateSquareLine(pts, settings.VerticalFlip, settings.Ridges, settings.Height, settings.OffsetAtStartPoint, settings.OffsetAtEndPoint);
            break;
        }
      }
    }

    /// <summary>
    /// Update wave line
    /// </summary>
    public void UpdateWave(PointF ptFrom, PointF ptTo, WavyLineSettings settings)
    {
      // Same reset as the list overload, so a skipped or unmatched call leaves all three lists
      // empty.
      Clear();

      // Identical endpoints produce no points at all here, whereas the list overload still sends a
      // zero-length pair to AddWavePoints.
      if (settings != null && settings.UseWavyLine == true && ptFrom != ptTo)
      {
        switch (settings.WavePattern)
        {
          case WavePatternType.CosineWave:
            UpdateCosineWave(ptFrom, ptTo, settings.VerticalFlip, settings.Ridges, settings.Height, settings.OffsetAtStartPoint, settings.OffsetAtEndPoint);
            break;

          case WavePatternType.SineWave:
            UpdateSineWave(ptFrom, ptTo, settings.VerticalFlip, settings.Ridges, settings.Height, settings.OffsetAtStartPoint, settings.OffsetAtEndPoint);
            break;

          case WavePatternType.HalfWave:
            UpdateHalfWave(ptFrom, ptTo, settings.VerticalFlip, settings.Ridges, settings.Height, settings.OffsetAtStartPoint, settings.OffsetAtEndPoint);
            break;

          case WavePatternType.ZigZagLine:
            UpdateZigZagLine(ptFrom, ptTo, settings.VerticalFlip, settings.Ridges, settings.Height, settings.OffsetAtStartPoint, settings.OffsetAtEndPoint);
            break;

          case WavePatternType.ZigZagLine2:
            UpdateZigZagLine2(ptFrom, ptTo, settings.VerticalFlip, settings.Ridges, settings.Height, settings.OffsetAtStartPoint, settings.OffsetAtEndPoint);
            break;

          case WavePatternType.SquareLine:
            UpdateSquareLine(ptFrom, ptTo, settings.VerticalFlip, settings.Ridges, settings.Height, settings.OffsetAtStartPoint, settings.OffsetAtEndPoint);
            break;
        }
      }
    }

    /// <summary>
    /// Clear wave line
    /// </summary>
    public void Clear()
    {
      _ptsInDifferentResolutions.Clear();
    }

    /// <summary>
    /// Copy wave line
    /// </summary>
    /// <param name="data">Copy Data</param>
    public void CopyFrom(WavyLineManager data)
    {
      // Clearing before copying means null data leaves this instance empty rather than keeping its
      // previous wave.
      Clear();

      if (data != null)
      {
        // AddRange copies the PointF values into this instance's lists, so later changes to data's
        // lists do not show up here.
        LowResolutionPoints.AddRange(data.LowResolutionPoints);
        MidResolutionPoints.AddRange(data.MidResolutionPoints);
        HighResolutionPoints.AddRange(data.HighResolutionPoints);
      }
    }

    /// <summary>
    /// Various point information to obtain wave lines
    /// </summary>
    /// <param name="zoomFactor">Zoom factor</param>
    /// <returns>Various point information to obtain wave lines</returns>
    public List<PointF> GetPoints(double zoomFactor)
    {
      // The zero-or-negative check must come before the low check, or an invalid zoom would fall
      // into the low branch. Traced: 0 gives mid, 0.2 and 0.3 give low, 0.31 and 2.99 give mid, 3
      // and above give high. The stored list itself is returned, not a copy.
      if (zoomFactor <= 0)
        return MidResolutionPoints;
      else if (zoomFactor >= 3)
        return HighResolutionPoints;
      else if (zoomFactor <= 0.3)
        return LowResolutionPoints;
      else
        return MidResolutionPoints;
    }

    /// <summary>
    /// Various point information to obtain wave lines
    /// </summary>
    /// <param name="resolution">resolution level</param>
    /// <returns>Various point information to obtain wave lines</returns>
    public List<PointF> GetPoints(ResolutionLevel resolution)
    {
      // Copies into a new list, so callers can change the result without altering the stored wave.
      // Any level other than Low or High gives the mid points.
      List<PointF> pts = new List<PointF>();
      pts.AddRange(resolution == ResolutionLevel.Low ? LowResolutionPoints :
        resolution == ResolutionLevel.High ? HighResolutionPoints : MidResolutionPoints);
      return pts;
    }

    /// <summary>
    /// Obtain the wave line in reverse order
    /// </summary>
    /// <param name="zoomFactor">Zoom factor</param>
    /// <returns>Obtain the wave line in reverse order</returns>
    public List<PointF> GetPointsInReverseOrder(double zoomFactor)
    {
      // GetPoints(double) hands back the stored list, so it is copied before Reverse; reversing
      // pts directly would flip the stored wave in place.
      List<PointF> pts = GetPoints(zoomFactor);
      List<PointF> ptsReverse = new List<PointF>();
      ptsReverse.AddRange(pts);
      ptsReverse.Reverse();
      return ptsReverse;
    }

    /// <summary>
    /// Acquired wave line in reverse order
    /// </summary>
    /// <param name="resolution">resolution level</param>
    /// <returns>Acquired wave line in reverse order</returns>
    public List<PointF> GetPointsInReverseOrder(ResolutionLevel resolution)
    {
      // Reverses a copy of the chosen level, so the stored order is unchanged.
      List<PointF> pts = GetPoints(resolution);
      List<PointF> ptsReverse = new List<PointF>();
      ptsReverse.AddRange(pts);
      ptsReverse.Reverse();
      return ptsReverse;
    }

    #endregion Public Method

    #region Private Method

    /// <summary>
    /// Update Cos Wave
    /// </summary>
    private void UpdateCosineWave(List<PointF> pts, bool verticalFlip, int ridges, double waveHeight, double offsetStart = 0, double offsetEnd = 0)
    {
      // A null list or a single point gives a count of 0 or 1, the loop does not run, and all
      // lists stay empty. Four points make three segments, appended in order. Offsets apply to
      // every segment, not just the ends of the whole polyline, so each segment gets its own
      // straight leads. Where a segment ends with ptTo (an end offset or the straight fallback)
      // and the next starts with ptFrom, the joint coordinate appears twice.
      int count = (pts != null) ? pts.Count : 0;
      for (int i = 0; i < count - 1; i++)
      {
        PointF pt0 = pts[i];
        PointF pt1 = pts[i + 1];

        // The same segment is generated three times, once per resolution level, each into its own
        // list; the generator decides how many points each level gets.
        AddCosineWave(pt0, pt1, verticalFlip, ridges, waveHeight, offsetStart, offsetEnd, ResolutionLevel.Low, LowResolutionPoints);
        AddCosineWave(pt0, pt1, verticalFlip, ridges, waveHeight, offsetStart, offsetEnd, ResolutionLevel.Mid, MidResolutionPoints);
        AddCosineWave(pt0, pt1, verticalFlip, ridges, waveHeight, offsetStart, offsetEnd, ResolutionLevel.High, HighResolutionPoints);
      }
    }

    /// <summary>
    /// Update Cos Wave
    /// </summary>
    private void UpdateCosineWave(PointF ptFrom, PointF ptTo, bool verticalFlip, int ridges, double waveHeight, double offsetStart = 0, double offsetEnd = 0)
    {
      // Single-segment form: one pass per resolution with no loop, so the offsets apply once, at
      // the two given endpoints.
      AddCosineWave(ptFrom, ptTo, verticalFlip, ridges, waveHeight, offsetStart, offsetEnd, ResolutionLevel.Low, LowResolutionPoints);
      AddCosineWave(ptFrom, ptTo, verticalFlip, ridges, waveHeight, offsetStart, offsetEnd, ResolutionLevel.Mid, MidResolutionPoints);
      AddCosineWave(ptFrom, ptTo, verticalFlip, ridges, waveHeight, offsetStart, offsetEnd, ResolutionLevel.High, HighResolutionPoints);
    }

    /// <summary>
    /// Update Cos Wave
    /// </summary>
    private void AddCosineWave(PointF ptFrom, PointF ptTo, bool verticalFlip, int ridges, double waveHeight, double offsetStart, double offsetEnd, ResolutionLevel resolution, List<PointF> ptsWave)
    {
      // Binds the cosine generator, which takes a resolution level, to the shared offset and
      // append logic.
      AddWavePoints(ptFrom, ptTo, verticalFlip, ridges, waveHeight, offsetStart, offsetEnd, resolution, ptsWave, CosWave.GenerateCurve);
    }

    /// <summary>
    /// Update between the two points of the sinusoidal wave graph
    /// </summary>
    private void UpdateSineWave(List<PointF> pts, bool verticalFlip, int ridges, double waveHeight, double offsetStart = 0, double offsetEnd = 0)
    {
      // Same pair walk as the cosine version; fewer than two points adds nothing.
      int count = (pts != null) ? pts.Count : 0;
      for (int i = 0; i < count - 1; i++)
      {
        PointF pt0 = pts[i];
        PointF pt1 = pts[i + 1];

        // One generation per resolution, each appended to the matching list.
        AddSineWave(pt0, pt1, verticalFlip, ridges, waveHeight, offsetStart, offsetEnd, ResolutionLevel.Low, LowResolutionPoints);
        AddSineWave(pt0, pt1, verticalFlip, ridges, waveHeight, offsetStart, offsetEnd, ResolutionLevel.Mid, MidResolutionPoints);
        AddSineWave(pt0, pt1, verticalFlip, ridges, waveHeight, offsetStart, offsetEnd, ResolutionLevel.High, HighResolutionPoints);
      }
    }

    /// <summary>
    /// Update between the two points of the sinusoidal wave graph
    /// </summary>
    private void UpdateSineWave(PointF ptFrom, PointF ptTo, bool verticalFlip, int ridges, double waveHeight, double offsetStart = 0, double offsetEnd = 0)
    {
      // Single segment, three resolutions, no loop.
      AddSineWave(ptFrom, ptTo, verticalFlip, ridges, waveHeight, offsetStart, offsetEnd, ResolutionLevel.Low, LowResolutionPoints);
      AddSineWave(ptFrom, ptTo, verticalFlip, ridges, waveHeight, offsetStart, offsetEnd, ResolutionLevel.Mid, MidResolutionPoints);
      AddSineWave(ptFrom, ptTo, verticalFlip, ridges, waveHeight, offsetStart, offsetEnd, ResolutionLevel.High, HighResolutionPoints);
    }

    /// <summary>
    /// Update between the two points of the sinusoidal wave graph
    /// </summary>
    private void AddSineWave(PointF ptFrom, PointF ptTo, bool verticalFlip, int ridges, double waveHeight, double offsetStart, double offsetEnd, ResolutionLevel resolution, List<PointF> ptsWave)
    {
      // Binds the sine generator, which takes a resolution level.
      AddWavePoints(ptFrom, ptTo, verticalFlip, ridges, waveHeight, offsetStart, offsetEnd, resolution, ptsWave, SineWave.GenerateCurve);
    }

    /// <summary>
    /// Update between two points of semi sinusoidal wave graph
    /// </summary>
    private void UpdateHalfWave(List<PointF> pts, bool verticalFlip, int ridges, double waveHeight, double offsetStart = 0, double offsetEnd = 0)
    {
      // Same pair walk; fewer than two points adds nothing.
      int count = (pts != null) ? pts.Count : 0;
      for (int i = 0; i < count - 1; i++)
      {
        PointF pt0 = pts[i];
        PointF pt1 = pts[i + 1];

        AddHalfWave(pt0, pt1, verticalFlip, ridges, waveHeight, offsetStart, offsetEnd, ResolutionLevel.Low, LowResolutionPoints);
        AddHalfWave(pt0, pt1, verticalFlip, ridges, waveHeight, offsetStart, offsetEnd, ResolutionLevel.Mid, MidResolutionPoints);
        AddHalfWave(pt0, pt1, verticalFlip, ridges, waveHeight, offsetStart, offsetEnd, ResolutionLevel.High, HighResolutionPoints);
      }
    }

    /// <summary>
    /// Update between two points of semi sinusoidal wave graph
    /// </summary>
    private void UpdateHalfWave(PointF ptFrom, PointF ptTo, bool verticalFlip, int ridges, double waveHeight, double offsetStart = 0, double offsetEnd = 0)
    {
      // Single segment, three resolutions.
      AddHalfWave(ptFrom, ptTo, verticalFlip, ridges, waveHeight, offsetStart, offsetEnd, ResolutionLevel.Low, LowResolutionPoints);
      AddHalfWave(ptFrom, ptTo, verticalFlip, ridges, waveHeight, offsetStart, offsetEnd, ResolutionLevel.Mid, MidResolutionPoints);
      AddHalfWave(ptFrom, ptTo, verticalFlip, ridges, waveHeight, offsetStart, offsetEnd, ResolutionLevel.High, HighResolutionPoints);
    }

    /// <summary>
    /// Update between two points of semi sinusoidal wave graph
    /// </summary>
    private void AddHalfWave(PointF ptFrom, PointF ptTo, bool verticalFlip, int ridges, double waveHeight, double offsetStart, double offsetEnd, ResolutionLevel resolution, List<PointF> ptsWave)
    {
      // Uses the half-curve generator from SineWave, which also takes a resolution level.
      AddWavePoints(ptFrom, ptTo, verticalFlip, ridges, waveHeight, offsetStart, offsetEnd, resolution, ptsWave, SineWave.GenerateHalfCurve);
    }

    /// <summary>
    /// between two points
    /// </summary>
    private void UpdateZigZagLine(List<PointF> pts, bool verticalFlip, int ridges, double waveHeight, double offsetStart = 0, double offsetEnd = 0)
    {
      // Null or single-point input leaves all lists empty, because the copies below then copy
      // nothing.
      int count = (pts != null) ? pts.Count : 0;
      for (int i = 0; i < count - 1; i++)
      {
        PointF pt0 = pts[i];
        PointF pt1 = pts[i + 1];

        // This generator takes no resolution level, so only the high list is built, segment by
        // segment.
        AddZigZagLine(pt0, pt1, verticalFlip, ridges, waveHeight, offsetStart, offsetEnd, HighResolutionPoints);
      }

      // Runs after the loop so the low and mid lists get the full high result. All three levels
      // then hold the same points, and GetPoints gives the same path at any zoom.
      LowResolutionPoints.AddRange(HighResolutionPoints);
      MidResolutionPoints.AddRange(HighResolutionPoints);
    }

    /// <summary>
    /// between two points
    /// </summary>
    private void UpdateZigZagLine(PointF ptFrom, PointF ptTo, bool verticalFlip, int ridges, double waveHeight, double offsetStart = 0, double offsetEnd = 0)
    {
      // Builds the single segment into the high list only.
      AddZigZagLine(ptFrom, ptTo, verticalFlip, ridges, waveHeight, offsetStart, offsetEnd, HighResolutionPoints);

      // Copies the high result so the low and mid levels match it.
      LowResolutionPoints.AddRange(HighResolutionPoints);
      MidResolutionPoints.AddRange(HighResolutionPoints);
    }

    /// <summary>
    /// between two points
    /// </summary>
    private void AddZigZagLine(PointF ptFrom, PointF ptTo, bool verticalFlip, int ridges, double waveHeight, double offsetStart, double offsetEnd, List<PointF> ptsWave)
    {
      // Uses the resolution-free AddWavePoints overload.
      AddWavePoints(ptFrom, ptTo, verticalFlip, ridges, waveHeight, offsetStart, offsetEnd, ptsWave, ZigZagLine.GenerateCurve);
    }

    /// <summary>
    /// Update Zig-Zag line
    /// </summary>
    private void UpdateZigZagLine2(List<PointF> pts, bool verticalFlip, int ridges, double waveHeight, double offsetStart = 0, double offsetEnd = 0)
    {
      // Same pair walk; fewer than two points leaves everything empty.
      int count = (pts != null) ? pts.Count : 0;
      for (int i = 0; i < count - 1; i++)
      {
        PointF pt0 = pts[i];
        PointF pt1 = pts[i + 1];

        // High list only; this generator has no resolution parameter.
        AddZigZagLine2(pt0, pt1, verticalFlip, ridges, waveHeight, offsetStart, offsetEnd, HighResolutionPoints);
      }

      // Done after all segments, so the low and mid lists equal the complete high list.
      LowResolutionPoints.AddRange(HighResolutionPoints);
      MidResolutionPoints.AddRange(HighResolutionPoints);
    }

    /// <summary>
    /// Update Zig-Zag line
    /// </summary>
    private void UpdateZigZagLine2(PointF ptFrom, PointF ptTo, bool verticalFlip, int ridges, double waveHeight, double offsetStart = 0, double offsetEnd = 0)
    {
      // Single segment into the high list.
      AddZigZagLine2(ptFrom, ptTo, verticalFlip, ridges, waveHeight, offsetStart, offsetEnd, HighResolutionPoints);

      // Low and mid get the same points as high.
      LowResolutionPoints.AddRange(HighResolutionPoints);
      MidResolutionPoints.AddRange(HighResolutionPoints);
    }

    /// <summary>
    /// Update Zig-Zag line
    /// </summary>
    private void AddZigZagLine2(PointF ptFrom, PointF ptTo, bool verticalFlip, int ridges, double waveHeight, double offsetStart, double offsetEnd, List<PointF> ptsWave)
    {
      // Same as AddZigZagLine except for the second zig-zag generator.
      AddWavePoints(ptFrom, ptTo, verticalFlip, ridges, waveHeight, offsetStart, offsetEnd, ptsWave, ZigZagLine.GenerateCurve2);
    }

    /// <summary>
    /// Update square line
    /// </summary>
    private void UpdateSquareLine(List<PointF> pts, bool verticalFlip, int ridges, double waveHeight, double offsetStart = 0, double offsetEnd = 0)
    {
      // Same pair walk; fewer than two points leaves everything empty.
      int count = (pts != null) ? pts.Count : 0;
      for (int i = 0; i < count - 1; i++)
      {
        PointF pt0 = pts[i];
        PointF pt1 = pts[i + 1];

        // High list only; the square generator has no resolution parameter.
        AddSquareLine(pt0, pt1, verticalFlip, ridges, waveHeight, offsetStart, offsetEnd, HighResolutionPoints);
      }

      // Low and mid become copies of the finished high list.
      LowResolutionPoints.AddRange(HighResolutionPoints);
      MidResolutionPoints.AddRange(HighResolutionPoints);
    }

    /// <summary>
    /// Update square line
    /// </summary>
    private void UpdateSquareLine(PointF ptFrom, PointF ptTo, bool verticalFlip, int ridges, double waveHeight, double offsetStart, double offsetEnd)
    {
      // Unlike the other single-segment updates, the offsets here have no default values, so
      // callers must pass both.
      AddSquareLine(ptFrom, ptTo, verticalFlip, ridges, waveHeight, offsetStart, offsetEnd, HighResolutionPoints);

      // Low and mid mirror the high list.
      LowResolutionPoints.AddRange(HighResolutionPoints);
      MidResolutionPoints.AddRange(HighResolutionPoints);
    }

    /// <summary>
    /// Update square line
    /// </summary>
    private void AddSquareLine(PointF ptFrom, PointF ptTo, bool verticalFlip, int ridges, double waveHeight, double offsetStart, double offsetEnd, List<PointF> ptsWave)
    {
      // Binds the square-step generator to the resolution-free overload.
      AddWavePoints(ptFrom, ptTo, verticalFlip, ridges, waveHeight, offsetStart, offsetEnd, ptsWave, SquareLine.GenerateCurve);
    }

    /// <summary>
    /// Is the offset within range
    /// </summary>
    private bool IsOffsetInRange(PointF ptFrom, PointF ptTo, double offsetStart, double offsetEnd)
    {
      // When neither offset is positive, the length check is skipped and even a very short segment
      // gets a wave.
      if (offsetStart <= 0 && offsetEnd <= 0)
        return true;

      // The endpoint distance must exceed both offsets plus one unit. Example: offsets 10 and 5
      // with a length of 16 give 16 > 16, which is false, so the segment stays straight; a length
      // of 16.5 passes and leaves 1.5 for the wave.
      return UtilGraphic.CalcDistForPoints(ptFrom, ptTo) > offsetStart + offsetEnd + 1;
    }

    /// <summary>
    /// Add wavy points
    /// </summary>
    private void AddWavePoints(PointF ptFrom, PointF ptTo, bool verticalFlip, int ridges, double waveHeight, double offsetStart, double offsetEnd, ResolutionLevel resolution, List<PointF> ptsWave, Func<PointF, PointF, bool, int, double, ResolutionLevel, List<PointF>> func)
    {
      // When the offsets fit, the segment is laid out in path order: an optional straight lead-in
      // from ptFrom, the generated wave, then an optional straight lead-out to ptTo. Offsets of
      // zero or less add no lead and let the wave span the whole segment.
      if (IsOffsetInRange(ptFrom, ptTo, offsetStart, offsetEnd))
      {
        PointF ptConvFrom = ptFrom;
        PointF ptConvTo = ptTo;

        if (offsetStart > 0)
        {
          // The wave's start is moved in from ptFrom by offsetStart, and the straight lead-in
          // (ptFrom, then that point) is added before the wave.
          ptConvFrom = UtilGraphic.CalcPointOnLine(ptFrom, ptTo, offsetStart);
          ptsWave.Add(ptFrom);
          ptsWave.Add(ptConvFrom);
        }

        if (offsetEnd > 0)
        {
          // The argument order is mirrored so the distance is counted back from ptTo. Its points
          // are not added yet, so the output stays in path order.
          ptConvTo = UtilGraphic.CalcPointOnLine(ptTo, ptFrom, offsetEnd);
        }

        // The generator's output is appended unchanged; whether it includes its own end points
        // depends on the generator.
        List<PointF> pts = func(ptConvFrom, ptConvTo, verticalFlip, ridges, waveHeight, resolution);
        ptsWave.AddRange(pts);

        // The lead-out goes after the wave: ptConvTo, then ptTo.
        if (offsetEnd > 0)
        {
          ptsWave.Add(ptConvTo);
          ptsWave.Add(ptTo);
        }
      }
      else
      {
        // When the offsets do not fit, the segment is kept as a straight line of its two
        // endpoints.
        ptsWave.Add(ptFrom);
        ptsWave.Add(ptTo);
      }
    }

    /// <summary>
    /// Add wavy points
    /// </summary>
    private void AddWavePoints(PointF ptFrom, PointF ptTo, bool verticalFlip, int ridges, double waveHeight, double offsetStart, double offsetEnd, List<PointF> ptsWave, Func<PointF, PointF, bool, int, double, List<PointF>> func)
    {
      // Same layout as the resolution overload: optional lead-in, wave, optional lead-out, or a
      // straight pair when the offsets do not fit.
      if (IsOffsetInRange(ptFrom, ptTo, offsetStart, offsetEnd))
      {
        PointF ptConvFrom = ptFrom;
        PointF ptConvTo = ptTo;

        if (offsetStart > 0)
        {
          // Same start inset as in the resolution overload, with the lead-in points added before
          // the wave.
          ptConvFrom = UtilGraphic.CalcPointOnLine(ptFrom, ptTo, offsetStart);
          ptsWave.Add(ptFrom);
          ptsWave.Add(ptConvFrom);
        }

        if (offsetEnd > 0)
        {
          // Measured back from ptTo, as in the resolution overload.
          ptConvTo = UtilGraphic.CalcPointOnLine(ptTo, ptFrom, offsetEnd);
        }

        // The only difference from the other overload: the generator is called without a
        // resolution level.
        List<PointF> pts = func(ptConvFrom, ptConvTo, verticalFlip, ridges, waveHeight);
        ptsWave.AddRange(pts);

        if (offsetEnd > 0)
        {
          // Lead-out points are appended after the wave so the path stays ordered from ptFrom to
          // ptTo.
          ptsWave.Add(ptConvTo);
          ptsWave.Add(ptTo);
        }
      }
      else
      {
        // Fallback for segments too short for their offsets: a straight pair.
        ptsWave.Add(ptFrom);
        ptsWave.Add(ptTo);
      }
    }

    #endregion Private Method
  }
}
