using System;
using System.Collections.Generic;

namespace minoTec.Interface
{
	/// <summary>
	/// Fixed-sized FIFO (first in, first out) queue.
	/// 
	/// Implements a fixed-sized FIFO queue by using a list. As more items
	/// are added, those items being over the limit on one end are removed
	/// from the other end.
	/// </summary>
	/// <typeparam name="T">Type of item stored in the queue.</typeparam>
	public class FixedSizedQueue<T>
	{
        /// <summary>
        /// Default capacity for queues created without an explicit size.
        /// </summary>
        public const int DefaultSize = 10;
        public const int MinSize = 1;

		/// <summary>
		/// Oldest items sit at index 0 and the newest at the end.
		/// </summary>
		List<T> _items;
		int _size = DefaultSize;
		bool _isValueType, _isStringType;

		public int Size
		{
			get { return _size; }
			set
			{
				// Shrinking the size drops the oldest items at once; growing it keeps every item.
				_size = value;
				if (_size < FixedSizedQueue<T>.MinSize)
				{
					_size = FixedSizedQueue<T>.MinSize;
				}

				CheckSize();
			}
		}

		/// <summary>
		/// Current number of items in the queue. The number of items will
		/// be less than or equal to Size at any given time.
		/// </summary>
		public int Count
		{
			get { return _items.Count; }
		}

		public bool IsValueType
		{
			get { return _isValueType; }
		}

		public bool IsStringType
		{
			get { return _isStringType; }
		}

		/// <summary>
		/// Constructor. Initializes list size and checks for appropriate type of queue items.
		/// </summary>
		/// <param name="size">Must be a positive integer.</param>
		public FixedSizedQueue(int size)
		{
			// Sizes below 1 are raised to 1, so the queue always holds at least one item.
			if (size < FixedSizedQueue<T>.MinSize)
			{
				size = FixedSizedQueue<T>.MinSize;
			}

			_size = size;
			// Capacity is reserved at twice the size so adding up to the limit before trimming
			// does not reallocate.
			_items = new List<T>(_size * 2);
			_isValueType = (typeof(T).IsValueType == true ? true : false);
			_isStringType = (typeof(T) == typeof(string) ? true : false);
		}

		/// <summary>
		/// Enqueue the specified item. This will automatically remove the oldest items
		/// at the beginning of the queue until _size limit is no longer exceeded.
		/// </summary>
		/// <param name="item"></param>
		public void EnqueItem(T item)
		{
			// If an existing item is matched, delete it then add the item
			// to the end. This ensures that the last added items always
			// occur at the end of the queue.
			int index = SearchItem(item);
			// A duplicate is moved to the end instead of being added twice, so every item appears
			// at most once.
			if (index >= 0)
			{
				_items.RemoveAt(index);
			}
			_items.Add(item);

			// Trimming happens after the add, so with a size of 3 and items A, B, C, adding D
			// leaves B, C, D.
			CheckSize();
		}

		/// <summary>
		/// Enqueue a list of items.
		/// </summary>
		/// <param name="items"></param>
		public void EnqueItems(List<T> items)
		{
			// A null list is ignored; items are added in list order, so the last one ends up
			// newest.
			if (items == null)
			{
				return;
			}
			foreach (T item in items)
			{
				EnqueItem(item);
			}
		}

		/// <summary>
		/// Dequeue an item. This method removes the oldest item at the beginning of the
		/// FIFO queue. If the FIFO queue is empty, it will cause an error.
		/// </summary>
		/// <returns></returns>
		public T DequeueItem()
		{
			// Throws ArgumentOutOfRangeException when the queue is empty; callers must check Count
			// first.
			T item = _items[0];
			_items.RemoveAt(0);
			return item;
		}

		/// <summary>
		/// Searches for an item in the list, starting from the bottom of the FIFO queue.
		/// The comparison is based on the underlying item type:
		/// 1. If it is a value type, the comparison is performed directly.
		/// 2. If it is a reference type, it is first checked for null. Then, the
		/// Equals function is called.
		/// </summary>
		/// <param name="item"></param>
		/// <returns>Index of item found or -1 if not found.</returns>
		public int SearchItem(T item)
		{
			int index = -1;
			int indexInLoop = 0;

			foreach (T listItem in _items)
			{
				bool bMatch = false;

				// For value types listItem can never be null, so calling Equals on it directly
				// cannot throw.
				if (_isValueType == true)
				{
					if (listItem.Equals(item) == true)
					{
						bMatch = true;
					}
				}
				else if (_isStringType == false)
				{
					// object.Equals handles null on either side and otherwise calls the instance
					// Equals, so a null item matches a stored null.
					if (object.Equals(listItem, item) == true)
					{
						bMatch = true;
					}
				}
				else
				{
					if (object.Equals(listItem, item) == true)
					{
						bMatch = true;
					}
				}
				
				if (bMatch == true)
				{
					index = indexInLoop;
					break;
				}
				indexInLoop++;
			}

			return index;
		}

		/// <summary>
		/// Returns the items stored in the queue, from the bottom item
		/// (beginning) to the top item (end).
		/// </summary>
		/// <returns></returns>
		public List<T> GetItems()
		{
			// Returns a new list, so changes to the result do not alter the queue.
			List<T> items = new List<T>();
			items.AddRange(_items);
			return items;
		}

		/// <summary>
		/// Returns the items stored in the queue, in the reverse order.
		/// The top item (last added) will be returned at position 0.
		/// </summary>
		/// <returns></returns>
		public List<T> GetItemsInReverseOrder()
		{
			List<T> items = new List<T>();
			items.AddRange(_items);
			items.Reverse();

			return items;
		}

		/// <summary>
		/// Empties the queue by removing all references.
		/// </summary>
		public void Clear()
		{
			_items.Clear();
		}

		private void CheckSize()
		{
			int curCount = _items.Count;
			// Remove the oldest items from the beginning of the queue, so that the
			// overall size is no more than _size.
			if (curCount > _size)
			{
				// Removes only the surplus from the front; with a size of 10 and 12 items, the two
				// oldest go.
				_items.RemoveRange(0, curCount - _size);				
			}
		}
	}

}
