/*
 * Holds a single thickness value given at construction and settable afterwards.
 */
namespace minoTec.Render
{
public class LShapeData
{
	public double Thickness
	{
		get;
		set;
	}

	public LShapeData(double thickness)
	{
		this.Thickness = thickness;
	}
}
}
