/*
 * Plain data holder pairing a segment index with its length and the unit string that length is
 * measured in.
 */
using System;




namespace minoTec.Editor
{
    public class SegmentLengthInfo
    {
        public int Index
        {
            get;
            set;
        }

        public double Length
        {
            get;
            set;
        }

        public string Unit
        {
            get;
            set;
        }
    }
}
