using System;
using minoTec.Interface;

namespace minoTec.Render
{
    /// <summary>
    /// Blurs a [row, column] byte plane with a Gaussian window, one pass along the rows and one
    /// along the columns. The window spans windowSize pixels (odd), about three standard
    /// deviations on each side of the centre. Pixels beyond the edges are mirrored, or take a
    /// fixed value.
    /// </summary>
    public class GaussianFilter : IImageFilter
    {
        #region Private Data

        private int _imageWidth;
        private int _imageHeight;
        private int _margin;
        private double[] _weights;

        #endregion

        #region IImageFilter Members

        /// <summary>
        /// Returns false, and leaves the filter unable to process, for a non-positive size or an
        /// even or non-positive window.
        /// </summary>
        public bool InitParameters(int imageWidth, int imageHeight, int windowSize)
        {
            _weights = null;
            if (imageWidth <= 0 || imageHeight <= 0 || windowSize <= 0 || windowSize % 2 == 0)
            {
                return false;
            }

            _imageWidth = imageWidth;
            _imageHeight = imageHeight;
            _margin = windowSize >> 1;
            _weights = CreateWeights(_margin);
            return true;
        }

        /// <summary>
        /// Blurs buf in place, mirroring the pixels at the edges.
        /// </summary>
        public void ProcessData(byte[,] buf)
        {
            Process(buf, true, 0);
        }

        /// <summary>
        /// Blurs buf in place, taking valueForEdgeExtension for every pixel beyond the edges.
        /// </summary>
        public void ProcessData(byte[,] buf, byte valueForEdgeExtension)
        {
            Process(buf, false, valueForEdgeExtension);
        }

        /// <summary>
        /// The smallest image side the window can slide over: the window itself.
        /// </summary>
        public int CalcSuggestedImageSize(int windowSize)
        {
            return windowSize;
        }

        #endregion

        #region Private APIs

        private static double[] CreateWeights(int margin)
        {
            double[] weights = new double[margin * 2 + 1];
            double sigma = Math.Max(margin / 3.0, 0.5);
            double sum = 0;
            for (int i = -margin; i <= margin; i++)
            {
                double w = Math.Exp(-(i * i) / (2 * sigma * sigma));
                weights[i + margin] = w;
                sum += w;
            }
            for (int i = 0; i < weights.Length; i++)
            {
                weights[i] /= sum;
            }
            return weights;
        }

        private void Process(byte[,] buf, bool mirror, byte edgeValue)
        {
            if (buf == null || _weights == null)
            {
                return;
            }

            int rows = Math.Min(buf.GetLength(0), _imageHeight);
            int cols = Math.Min(buf.GetLength(1), _imageWidth);
            if (rows <= 0 || cols <= 0 || _margin == 0)
            {
                return;
            }

            double[] line = new double[Math.Max(rows, cols)];
            for (int r = 0; r < rows; r++)
            {
                for (int c = 0; c < cols; c++)
                {
                    line[c] = buf[r, c];
                }
                for (int c = 0; c < cols; c++)
                {
                    buf[r, c] = Convolve(line, cols, c, mirror, edgeValue);
                }
            }
            for (int c = 0; c < cols; c++)
            {
                for (int r = 0; r < rows; r++)
                {
                    line[r] = buf[r, c];
                }
                for (int r = 0; r < rows; r++)
                {
                    buf[r, c] = Convolve(line, rows, r, mirror, edgeValue);
                }
            }
        }

        private byte Convolve(double[] line, int length, int center, bool mirror, byte edgeValue)
        {
            double sum = 0;
            for (int k = -_margin; k <= _margin; k++)
            {
                int i = center + k;
                double v;
                if (i >= 0 && i < length)
                {
                    v = line[i];
                }
                else if (mirror)
                {
                    // The edge pixel itself is not repeated: -1 reads 1, length reads length - 2.
                    i = (i < 0) ? -i : 2 * (length - 1) - i;
                    v = line[Math.Max(0, Math.Min(length - 1, i))];
                }
                else
                {
                    v = edgeValue;
                }
                sum += v * _weights[k + _margin];
            }
            return (byte)Math.Max(0, Math.Min(255, (int)(sum + 0.5)));
        }

        #endregion
    }
}
