/*
 * Helpers for lists and a dictionary: moving and removing items by index, copying lists, appending
 * items, finding the index of a maximum or minimum, and adding or replacing a dictionary entry.
 * Copies are shallow for any T and build new objects through CopyFrom for DashDef and
 * SpecialCharSymbol. The index-based helpers return false rather than throwing on a null list or
 * an out-of-range index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using minoTec.Interface;


namespace minoTec.Utility
{
    public class UtilCollections
    {
        // Move an item
        public static bool MoveItem<T>( List<T> vItems, int indexFrom, int indexTo )
        {
            if (vItems == null)
            {
                return false;
            }

            int nItems = vItems.Count;
            if (indexFrom >= 0 && indexFrom < nItems &&
                indexTo >= 0 && indexTo < nItems)
            {
                if (indexFrom == indexTo)
                {
                    return true;  // not move anything
                }

                T obj = vItems[indexFrom];
                if (indexFrom < indexTo)
                {
                    // Inserting after indexTo before removing leaves the item at indexTo once the
                    // earlier items shift left. Example: moving [A,B,C,D] from 0 to 2 gives
                    // [A,B,C,A,D] and then [B,C,A,D].
                    vItems.Insert( indexTo + 1, obj );
                    vItems.RemoveAt( indexFrom );
                }
                else  // indexFrom > indexTo
                {
                    // A backward move removes first. Positions before indexFrom do not change, so
                    // indexTo still points to the right place.
                    vItems.RemoveAt( indexFrom );
                    vItems.Insert( indexTo, obj );
                }
                
                return true;
            }
            
            return false;
        }
        
        // delete an element
        public static bool RemoveItem<T>( List<T> vItems, int index )
        {
            bool b = false;
            if (vItems == null)
            {
                return false;
            }
                                       
            if (index >= 0 && index < vItems.Count)
            {
                vItems.RemoveAt( index );
                b = true;
            }

            return b;
        }
        
        // copy array [0]
        public static void CopyArray<T>( List<T> arrayFrom, List<T> arrayTo )
        {
            if (arrayTo == null)
            {
                return;
            }
            
            // arrayTo is cleared even when arrayFrom is null, which leaves it empty.
            arrayTo.Clear();
            
            if (arrayFrom == null)
            {
                return;
            }

            arrayTo.Capacity = arrayFrom.Count;
            
            // Items are copied by reference, so when T is a reference type both lists hold the
            // same objects.
            foreach (T vItem in arrayFrom)
            {
                arrayTo.Add( vItem );
            }
        }
        
        // copy array with object of DashDef
        public static void CopyArray( List<DashDef> arrayFrom, List<DashDef> arrayTo )
        {
            if (arrayTo == null)
            {
                return;
            }
            
            arrayTo.Clear();
            
            if (arrayFrom == null)
            {
                return;
            }

            arrayTo.Capacity = arrayFrom.Count;
            
            foreach (DashDef val in arrayFrom)
            {
                DashDef newDashDef = null;
                // Null entries stay null. Every other entry becomes a new DashDef filled by
                // CopyFrom.
                if (val != null)
                {
                    newDashDef = new DashDef();
                    newDashDef.CopyFrom( val );
                }
                
                arrayTo.Add( newDashDef );
            }
        }
        
        // copy array with object of SpecialChar
        public static void CopyArray( List<SpecialCharSymbol> arrayFrom, List<SpecialCharSymbol> arrayTo )
        {
            if (arrayTo == null)
            {
                return;
            }
            
            arrayTo.Clear();
            
            if (arrayFrom == null)
            {
                return;
            }

            arrayTo.Capacity = arrayFrom.Count;
            
            foreach (SpecialCharSymbol val in arrayFrom)
            {
                SpecialCharSymbol newSpChar = null;
                // Same scheme as the DashDef copy: null stays null, and every other entry becomes
                // a new SpecialCharSymbol filled by CopyFrom.
                if (val != null)
                {
                    newSpChar = new SpecialCharSymbol();
                    newSpChar.CopyFrom( val );
                }

                arrayTo.Add( newSpChar );
            }
        }

        // add elements from one list to another [0]        
        public static void AddToArray<T>( List<T> arrayTarget, List<T> arraySource )
        {
            // Nothing is added if either list is null.
            if ((arrayTarget == null) || (arraySource == null))
            {
                return;
            }
            
            foreach (T vItem in arraySource)
            {
                arrayTarget.Add( vItem );
            }
        }        
        
        // add points to array
        public static List<PointF> CreateList( params PointF[] vData )
        {
            List<PointF>    arrayPts = new List<PointF>();
            if (vData == null)
            {
                return arrayPts;
            }
            
            foreach (PointF pt in vData)
            {
                arrayPts.Add( pt );
            }
            
            return arrayPts;
        }
        
        // add points to array
        public static void AddPointsToList( List<PointF> ptsArray, params PointF[] pts )
        {
            if (ptsArray != null && pts != null)
            {
                foreach (PointF pt in pts)
                {
                    ptsArray.Add( pt );
                }
            }
        }
        
        // Search max value
        public static int SearchMaxValue( List<double> v )
        {
            int nMaxIndex = -1;
            if (v == null)
            {
                return -1;
            }
            
            double   dfMax = Double.MinValue;
            int      nCount = v.Count;
            for (int i = 0; i < nCount; i++)
            {
                // The >= comparison makes the last of several equal maximums win. An empty list
                // returns -1.
                if (v[i] >= dfMax)
                {
                    dfMax = v[i];
                    nMaxIndex = i;
                }
            }
            
            return nMaxIndex;
        }
        
        // Search min value
        public static int SearchMinValue( List<double> v )
        {
            int  nMinIndex = -1;
            if (v == null)
            {
                return -1;
            }
            
            double   dfMin = Double.MaxValue;
            int      nCount = v.Count;
            for (int i = 0; i < nCount; i++)
            {
                // As in SearchMaxValue, <= returns the last of several equal minimums, and an
                // empty list returns -1.
                if (v[i] <= dfMin)
                {
                    dfMin = v[i];
                    nMinIndex = i;
                }
            }
            
            return nMinIndex;
        }
        
        public static void SetDictionaryValue( Dictionary<int,int> vDict, int key, int value )
        {
            // Replaces the value for an existing key or adds the pair, so repeated keys never
            // throw.
            if (vDict.ContainsKey( key ))
            {
                vDict[key] = value;
            }
            else
            {
                vDict.Add( key, value );
            }
        }
        
    }
}
