using System;
using System.Collections.Generic;

namespace minoTec.Interface
{
	/// <summary>
	/// 形状编辑对象变化事件参数数据
	/// </summary>
	public class CurrentEditObjectChangedEventArgs
		: EventArgs
	{
		/// <summary>
		/// 当前编辑的形状对象集合
		/// </summary>
		private List<IShape> _shapes;

		/// <summary>
		/// 获取当前的第一个形状对象
		/// </summary>
		public IShape CurrentObject
		{
			get
			{
				// Returns null both when the list is null and when it is empty, so callers must
				// check for null.
				if (_shapes != null && _shapes.Count > 0)
				{
					return _shapes[0];
				}
				else return null;
			}
		}

		/// <summary>
		/// 获取或设置当前编辑对象
		/// </summary>
		public List<IShape> Shapes
		{
			get
			{
				return _shapes;
			}
			set
			{
				_shapes = value;
			}
		}

		/// <summary>
		/// 获取编辑对象个数
		/// </summary>
		public int Count
		{
			get
			{
				// A null list counts as zero shapes.
				if (_shapes != null)
				{
					return _shapes.Count;
				}
				else return 0;
			}
		}
		/// <summary>
		/// 参数构造函数
		/// </summary>
		/// <param name="shape">编辑中的形状</param>
		public CurrentEditObjectChangedEventArgs(IShape shape)
		{
			// The single shape is wrapped in a new list; a null shape is still added, so Count
			// becomes 1 while CurrentObject returns null.
			_shapes = new List<IShape>();
			_shapes.Add(shape);
		}

		/// <summary>
		/// 参数构造函数
		/// </summary>
		/// <param name="shapes">编辑中的形状集合</param>
		public CurrentEditObjectChangedEventArgs(List<IShape> shapes)
		{
			// The caller's list is stored by reference, not copied, and may be null.
			_shapes = shapes;
		}
	}

}
