/*
 * Builds a single template cloud shape once, in the static constructor, which CloudData instances
 * then copy and rescale. Fixed polylines are set up first and deep-copied. A table of touch points
 * then splices neighbouring lines: it inserts an interpolated point into one line and hands the
 * same point to the previous or next line, with neighbours counted cyclically. The border is
 * assembled by appending a chosen stretch of each spliced line, and the extent is measured from
 * that border. Each step in the static constructor reads what the step before it built, so their
 * order is fixed.
 */
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    /// <summary>
    /// All state is static and complete once the static constructor finishes. The properties return
    /// the live lists and polyline rather than copies, so changing them would alter the template
    /// seen by every later CloudData.
    /// </summary>
    internal class CloudDataProvider
    {
        public static List<PolylineData> CurveLines
        {
            get { return _vLines; }
        }

        /// <summary>
        /// Counts the spliced lines in _vLines, which equals the number of initial polylines
        /// because ConstructCurveLines copies them one for one.
        /// </summary>
        public static int CurveLineCount
        {
            get { return _vLines.Count; }
        }

        public static PolylineData Border
        {
            get { return _border; }
        }

        /// <summary>
        /// Adds one to each span, so bounds running from 0 to 600 give a width of 601. CloudData
        /// divides template coordinates by these sizes when it scales into a target rectangle.
        /// </summary>
        public static RectangleF Extent
        {
            get
            {
                return new RectangleF((float)_left, (float)_top, (float)(_right - _left + 1), (float)(_bottom - _top + 1));
            }
        }

        #region Static Members

        /// <summary>
        /// Runs before the first access to any member, so callers always see a fully built
        /// template. Each table entry supplies a line index, a vertex index on that line, a
        /// fractional position along a segment, and a connect type. These are consumed through the
        /// LineIndex, VertexIndex, Position and ConnectType properties.
        /// </summary>
        static CloudDataProvider()
        {
            _touchPoints = new TouchPointInfo[]{
                     new TouchPointInfo( 0, 1,  0.715648114681243, TouchPointConnectType.ConnectPrevious ),
                     new TouchPointInfo( 0, 30, 0.550716519355773, TouchPointConnectType.ConnectNext ),
                     new TouchPointInfo( 2, 2,  0.22789080440998,  TouchPointConnectType.ConnectPrevious ),
                     new TouchPointInfo( 3, 2,  0.873507976531982, TouchPointConnectType.ConnectPrevious ),
                     new TouchPointInfo( 3, 31, 0.185959070920944, TouchPointConnectType.ConnectNext ),
                     new TouchPointInfo( 4, 25, 0.900401175022125, TouchPointConnectType.ConnectNext ),
                     new TouchPointInfo( 6, 10, 0.853040039539337, TouchPointConnectType.ConnectPrevious ),
                     new TouchPointInfo( 7, 2,  0.59483391046524,  TouchPointConnectType.ConnectPrevious ),
                     new TouchPointInfo( 7, 30, 0.568699955940246, TouchPointConnectType.ConnectNext ),
                     new TouchPointInfo( 9, 2,  0.677994310855865, TouchPointConnectType.ConnectPrevious ),
                     new TouchPointInfo( 10, 5, 0.627446949481964, TouchPointConnectType.ConnectPrevious ),
                             };

            // CalculateExtents later writes all four bounds through its out parameters, so this
            // assignment only holds until then.
            _left = _top = 0;

            // ConstructCurveLines needs _vLinesInitial and the touch-point table. ConstructBorder
            // reads the spliced _vLines and the table again. CalculateExtents needs the finished
            // _border.
            SetupPoints();
            ConstructCurveLines();
            ConstructBorder();

            CalculateExtents();
        }

        private static void CalculateExtents()
        {
            // The bounds come from the border points alone; curve-line points left out of the
            // border do not enlarge the extent.
            UtilGraphic.CalcExtents(_border.Points, out _left, out _top, out _right, out _bottom);
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Fills _vLinesInitial with the fixed template polylines. Their position in the list is
        /// the line index that the touch-point table and the cyclic neighbour lookups refer to, so
        /// the order of the Add calls matters.
        /// </summary>
        private static void SetupPoints()
        {
            PolylineData line = null;

            _vLinesInitial = new List<PolylineData>();

            line = new PolylineData(new double[,]{
                        {57.66559, 217.1227}, 
                        {55.31946, 207.0522}, 
                        {53.69464, 197.0008}, 
                        {52.76392, 187.004}, 
                        {52.49997, 177.0975}, 
                        {52.87555, 167.317}, 
                        {53.86337, 157.6979}, 
                        {55.43616, 148.2758}, 
                        {57.56662, 139.0865}, 
                        {60.22748, 130.1656}, 
                        {63.39148, 121.5485}, 
                        {67.03134, 113.2709}, 
                        {71.11975, 105.3684}, 
                        {75.62949, 97.87666}, 
                        {80.53323, 90.83124}, 
                        {85.80374, 84.26773}, 
                        {91.4137, 78.22176}, 
                        {97.33588, 72.72893}, 
                        {103.5429, 67.82483}, 
                        {110.0077, 63.54507}, 
                        {116.7027, 59.92526}, 
                        {123.6009, 57.00101}, 
                        {130.6748, 54.80791}, 
                        {137.8973, 53.38156}, 
                        {145.2411, 52.75758}, 
                        {152.6788, 52.97157}, 
                        {160.1833, 54.05913}, 
                        {167.7271, 56.05586}, 
                        {175.2831, 58.99738}, 
                        {182.824, 62.91927}, 
                        {190.3224, 67.85713}, 
                        {197.7512, 73.8466}, 
                        {205.083, 80.92326}, 
                        {212.2906, 89.12273}});
            _vLinesInitial.Add(line);

            line = new PolylineData(new double[,]{
                        {194.6656, 70.49773},
                        {196.6463, 65.32635},
                        {198.8528, 60.40498},
                        {201.2729, 55.73636},
                        {203.8939, 51.32326},
                        {206.7034, 47.16841},
                        {209.6891, 43.27459},
                        {212.8385, 39.64454},
                        {216.1392, 36.28101},
                        {219.5787, 33.18678},
                        {223.1447, 30.36458},
                        {226.8245, 27.81717},
                        {230.606, 25.54731},
                        {234.4766, 23.55776},
                        {238.4238, 21.85126},
                        {242.4353, 20.43058},
                        {246.4986, 19.29846},
                        {250.6013, 18.45766},
                        {254.731, 17.91095},
                        {258.8751, 17.66106},
                        {263.0214, 17.71077},
                        {267.1573, 18.06281},
                        {271.2705, 18.71995},
                        {275.3485, 19.68494},
                        {279.3788, 20.96053},
                        {283.3491, 22.54949},
                        {287.2469, 24.45457},
                        {291.0598, 26.67851},
                        {294.7752, 29.22408},
                        {298.3809, 32.09403},
                        {301.8644, 35.29111},
                        {305.2133, 38.81809},
                        {308.415, 42.67771},
                        {311.4572, 46.87273}});
            _vLinesInitial.Add(line);

            line = new PolylineData(new double[,]{
                        {307.3902, 63.63835}, 
                        {309.2845, 56.07446}, 
                        {311.4293, 49.05869}, 
                        {313.8082, 42.57795}, 
                        {316.4051, 36.61911}, 
                        {319.2038, 31.16906}, 
                        {322.188, 26.21469}, 
                        {325.3415, 21.7429}, 
                        {328.648, 17.74055}, 
                        {332.0914, 14.19454}, 
                        {335.6555, 11.09177}, 
                        {339.3239, 8.419106}, 
                        {343.0804, 6.163452}, 
                        {346.9089, 4.311691}, 
                        {350.793, 2.850708}, 
                        {354.7167, 1.767387}, 
                        {358.6636, 1.048622}, 
                        {362.6174, 0.6812973}, 
                        {366.5621, 0.652298}, 
                        {370.4814, 0.9485168}, 
                        {374.3589, 1.556831}, 
                        {378.1786, 2.464142}, 
                        {381.9241, 3.657333}, 
                        {385.5793, 5.123283}, 
                        {389.1279, 6.848885}, 
                        {392.5537, 8.82103}, 
                        {395.8405, 11.0266}, 
                        {398.9719, 13.45248}, 
                        {401.9319, 16.08557}, 
                        {404.7042, 18.91274}, 
                        {407.2725, 21.92089}, 
                        {409.6206, 25.09691}, 
                        {411.7323, 28.42767}, 
                        {413.5914, 31.90007}});
            _vLinesInitial.Add(line);

            line = new PolylineData(new double[,]{
                        {403.2906,53.03938}, 
                        {406.7294,45.27522}, 
                        {410.4446,38.15724}, 
                        {414.4126,31.67683}, 
                        {418.6097,25.82533}, 
                        {423.0122,20.59412}, 
                        {427.5964,15.97453}, 
                        {432.3386,11.95795}, 
                        {437.2151,8.535728}, 
                        {442.2021,5.699219}, 
                        {447.2761,3.439781}, 
                        {452.4133,1.748787}, 
                        {457.59,0.6175842}, 
                        {462.7825,0.03752899}, 
                        {467.9671,0}, 
                        {473.1201,0.4963379}, 
                        {478.2178,1.517906}, 
                        {483.2366,3.056068}, 
                        {488.1526,5.102188}, 
                        {492.9423,7.647614}, 
                        {497.5819,10.68372}, 
                        {502.0478,14.20185}, 
                        {506.3161,18.19337}, 
                        {510.3633,22.64964}, 
                        {514.1656,27.56203}, 
                        {517.6994,32.92188}, 
                        {520.9409,38.72055}, 
                        {523.8664,44.94942}, 
                        {526.4523,51.59984}, 
                        {528.6747,58.66316}, 
                        {530.5103,66.13075}, 
                        {531.9349,73.99397}, 
                        {532.9252,82.24417}, 
                        {533.4573,90.87273}});
            _vLinesInitial.Add(line);

            line = new PolylineData(new double[,]{
                        {532.7906, 75.87273}, 
                        {538.447, 78.77489}, 
                        {543.7768, 82.02301}, 
                        {548.7824, 85.5977}, 
                        {553.4665, 89.47954}, 
                        {557.8315, 93.64912}, 
                        {561.88, 98.08707}, 
                        {565.6145, 102.7739}, 
                        {569.0376, 107.6903}, 
                        {572.1517, 112.8169}, 
                        {574.9595, 118.1341}, 
                        {577.4634, 123.6227}, 
                        {579.666, 129.2632}, 
                        {581.5699, 135.0361}, 
                        {583.1774, 140.9222}, 
                        {584.4913, 146.902}, 
                        {585.514, 152.9561}, 
                        {586.2482, 159.065}, 
                        {586.6961, 165.2094}, 
                        {586.8605, 171.3699}, 
                        {586.7439, 177.5271}, 
                        {586.3488, 183.6615}, 
                        {585.6777, 189.7537}, 
                        {584.7332, 195.7844}, 
                        {583.5178, 201.7342}, 
                        {582.034, 207.5836}, 
                        {580.2844, 213.3132}, 
                        {578.2715, 218.9037}, 
                        {575.9979, 224.3356}, 
                        {573.4661, 229.5894}, 
                        {570.6785, 234.6459}, 
                        {567.6378, 239.4856}, 
                        {564.3465, 244.0891}, 
                        {560.8071, 248.437}});
            _vLinesInitial.Add(line);

            line = new PolylineData(new double[,]{
                        {581.0406, 213.7477}, 
                        {584.1904, 219.1895}, 
                        {587.0763, 224.9587}, 
                        {589.6936, 231.0281}, 
                        {592.0378, 237.3705}, 
                        {594.1044, 243.9587}, 
                        {595.8888, 250.7654}, 
                        {597.3864, 257.7634}, 
                        {598.5926, 264.9255}, 
                        {599.5029, 272.2245}, 
                        {600.1129, 279.6331}, 
                        {600.4177, 287.124}, 
                        {600.413, 294.6702}, 
                        {600.0941, 302.2442}, 
                        {599.4565, 309.819}, 
                        {598.4957, 317.3672}, 
                        {597.207, 324.8616}, 
                        {595.5859, 332.2751}, 
                        {593.6279, 339.5804}, 
                        {591.3284, 346.7502}, 
                        {588.6829, 353.7574}, 
                        {585.6866, 360.5746}, 
                        {582.3352, 367.1747}, 
                        {578.624, 373.5305}, 
                        {574.5486, 379.6147}, 
                        {570.1042, 385.4}, 
                        {565.2864, 390.8593}, 
                        {560.0906, 395.9653}, 
                        {554.5123, 400.6908}, 
                        {548.5468, 405.0086}, 
                        {542.1896, 408.8914}, 
                        {535.4362, 412.312}, 
                        {528.282, 415.2432}, 
                        {520.7225, 417.6577}});
            _vLinesInitial.Add(line);

            line = new PolylineData(new double[,]{
                        {474.2809, 317.0836}, 
                        {482.7912, 324.9633}, 
                        {490.3522, 333.2938}, 
                        {496.9901, 342.0194}, 
                        {502.7311, 351.0842}, 
                        {507.6017, 360.4324}, 
                        {511.6281, 370.0081}, 
                        {514.8365, 379.7554}, 
                        {517.2534, 389.6185}, 
                        {518.9049, 399.5415}, 
                        {519.8174, 409.4687}, 
                        {520.0172, 419.3441}, 
                        {519.5305, 429.1119}, 
                        {518.3837, 438.7163}, 
                        {516.6031, 448.1014}, 
                        {514.2149, 457.2113}, 
                        {511.2454, 465.9902}, 
                        {507.7211, 474.3823}, 
                        {503.668, 482.3317}, 
                        {499.1125, 489.7826}, 
                        {494.081, 496.6791}, 
                        {488.5997, 502.9653}, 
                        {482.6949, 508.5854}, 
                        {476.3929, 513.4836}, 
                        {469.7201, 517.6041}, 
                        {462.7026, 520.8909}, 
                        {455.3669, 523.2881}, 
                        {447.7391, 524.7401}, 
                        {439.8456, 525.1909}, 
                        {431.7126, 524.5847}, 
                        {423.3666, 522.8655}, 
                        {414.8337, 519.9777}, 
                        {406.1403, 515.8652}, 
                        {397.3126, 510.4724}});
            _vLinesInitial.Add(line);

            line = new PolylineData(new double[,]{
                        {399.9444, 481.8475}, 
                        {399.2722, 493.1297}, 
                        {397.8964, 503.9435}, 
                        {395.856, 514.2725}, 
                        {393.1899, 524.1002}, 
                        {389.9372, 533.4101}, 
                        {386.1367, 542.1857}, 
                        {381.8273, 550.4106}, 
                        {377.0482, 558.0683}, 
                        {371.8381, 565.1423}, 
                        {366.236, 571.6163}, 
                        {360.2809, 577.4736}, 
                        {354.0118, 582.6978}, 
                        {347.4675, 587.2725}, 
                        {340.6871, 591.1812}, 
                        {333.7094, 594.4073}, 
                        {326.5735, 596.9346}, 
                        {319.3182, 598.7464}, 
                        {311.9825, 599.8263}, 
                        {304.6054, 600.1579}, 
                        {297.2258, 599.7246}, 
                        {289.8828, 598.5101}, 
                        {282.615, 596.4977}, 
                        {275.4617, 593.6712}, 
                        {268.4616, 590.014}, 
                        {261.6538, 585.5095}, 
                        {255.0772, 580.1415}, 
                        {248.7708, 573.8932}, 
                        {242.7734, 566.7485}, 
                        {237.1241, 558.6907}, 
                        {231.8618, 549.7034}, 
                        {227.0253, 539.7701}, 
                        {222.6539, 528.8743}, 
                        {218.7862, 516.9996}});
            _vLinesInitial.Add(line);

            line = new PolylineData(new double[,]{
                        {228.7072, 544.3311}, 
                        {222.7084, 548.4412}, 
                        {216.7647, 552.0521}, 
                        {210.8797, 555.1776}, 
                        {205.0571, 557.831}, 
                        {199.3005, 560.0259}, 
                        {193.6138, 561.7758}, 
                        {188.0005, 563.0942}, 
                        {182.4644, 563.9948}, 
                        {177.0092, 564.4909}, 
                        {171.6384, 564.5961}, 
                        {166.3558, 564.324}, 
                        {161.1652, 563.6881}, 
                        {156.0701, 562.7019}, 
                        {151.0742, 561.3789}, 
                        {146.1814, 559.7327}, 
                        {141.3951, 557.7767}, 
                        {136.7192, 555.5247}, 
                        {132.1573, 552.9899}, 
                        {127.7131, 550.186}, 
                        {123.3902, 547.1265}, 
                        {119.1924, 543.8249}, 
                        {115.1234, 540.2947}, 
                        {111.1868, 536.5496}, 
                        {107.3864, 532.6029}, 
                        {103.7257, 528.4683}, 
                        {100.2085, 524.1592}, 
                        {96.8385, 519.6893}, 
                        {93.61935, 515.0719}, 
                        {90.55475, 510.3207}, 
                        {87.64841, 505.4492}, 
                        {84.90396, 500.4708}, 
                        {82.32513, 495.3991}, 
                        {79.91559, 490.2477}});
            _vLinesInitial.Add(line);

            line = new PolylineData(new double[,]{
                        {95.32111, 484.1653}, 
                        {89.30862, 486.8516}, 
                        {83.4639, 488.7891}, 
                        {77.7951, 490.0101}, 
                        {72.31033, 490.5466}, 
                        {67.0177, 490.431}, 
                        {61.92532, 489.6954}, 
                        {57.04132, 488.372}, 
                        {52.37381, 486.493}, 
                        {47.93091, 484.0906}, 
                        {43.72076, 481.197}, 
                        {39.75143, 477.8444}, 
                        {36.03107, 474.065}, 
                        {32.56781, 469.8909}, 
                        {29.36972, 465.3545}, 
                        {26.44498, 460.4878}, 
                        {23.80167, 455.3231}, 
                        {21.44788, 449.8926}, 
                        {19.39178, 444.2284}, 
                        {17.64148, 438.3628}, 
                        {16.20505, 432.3279}, 
                        {15.09067, 426.156}, 
                        {14.30643, 419.8793}, 
                        {13.86044, 413.5298}, 
                        {13.76083, 407.14}, 
                        {14.01572, 400.7418}, 
                        {14.63321, 394.3676}, 
                        {15.62143, 388.0496}, 
                        {16.98846, 381.8198}, 
                        {18.74249, 375.7106}, 
                        {20.8916, 369.754}, 
                        {23.44391, 363.9824}, 
                        {26.40753, 358.4279}, 
                        {29.79059, 353.1227}});
            _vLinesInitial.Add(line);

            line = new PolylineData(new double[,]{
                        {65.32016, 363.0002}, 
                        {58.17902, 362.7424}, 
                        {51.43927, 361.7072}, 
                        {45.10315, 359.9414}, 
                        {39.17282, 357.4921}, 
                        {33.65051, 354.406}, 
                        {28.53848, 350.7302}, 
                        {23.8389, 346.5115}, 
                        {19.55399, 341.797}, 
                        {15.68597, 336.6334}, 
                        {12.23709, 331.0677}, 
                        {9.209534, 325.1469}, 
                        {6.60553, 318.9177}, 
                        {4.427277, 312.4273}, 
                        {2.677002, 305.7224}, 
                        {1.356903, 298.85}, 
                        {0.4692383, 291.857}, 
                        {0.01620483, 284.7903}, 
                        {0, 277.697}, 
                        {0.4228516, 270.6237}, 
                        {1.286957, 263.6175}, 
                        {2.594574, 256.7253}, 
                        {4.3479, 249.994}, 
                        {6.549164, 243.4706}, 
                        {9.200531, 237.2019}, 
                        {12.30429, 231.2348}, 
                        {15.86258, 225.6163}, 
                        {19.87769, 220.3933}, 
                        {24.35178, 215.6128}, 
                        {29.28711, 211.3215}, 
                        {34.68585, 207.5665}, 
                        {40.55026, 204.3947}, 
                        {46.88254, 201.853}, 
                        {53.68488, 199.9882}});
            _vLinesInitial.Add(line);
        }

        /// <summary>
        /// Works on deep copies so _vLinesInitial keeps its unspliced points. Touch points are
        /// applied in table order, and each insertion shifts the later vertices of its line up by
        /// one. CalcMidPoint therefore reads each line as already changed by the earlier entries,
        /// and the table's vertex indices must be read against that changing state.
        /// </summary>
        private static void ConstructCurveLines()
        {
            TouchPointInfo tp = new TouchPointInfo();
            _vLines = new List<PolylineData>();

            // 完全拷贝原先的数据
            foreach (PolylineData lineIn in _vLinesInitial)
            {
                PolylineData line = new PolylineData();
                line.CopyFrom(lineIn);
                _vLines.Add(line);
            }

            foreach (TouchPointInfo local in _touchPoints)
            {
                // Each entry is copied into tp so the increment below never alters the table.
                // GetEndPointsForCurveLine later reads the same table with its original vertex
                // indices.
                tp.CopyFrom(local);

                int iLine = tp.LineIndex;

                // 是相连线段
                if (tp.ConnectType == TouchPointConnectType.ConnectNext)
                {
                    // For ConnectNext the segment moves one vertex further along. With VertexIndex
                    // 30, the point is interpolated between vertices 31 and 32 and inserted at 32,
                    // which is the slot GetEndPointsForCurveLine later computes as VertexIndex +
                    // 2.
                    tp.VertexIndex++;
                }

                PointF ptMid = CalcMidPoint(tp);
                // The point goes in right after the segment's first vertex, so it sits between the
                // two vertices it was interpolated from.
                _vLines[iLine].InsertPointAt(tp.VertexIndex + 1, ptMid);

                switch (tp.ConnectType)
                {
                    case TouchPointConnectType.ConnectPrevious:
                        // ConnectPrevious passes the same point to the previous line's
                        // AppendPoint, and ConnectNext passes it to the next line's SetStartPoint.
                        // Both lines therefore share the inserted point. Neighbours wrap around
                        // the ends of the list.
                        GetPreviousLine(iLine).AppendPoint(ptMid);
                        break;
                    case TouchPointConnectType.ConnectNext:
                        GetNextLine(iLine).SetStartPoint(ptMid);
                        break;
                }
            }

        }

        private static PolylineData GetNextLine(int index)
        {
            int count = _vLines.Count;
            return _vLines[(index + 1) % count];
        }

        private static PolylineData GetPreviousLine(int index)
        {
            int count = _vLines.Count;
            // Adds count before the modulo because C# % keeps the sign of a negative left operand.
            // With 11 lines, index 0 gives (0 + 11 - 1) % 11 = 10 instead of -1.
            return _vLines[(index + count - 1) % count];
        }

        /// <summary>
        /// Walks the spliced lines in list order. For each line it appends, to one new polyline,
        /// the vertex range chosen by GetEndPointsForCurveLine, so the border follows the lines in
        /// the same order they are indexed.
        /// </summary>
        private static void ConstructBorder()
        {
            int countLine = CurveLineCount;
            _border = new PolylineData();

            for (int i = 0; i < countLine; i++)
            {
                int start;
                int end;
                GetEndPointsForCurveLine(i, out start, out end);
                _border.AppendPoints(_vLines[i], start, end);
            }
        }

        /// <summary>
        /// The returned indices address the line after splicing. When a line has several touch
        /// points of the same connect type, the last one found in the table decides the index.
        /// </summary>
        private static void GetEndPointsForCurveLine(int indexLine, out int indexStart, out int indexEnd)
        {
            PolylineData line = _vLines[indexLine];

            int cP = _touchPoints.Length;

            int indexPrevious = -1;
            int indexNext = -1;

            for (int i = 0; i < cP; i++)
            {
                TouchPointInfo local = _touchPoints[i];

                if (local.LineIndex == indexLine)
                {

                    switch (local.ConnectType)
                    {
                        case TouchPointConnectType.ConnectPrevious:
                            // VertexIndex + 1 is the slot where ConstructCurveLines inserted this
                            // ConnectPrevious point, so the stretch starts at the shared point.
                            indexPrevious = local.VertexIndex + 1;
                            break;
                        case TouchPointConnectType.ConnectNext:
                            // Combined with the + 1 below, this gives VertexIndex + 2, the slot
                            // where a ConnectNext point was inserted after its extra increment.
                            indexNext = local.VertexIndex + 1;
                            break;
                    }
                }
            }

            // Without a touch point of a given kind, the stretch starts at the second vertex or
            // ends at the second-to-last one. For example, a 36-point line with no ConnectNext
            // entry ends at index 34.
            indexStart = indexPrevious < 0 ? 1 : indexPrevious;
            indexEnd = indexNext < 0 ? line.PointCount - 2 : indexNext + 1;
        }

        /// <summary>
        /// Reads the segment from the current _vLines, so VertexIndex must address the line as it
        /// stands after earlier insertions, and VertexIndex + 1 must still be a valid vertex.
        /// </summary>
        private static PointF CalcMidPoint(TouchPointInfo touchPoint)
        {
            int iLine = touchPoint.LineIndex;
            int iStart = touchPoint.VertexIndex;
            PointF pt1 = _vLines[iLine].Points[iStart];
            PointF pt2 = _vLines[iLine].Points[iStart + 1];

            return CalcMidPoint(pt1, pt2, touchPoint.Position);

        }

        private static PointF CalcMidPoint(PointF ptStart, PointF ptEnd, double position)
        {
            // Linear interpolation: a position of 0 gives ptStart and 1 gives ptEnd. For example,
            // from (10, 20) to (30, 40) at 0.25 gives (15, 25).
            float x = (float)(((ptEnd.X - ptStart.X) * position) + ptStart.X);
            float y = (float)(((ptEnd.Y - ptStart.Y) * position) + ptStart.Y);

            return new PointF(x, y);
        }

        #endregion

        /// <summary>
        /// Splice table applied by ConstructCurveLines and read again, unchanged, by
        /// GetEndPointsForCurveLine.
        /// </summary>
        private static TouchPointInfo[] _touchPoints;

        /// <summary>
        /// Unspliced source polylines from SetupPoints. _vLines holds their spliced copies and is
        /// the list exposed as CurveLines.
        /// </summary>
        private static List<PolylineData> _vLinesInitial;
        private static List<PolylineData> _vLines;
        /// <summary>
        /// Single polyline assembled from stretches of the spliced lines; its bounds define the
        /// template extent.
        /// </summary>
        private static PolylineData _border;

        // extents
        private static double _left;
        /// <summary>
        /// Filled by CalculateExtents from the border's bounds and read by Extent, which adds one
        /// to each span.
        /// </summary>
        private static double _top;
        private static double _right;
        private static double _bottom;
        
    }
}
