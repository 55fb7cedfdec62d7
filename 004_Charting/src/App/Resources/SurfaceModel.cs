/*
 * Builds a surface model over a grid sized by two axis ranges. The public constructor rejects a
 * null X or Y range with ArgumentNullException before creating the table. The private constructor
 * wraps an existing table as given, with no checks.
 */
namespace App.Resources;

using System;
using __n4bf5122f344554c53bde2ebb;

public partial class SurfaceModel
{
	private bool firstFlag;

	private bool secondFlag;

	private bool thirdFlag;

	private double firstValue;

	private double secondValue;

	private double thirdValue;

	private readonly SurfaceTable table;

	public SurfaceModel(AxisRange xRange, AxisRange yRange)
	{
		dg = new __n68aa2e2ee5dff96e3355e6c7();
		if (xRange == null)
		{
			throw new ArgumentNullException(StringTable.GetTextAt732Len12());
		}
		if (yRange == null)
		{
			throw new ArgumentNullException(StringTable.GetTextAt294Len12());
		}
		table = new SurfaceTable(xRange, yRange);
	}

	private SurfaceModel(SurfaceTable table)
	{
		dg = new __n68aa2e2ee5dff96e3355e6c7();
		this.table = table;
	}
}
