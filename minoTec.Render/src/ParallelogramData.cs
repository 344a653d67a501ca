/*
 * Holds a parallelogram's shear direction and the non-negative offset of its second base,
 * defaulting to Right2Left and 0.
 */
namespace minoTec.Render
{
using minoTec.Interface;
public class ParallelogramData
{
	private ShearDirection _shearDirection = ShearDirection.Right2Left;
	private double _secondaryBaseOffset = 0.0;
	public double SecondaryBaseOffset
	{
		get
		{
			return _secondaryBaseOffset;
		}

		set
		{
			// Negative values are clamped, so -3 is stored as 0.
			_secondaryBaseOffset = value;
			if (_secondaryBaseOffset < 0.0)
			{
				_secondaryBaseOffset = 0.0;
			}
		}
	}

	public ShearDirection ShearDirection
	{
		get
		{
			return _shearDirection;
		}

		set
		{
			_shearDirection = value;
		}
	}

	public ParallelogramData() { }
	public ParallelogramData(ShearDirection shearDirection, double secondaryBaseOffset)
	{
		this.ShearDirection = shearDirection;
		this.SecondaryBaseOffset = secondaryBaseOffset;
	}
}
}
