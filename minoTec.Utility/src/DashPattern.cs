using System;
namespace minoTec.Utility
{
	/// <summary>
	/// Represents a dash pattern.
	/// </summary>
	public class DashPattern
	{
		#region Const
		/// <summary>Len of a dash.</summary>
		private const int DEFAULT_DASH_LENGTH = 2;
		#endregion

		#region Properties

		/// <summary>Gets or sets the pattern in string form.</summary>
		public string Pattern
		{
			set { ParsePattern( value ); }
			get
			{
				string strPattern = "";
				// Every length is followed by a space, so output like "3 2 " ends in one; when
				// parsed again, the split leaves a trailing empty item that the odd-count trim
				// drops.
				for ( int i = _vPattern.Count, k = 0; k < i; k++ )
				{
					strPattern += ( (int)_vPattern[k] ).ToString() + " ";
				}

				return strPattern;
			}
		}

		/// <summary>Get/Sets number of intervals.</summary>
		public int IntervalNum
		{
			get { return _pair * 2; }
			set
			{
				int nTmpIntervalNum = value;
				int nRealIntervalNum = _pair * 2;
				// Odd counts round down so dashes and gaps stay paired; 5 becomes 4.
				if ( nTmpIntervalNum % 2 != 0 )
					--nTmpIntervalNum;
				if ( nTmpIntervalNum == nRealIntervalNum )
					return;

				// Adjust dash collection.
				if ( nTmpIntervalNum <= 0 )
				{
					_pair = 0;
					_vPattern.Clear();
				}
				else if ( nTmpIntervalNum > nRealIntervalNum )
				{
					for ( int i = nRealIntervalNum; i < nTmpIntervalNum; i++ )
					{
						// Growing appends intervals of length 2 at the end.
						_vPattern.Add( DEFAULT_DASH_LENGTH );
					}
				}
				else
				{
					// Shrinking removes intervals from the end.
					_vPattern.RemoveRange( nTmpIntervalNum, ( nRealIntervalNum - nTmpIntervalNum ) );
				}
				_pair = ( nTmpIntervalNum > 0 ) ? nTmpIntervalNum / 2 : 0;
				UpdateTotalLength();
			}
		}

		/// <summary>Access indexed dash length.</summary>
		public int this[int nIndex]
		{
			// Lengths of zero or less are ignored, which keeps every length at least 1; an index
			// outside the list throws from the ArrayList.
			set { if ( value > 0 ) { _vPattern[nIndex] = value; UpdateTotalLength(); } }
			get
			{
				int nDashValue = 0;
				// Reads outside the pattern return 0 instead of throwing.
				if ( nIndex >= 0 && nIndex < IntervalNum )
					nDashValue = (int)_vPattern[nIndex];
				return nDashValue;
			}
		}

		/// <summary>Gets total length of dash pattern.</summary>
		public int TotalLen
		{
			get { return _totalLen; }
		}

		#endregion

		#region Data

		/// <summary>Dash Pattern.</summary>
		private System.Collections.ArrayList _vPattern = new System.Collections.ArrayList();
		/// <summary>Dash interval num.</summary>
		private int _pair;
		/// <summary>Total length.</summary>
		private int _totalLen;
		#endregion
		/// <summary>Default ctor.</summary>
		public DashPattern()
		{
			_vPattern.Clear();
		}

		/// <summary>Parses the string to vector.</summary>
		/// <param name="strPattern">Pattern to parse.</param>
		private void ParsePattern( string strPattern )
		{
			System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex( " |," );
			string[] strNums = null;

			// Clear first.
			_vPattern.Clear();

			// split.
			strNums = reg.Split( strPattern );
			if ( strNums != null )
			{
				int nLen = strNums.Length;
				// An odd token count drops the last token; "4,2,1" keeps 4 2. Empty tokens from
				// adjacent separators such as ", " still count as items.
				if ( nLen % 2 != 0 ) --nLen; // No odd number.
				for ( int i = 0; i < nLen; i++ )
				{
					int n = UtilConverter.ToInt32E( strNums[i] );
					if ( n <= 0 ) n = 1; // Minimum length is 1.
					_vPattern.Add( n );
				}
			}

			// Now update total length;
			this._pair = _vPattern.Count / 2;
			UpdateTotalLength();
		}

		/// <summary>Updates total length.</summary>
		private void UpdateTotalLength()
		{
			// Sums only the first IntervalNum entries, which is every entry because the list
			// always holds whole pairs.
			int nInterval = IntervalNum;
			_totalLen = 0;
			for ( int i = 0; i < nInterval; i++ )
			{
				int n = (int)_vPattern[i];
				_totalLen += n;
			}
		}

		/// <summary>Goes through dash-pattern to get corresponding dash info.</summary>
		/// <param name="nPos">Input: position to query. (0 to TotalLen - 1)</param>
		/// <param name="nInterval">Out: it tells the position is located in the "nInterval"-th interval.</param>
		/// <param name="nIndex">Out: it tells what the index in the interval the position is locate with.</param>
		public void FromPosToIntervalIndex( int nPos, ref int nInterval, ref int nIndex )
		{
			nInterval = nIndex = -1;
			int nTotalInterval = IntervalNum;
			if ( nPos < 0 || nPos >= _totalLen )
			{
				/* No corresponding */
			}
			else
			{
				int total = 0;
				for ( int i = 0; i < nTotalInterval; i++ )
				{
					total += this[i];
					if ( nPos < total )
					{
						nInterval = i;
						// With pattern 3 2 4 1 and nPos 4, the total reaches 5 at i = 1, giving
						// interval 1 and index 2 - (5 - 4) = 1.
						nIndex = this[i] - ( total - nPos );
						return;
					}
				}
			}
		}

		/// <summary>Changes interval length.</summary>
		/// <param name="nIndex">The specified interval.</param>
		/// <param name="nLen">The new length.</param>
		/// <returns>True for success, false for any error.</returns>
		public bool ChangeIntervalLength( int nIndex, int nLen )
		{
			if ( !IsDashIndexValid( nIndex ) )
				return false;

			int original = this[nIndex];
			this[nIndex] = nLen;
			// The indexer ignores lengths of zero or less, so both that case and an unchanged
			// length compare equal here and report false.
			if ( original == this[nIndex] )
				return false;

			return true;
		}

		/// <summary>Gets the start position of the certain dash, base on the sum of the dash pattern.</summary>
		/// <param name="nIndex">Search for the index.</param>
		/// <returns>The start position or -1 as error.</returns>
		public int GetDashStartPos( int nIndex )
		{
			if ( !IsDashIndexValid( nIndex ) )
				return -1;

			int nPos = 0;
			// With pattern 3 2 4 1, index 2 starts at 3 + 2 = 5.
			for ( int i = 0; i < nIndex; i++ )
			{
				nPos += this[i];
			}

			return nPos;
		}

		/// <summary>Determines whether the specified input index is valid. Index is comparing within the range.</summary>
		/// <param name="nIndex">The input index.</param>
		/// <returns>True for valid, false for invalid.</returns>
		public bool IsDashIndexValid( int nIndex )
		{
			if ( nIndex < 0 || nIndex >= IntervalNum )
				return false;
			return true;
		}

		/// <summary>Gets the dash-array from the internal-stored DashPattern.</summary>
		/// <returns>The array in GDI+ format.</returns>
		public float[] GetDashArray()
		{
			float[] dashArr = null;
			int n = _vPattern.Count;

			dashArr = new float[n];
			for ( int i = 0; i < n; i++ )
			{
				dashArr[i] = (int)_vPattern[i];
			}

			return dashArr;
		}

		/// <summary>Gets the dash-array from the internal-stored DashPattern.</summary>
		/// <param name="factor">The scaling-factor.</param>
		/// <returns>The array in GDI+ format.</returns>
		public float[] GetDashArray( double factor )
		{
			float[] dashArr = null;
			int n = _vPattern.Count;

			dashArr = new float[n];
			for ( int i = 0; i < n; i++ )
			{
				// Each length is scaled by the factor; with factor 1.5, a length of 2 becomes 3.
				dashArr[i] = (float)( (int)_vPattern[i] * factor );
			}

			return dashArr;
		}
	}
}
