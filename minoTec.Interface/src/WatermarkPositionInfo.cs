/*
 * Holds a position type together with both a tile definition and anchor settings for placing a
 * watermark. Init sets the defaults: anchor type, right-bottom corner, and an offset of 20 on both
 * axes.
 */
namespace minoTec.Interface
{
	public class WatermarkPositionInfo
	{
		#region Fields
		private WatermarkPositionType _positionType;
		private TileDef _tile;
		private AnchorSettings _anchor;

		public const int DefaultOffset = 20;
		#endregion

		#region Constructors
		public WatermarkPositionInfo()
		{
			Init();
		}
		#endregion

		#region Public Properties
		public WatermarkPositionType PositionType
		{
			get
			{
				return _positionType;
			}
			set
			{
				_positionType = value;
			}
		}

		public TileDef Tile
		{
			get
			{
				return _tile;
			}
			set
			{
				_tile = value;
			}
		}

		public AnchorSettings Anchor
		{
			get
			{
				return _anchor;
			}
			set
			{
				_anchor = value;
			}
		}
		#endregion

		#region Methods: Public
		public void Init()
		{
			_positionType = WatermarkPositionType.Anchor;
			_tile = new TileDef();
			_anchor = new AnchorSettings();
			_anchor.AnchorPosition = AnchorPosition.RightBottom;
			_anchor.XOffset = DefaultOffset;
			_anchor.YOffset = DefaultOffset;
		}

		public void CopyFrom(WatermarkPositionInfo data)
		{
			if (data == null) return;

			this.PositionType = data.PositionType;
			// Copies into the existing Tile and Anchor objects rather than replacing them, so both
			// must be non-null here. The setters, in contrast, store the given object itself.
			this.Tile.CopyFrom(data.Tile);
			this.Anchor.CopyFrom(data.Anchor);
		}
		#endregion
	}
}
