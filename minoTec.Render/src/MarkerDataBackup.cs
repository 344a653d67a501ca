/*
 * A plain holder for a marker's offset, spacing and shape geometry, so these can be restored after
 * temporary scaling or moving.
 */
namespace minoTec.Render
{
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;
public class MarkerDataBackup
{
	public double Rotation
	{
		get;
		set;
	}

	public RectangleF BodyBox
	{
		get;
		set;
	}

	public PointF Center
	{
		get;
		set;
	}

	public double OutlineThickness
	{
		get;
		set;
	}

	public double Offset
	{
		get;
		set;
	}

	public double Spacing
	{
		get;
		set;
	}

	/// <summary>
	/// These defaults survive only in fields BackupData does not fill, such as the shape values
	/// when a marker has no shape.
	/// </summary>
	public MarkerDataBackup()
	{
		this.BodyBox = default(RectangleF);
		this.Center = default(PointF);
		this.Rotation = 0.0;
		this.Spacing = 20;
		this.Offset = 5;
		this.OutlineThickness = 1;
	}
}
}
