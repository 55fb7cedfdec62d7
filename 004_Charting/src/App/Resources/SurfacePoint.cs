/*
 * Holds one grid cell's value plus fields for running statistics: total, total of squares,
 * average, count and extremes.
 */
namespace App.Resources;

public class SurfacePoint
{
	public double Value { get; private set; }

	private double total;

	private double totalSquares;

	private double average;

	private int count;

	private double minimum = double.MaxValue;

	private double maximum = double.MinValue;
}
