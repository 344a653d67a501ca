using System;

namespace minoTec.Interface
{
	/// <summary>
	/// 自定义工具条项目
	/// 用于重用
	/// </summary>
	public class CustomToolItem
	{
		/// <summary>
		/// 工具条项目的名
		/// </summary>
		private string _name;

		/// <summary>
		/// 工具条项目关联的图像数据
		/// </summary>
		private byte[] _dataImage;

		/// <summary>
		/// 工具条项目旋转角度
		/// </summary>
		private double _rotation;

		/// <summary>
		/// 工具条项目透明度
		/// </summary>
		private int _alpha;

		/// <summary>
		/// 资源定位标识
		/// </summary>
		private Guid _id;

		/// <summary>
		/// 自定义工具条项目类型
		/// </summary>
		private ExtendedToolboxItemType _type;

		/// <summary>
		/// 工具条项目关联的图形数据
		/// </summary>
		private string _dataShape;

		/// <summary>
		/// 获取或设置自定义工具条项目的名
		/// </summary>
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		/// <summary>
		/// 获取或设置自定义工具条项目关联的图像数据
		/// </summary>
		public byte[] ImageData
		{
			get
			{
				return _dataImage;
			}
			set
			{
				_dataImage = value;
			}
		}

		/// <summary>
		/// 获取或设置自定义工具条项目关联的图形数据
		/// </summary>
		public string ShapeData
		{
			get
			{
				return _dataShape;
			}
			set
			{
				_dataShape = value;
			}
		}

		/// <summary>
		/// 获取或设置自定义工具条项目关联的图像的旋转角度。
		/// 当时设置操作处理值域判定。
		/// </summary>
		public double Rotation
		{
			get
			{
				return _rotation;
			}
			set
			{
				// The value is clamped to 0 to 360, and 360 itself is kept; for example -10
				// becomes 0 and 400 becomes 360.
				_rotation = value;
				if (_rotation < 0)
				{
					_rotation = 0;
				}
				if (_rotation >= 360)
				{
					_rotation = 360;
				}
			}
		}

		/// <summary>
		/// 获取或设置自定义工具条项目关联的图像的绘图时的透明度。取值为0-255。
		/// 当时设置操作处理值域判定。
		/// </summary>
		public int Alpha
		{
			get
			{
				return _alpha;
			}
			set
			{
				// The value is clamped to the byte range 0 to 255; for example 300 becomes 255 and
				// -5 becomes 0.
				_alpha = value;
				if (_alpha < 0)
				{
					_alpha = 0;
				}
				if (_alpha > 255)
				{
					_alpha = 255;
				}
			}
		}

		/// <summary>
		/// 获取或设置资源定位标识
		/// </summary>
		public Guid ID
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}

		/// <summary>
		/// 获取或设置工具条项目类型
		/// </summary>
		public ExtendedToolboxItemType ItemType
		{
			get
			{
				return _type;
			}
			set
			{
				_type = value;
			}
		}
		/// <summary>
		/// 缺省构造函数
		/// </summary>
		public CustomToolItem()
		{
			// The default item is an image item with full opacity and a new unique ID.
			_dataImage = null;
			_dataShape = "";
			_rotation = 0;
			_alpha = 255;
			_id = Guid.NewGuid();
			_type = ExtendedToolboxItemType.Image;
		}

		/// <summary>
		/// 参数构造函数
		/// </summary>
		/// <param name="name">工具条项目的名</param>
		/// <param name="rotation">工具条项目旋转角度</param>
		/// <param name="opacity">工具条项目透明度</param>
		/// <param name="dataImage">工具条项目关联的图像数据</param>
		public CustomToolItem(string name, double rotation, int opacity, byte[] dataImage)
		{
			_id = Guid.NewGuid();
			_name = name;
			// Rotation and opacity are written straight to the fields here, so the range clamps in
			// the property setters do not apply.
			_rotation = rotation;
			_alpha = opacity;
			_dataImage = dataImage;
			_type = ExtendedToolboxItemType.Image;
		}

		/// <summary>
		/// 参数构造函数
		/// </summary>
		/// <param name="name">工具条项目的名</param>
		/// <param name="strShape">工具条项目用到的形状定义文本数据</param>
		public CustomToolItem(string name, string strShape)
		{
			// This is a shape item; rotation and alpha stay at 0, and the image data stays null.
			_id = Guid.NewGuid();
			_name = name;
			_dataShape = strShape;
			_type = ExtendedToolboxItemType.Shape;
		}

		/// <summary>
		/// 从参数对象复制本对象中
		/// </summary>
		/// <param name="data">参数对象</param>
		public void CopyFrom(CustomToolItem data)
		{
			if (data != null)
			{
				_name = data.Name;
				_rotation = data.Rotation;
				_alpha = data.Alpha;
				// The ID is copied as well, so the copy has the same identity as the source.
				_id = data.ID;
				_type = data.ItemType;
				_dataShape = data.ShapeData;

				// The image bytes are copied deeply; a null source array becomes an empty array,
				// never null.
				int dataBytes = (data.ImageData != null) ? data.ImageData.Length : 0;
				_dataImage = new byte[dataBytes];
				if (dataBytes > 0)
				{
					Array.Copy(data.ImageData, _dataImage, dataBytes);
				}
			}
		}

		/// <summary>
		/// 复位处理
		/// </summary>
		public void Reset()
		{
			// Name, ID and item type are kept, so the item keeps its identity after a reset.
			_dataImage = null;
			_dataShape = "";
			_rotation = 0;
			_alpha = 255;
		}
	}
}
