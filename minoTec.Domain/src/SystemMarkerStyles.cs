using System.Collections.Generic;

using minoTec.Interface;
using minoTec.Domain.Properties; 


namespace minoTec.Domain
{
	/// <summary>
	/// This builds a gallery that is shipped with the product. Currently, is returns
	/// an empty list.
	/// </summary>
	internal class SystemMarkerStyles
	{
		/// <summary>
		/// Always returns a new, empty list; callers must handle a gallery with no items.
		/// </summary>
		public static List<MarkerStyleGalleryItem> GetSystemMarkerStyles()
		{
			return new List<MarkerStyleGalleryItem>();
		}
	}
}
