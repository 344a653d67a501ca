/*
 * Keeps an ordered list of integers that converts to and from a single string joined by Separator.
 * ParseFromString replaces the contents from such a string and ToString produces one, so a round
 * trip needs the same Separator on both sides. GetDataCopy hands out a separate list, so callers
 * cannot change the stored values through it.
 */
using System.Collections.Generic;
using System.Text;

namespace minoTec.Utility
{
    public class IntList
    {
        #region Fields
        /// <summary>
        /// Used both for splitting in ParseFromString and for joining in ToString.
        /// </summary>
        private string _separator = " ";
        private List<int> _vData;
        #endregion

        #region Constructors

        public IntList()
        {
            _vData = new List<int>();
        }

        #endregion

        #region Properties

        public int Count
        {
            get
            {
                return _vData.Count;
            }
        }
        public string Separator
        {
            get
            {
                return _separator;
            }
            set
            {
                _separator = value;
            }
        }

        #endregion

        #region Public Methodds

        public void Clear()
        {
            _vData.Clear();
        }
        public void Add(int item)
        {
            _vData.Add(item);
        }
        public void Add(List<int> vData)
        {
            // A null list is ignored, and duplicate values are kept.
            if (vData == null)
            {
                return;
            }
            foreach (int i in vData)
            {
                _vData.Add(i);
            }
        }
        public void ParseFromString(string str)
        {
            // Existing values are cleared first, so a null or empty string leaves the list empty
            // rather than unchanged.
            _vData.Clear();
            if (string.IsNullOrEmpty(str))
            {
                return;
            }
            // RemoveEmptyEntries drops the empty pieces between repeated separators, so "1  2"
            // with a single-space separator yields two items.
            string[] items = str.Split(new string[] { _separator }, System.StringSplitOptions.RemoveEmptyEntries);
            int count = (items != null) ? items.Length : 0;
            for (int i = 0; i < count; i++)
            {
                string item = items[i];
                int iVal = 0;
                // Items that TryConvertToInt32E rejects are skipped without error, so the count
                // can be lower than the number of pieces.
                if (UtilConverter.TryConvertToInt32E(item, out iVal))
                {
                    _vData.Add(iVal);
                }
            }
        }
        public List<int> GetDataCopy()
        {
            List<int> vData = new List<int>();
            foreach (int i in _vData)
            {
                vData.Add(i);
            }
            return vData;
        }
        #endregion

        #region Overrides

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            int count = _vData.Count;
            for (int i = 0; i < count; i++)
            {
                string val = UtilConverter.ToStringE(_vData[i]);
                sb.Append(val);
                // The separator goes only between items, so there is no trailing separator and an
                // empty list gives an empty string.
                if (i < (count - 1))
                {
                    sb.Append(_separator);
                }
            }

            return sb.ToString();
        }

        #endregion
    }
}
