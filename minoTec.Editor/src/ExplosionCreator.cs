/*
 * Supplies one of two fixed vertex tables to PredefinePolygonCreator, which fills its point list.
 */
using minoTec.Interface;

namespace minoTec.Editor
{
    // class ExplosionCreator
    internal class ExplosionCreator : PredefinePolygonCreator
    {
        #region Constant

        /// <summary>
        /// 24 rows of two values. Both columns span 0 through 1.
        /// </summary>
        private double[,] _data1 =
        {
            {0.024242424,0.109090909},
            {0.393939394,0.296969697},
            {0.393939394,0.109090909},
            {0.503030303,0.272727273},
            {0.672727273,0},
            {0.654545455,0.254545455},
            {0.854545455,0.212121212},
            {0.775757576,0.339393939},
            {0.981818182,0.375757576},
            {0.818181818,0.484848485},
            {1,0.618181818},
            {0.781818182,0.6},
            {0.848484848,0.842424242},
            {0.654545455,0.672727273},
            {0.618181818,0.921212121},
            {0.490909091,0.696969697},
            {0.393939394,1},
            {0.363636364,0.727272727},
            {0.224242424,0.818181818},
            {0.272727273,0.648484848},
            {0.006060606,0.678787879},
            {0.187878788,0.551515152},
            {0,0.4},
            {0.218181818,0.351515152}
        };

        /// <summary>
        /// 28 rows of two values. Both columns span 0 through 1.
        /// </summary>
        private double[,] _data2 =
        {
           {0,0.596053281},
           {0.180208759,0.537844959},
           {0.049147866,0.379518295},
           {0.247192146,0.361568619},
           {0.20595285,0.162983309},
           {0.397863435,0.298026656},
           {0.45097654,0.08865478},
           {0.531314567,0.202693759},
           {0.685729251,0},
           {0.673375716,0.267998183},
           {0.835513041,0.149013313},
           {0.75782875,0.303087104},
           {1,0.305744562},
           {0.787361962,0.435096417},
           {0.851895684,0.521546594},
           {0.76027428,0.568490479},
           {0.877639836,0.721783277},
           {0.683074528,0.665504309},
           {0.692555136,0.800245855},
           {0.566597705,0.735569928},
           {0.536801242,0.870311351},
           {0.461053504,0.803274916},
           {0.401362956,0.91073379},
           {0.351250886,0.839320871},
           {0.228679245,1},
           {0.227016186,0.842856536},
           {0.059381448,0.824836137},
           {0.154464607,0.710141588}
        };

        #endregion Constant

        #region Constructor

        /// <summary>
        /// Field initialisers run before this body, so both tables are ready here. Each row becomes
        /// one Point2D, with column 0 as its first value and column 1 as its second.
        /// </summary>
        public ExplosionCreator(ExplosionShapeType type)
        {
            _vPoints = new System.Collections.Generic.List<Point2D>();
            // Type1 selects the first table; every other value selects the second.
            double[,] data = (type == ExplosionShapeType.Type1) ? _data1 : _data2;
            int nLength = data.GetLength(0);
            for (int i = 0; i < nLength; i++)
            {
                Point2D point = new Point2D(data[i, 0], data[i, 1]);
                _vPoints.Add(point);
            }
        }

        #endregion Constructor

    }  // the end of class ExplosionCreator
}
