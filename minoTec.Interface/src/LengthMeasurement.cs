/*
 * Stores a length as a list of segment lengths whose sum is TotalLength, and can be enumerated
 * directly as doubles. AddSegment turns negative lengths into zero, but SetOneSegment, the indexer
 * and CopyFrom store values unchanged. Count treats a null list as empty, whereas TotalLength, the
 * indexer and the methods use the list directly.
 */
using System.Collections.Generic;

namespace minoTec.Interface
{
    /// <summary>
    /// Represents length measurement data
    /// </summary>
    public class LengthMeasurement : IEnumerable<double>
    {
        #region Definitions
        private List<double> _segments;
        #endregion

        #region Attributes        
        /// <summary>
        /// The setter keeps the caller's list itself, so changes made through either reference are
        /// seen by both.
        /// </summary>
        public List<double> Segments
        {
            get { return _segments; }
            set { _segments = value; }
        }

        public double TotalLength
        {
            get
            {
                // Example: segments 2.5, 0 and 4 give 6.5; an empty list gives 0.
                double dLength = 0;
                foreach (double dSeg in _segments)
                {
                    dLength += dSeg;
                }
                return dLength;
            }
        }

        public int Count
        {
            get
            {
                if (_segments != null)
                {
                    return _segments.Count;
                }
                else
                {
                    return 0;
                }
            }
        }

        public bool HasData
        {
            get { return Count > 0; }
        }

        public double this[int index]
        {
            get { return _segments[index]; }
            set { _segments[index] = value; }
        }
        #endregion
        #region Methods        
        public LengthMeasurement()
        {
            _segments = new List<double>();
        }

        public void AddSegment(double length)
        {
            // Example: -3 is stored as 0, so the segment count still grows by one.
            if (length < 0) length = 0;
            _segments.Add(length);
        }

        public void Clear()
        {
            _segments.Clear();
        }

        /// <summary>
        /// Replaces all segments with a single one; a negative value is kept as given here.
        /// </summary>
        public void SetOneSegment(double length)
        {
            _segments.Clear();
            _segments.Add(length);
        }

        public void CopyFrom(LengthMeasurement data)
        {
            if (data == null) return;
            // If data is this same object, clearing first also empties the source, so nothing is
            // copied back.
            _segments.Clear();
            foreach (double seg in data)
            {
                _segments.Add(seg);
            }
        }
        #endregion
        #region Implements IEnumerable Interface
        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>An enumerator that can be used to iterate through the collection.</returns>
        public IEnumerator<double> GetEnumerator()
        {
            // Wraps the list's own enumerator, so adding or removing segments during a foreach
            // makes the next MoveNext throw.
            List<double>.Enumerator tor = _segments.GetEnumerator();
            while (tor.MoveNext())
            {
                yield return tor.Current;
            }
        }

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>An IEnumerator object that can be used to iterate through the collection.</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        #endregion
    }
}
