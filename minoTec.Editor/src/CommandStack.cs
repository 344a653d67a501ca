/*
 * Bounded stack of commands that keeps at most the capacity newest entries in an array twice that
 * size. _head and _tail mark the live window; once _tail reaches the capacity, each push also
 * advances _head, and when the array end is hit Shrink moves the newest entries to the front.
 */
namespace minoTec.Editor
{
	using minoTec.Interface;

	public class CommandStack
	{
		private const int DefaultCapacity = 500;

		/// <summary>
		/// A capacity of zero or less keeps the default of 500.
		/// </summary>
		public CommandStack(int capacity)
		{
			if (capacity > 0)
			{
				_capacity = capacity;
			}

			_maxCount = _capacity * 2;
			_lst = new ICommand[_maxCount];

			InitPointers();
		}

		public CommandStack()
		{
			_capacity = DefaultCapacity;

			_maxCount = _capacity * 2;
			_lst = new ICommand[_maxCount];

			InitPointers();
		}

		public int Count
		{
			get
			{
				if (IsEmpty)
				{
					return 0;
				}

				return _tail - _head + 1;
			}
		}

		public void Clear()
		{
			if (!IsEmpty)
			{
				for (int i = _maxCount, il = 0; il < i; il++)
				{
					ClearCommand(_lst[il]);
				}

				InitPointers();
			}
		}

		public void Push(ICommand command)
		{
			if (!(_tail + 1 < _maxCount))
			{
				Shrink();
			}

			_tail++;
			_lst[_tail] = command;

			if (IsEmpty)
			{
				_head = 0;
			}

			// With capacity 3, pushes fill slots 0 to 2; the fourth goes to slot 3 and moves _head
			// to 1, so Count stays 3.
			if (!(_tail < _capacity))
			{
				_head++;
			}
		}

		public ICommand Pop()
		{
			if (_tail < 0)
			{
				return null;
			}

			ICommand command = _lst[_tail];
			_lst[_tail] = null;
			_tail--;
			// Popping the last live command clears the whole array, which also releases commands
			// that had already fallen below _head.
			if (_tail < _head)
			{
				Clear();
			}

			return command;
		}

		public ICommand Peek()
		{
			if (_tail < 0)
			{
				return null;
			}

			return _lst[_tail];
		}

		private void InitPointers()
		{
			_head = -1;
			_tail = -1;
		}

		private bool IsEmpty
		{
			get { return _head < 0; }
		}

		private void Shrink()
		{
			int offset = _capacity + 1;

			if (_head >= 0 && !(_tail < 0))
			{
				for (int i = offset; i < _maxCount; i++)
				{
					ClearCommand(_lst[i - offset]);
					_lst[i - offset] = _lst[i];
					_lst[i] = null;
				}

				_head = 0;
				_tail = _capacity - 2;
			}
		}

		private void ClearCommand(ICommand cmd)
		{
			if (cmd == null) return;
			cmd.ReleaseResource();
		}

		private int _capacity = DefaultCapacity;
		private ICommand[] _lst;
		private int _maxCount;
		private int _head;
		private int _tail;
	}
}
