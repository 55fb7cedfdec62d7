/*
 * Event data naming a grid cell by its X and Y indices, together with the surface point stored
 * there.
 */
using System;

namespace App.Resources;

public class TablePointEventArgs : EventArgs
{
	public int XIndex { get; }

	public int YIndex { get; }

	public SurfacePoint PointZ { get; }

	public TablePointEventArgs(int xIndex, int yIndex, SurfacePoint pointZ)
	{
		XIndex = xIndex;
		YIndex = yIndex;
		PointZ = pointZ;
	}
}
