/*
 * Two-dimensional grid of surface points whose size comes from the X and Y axis point counts, with
 * an event carrying a cell's indices and point.
 */
namespace App.Resources;

using System;

public class SurfaceTable
{
	private SurfacePoint[,] points;

	private bool needsRefresh = true;

	public AxisRange XScale { get; }

	public AxisRange YScale { get; }

	public event EventHandler<TablePointEventArgs> TablePointUpdated;

	public SurfaceTable(AxisRange xScale, AxisRange yScale)
	{
		XScale = xScale;
		YScale = yScale;
		int numberOfPoints = xScale.NumberOfPoints;
		int numberOfPoints2 = yScale.NumberOfPoints;
		// Elements start null; for example, ranges of 10 and 20 points give a 10 by 20 array of
		// empty slots.
		points = new SurfacePoint[numberOfPoints, numberOfPoints2];
	}
}
