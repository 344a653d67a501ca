/*
 * Pairs a JaggedEdgeType with a Bitmap in a mutable holder.
 */
using minoTec.Interface;

using System.Drawing;

namespace minoTec.Controls {
    internal class JaggedSample {
        public JaggedEdgeType JaggedEdgeType { get; set; }
        public Bitmap Bitmap { get; set; }

        public JaggedSample(JaggedEdgeType type, Bitmap bmp) {
            this.JaggedEdgeType = type;
            this.Bitmap = bmp;
        }
    }
}
