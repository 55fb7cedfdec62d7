/*
 * Holds one health reading for a vehicle: when it was taken, whether the MIL is on, the count of
 * confirmed trouble codes, and optional fuel level, hybrid battery remaining, and distance and
 * time run with the MIL on. It is a VehicleChildOneToOne and can be built with its parent vehicle
 * or with no arguments, in which case the base constructor alone handles the parent.
 */
using SQLite;
using System;
using System.Runtime.CompilerServices;

namespace WelmeBex.Utilities.VehicleManagement;

public class VehicleHealthState : VehicleChildOneToOne
{
	/// <summary>
	/// Nullable so that a reading with no time can be told apart from one that has a time; the
	/// nullable doubles below work the same way and can separate "not read" from a real zero.
	/// </summary>
	private DateTime? time;

	/// <summary>
	/// Unlike the nullable fields, this and the code count have no unset state, so a fresh instance
	/// reads as MIL off with zero codes.
	/// </summary>
	private bool isMILOn;

	private int numberOfConfirmedTroubleCodes;

	private double? fuelLevelPercentage;

	private double? hybridBatteryRemaining;

	private double? distanceTraveledWithMILOn;

	private double? timeRunWithMILOn;

	[Preserve(Conditional = true)]
	public DateTime? Time
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return time; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			time = value;
		}
	}

	[Preserve(Conditional = true)]
	public bool IsMILOn
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return isMILOn; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			isMILOn = value;
		}
	}

	[Preserve(Conditional = true)]
	public int NumberOfConfirmedTroubleCodes
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return numberOfConfirmedTroubleCodes; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			numberOfConfirmedTroubleCodes = value;
		}
	}

	[Preserve(Conditional = true)]
	public double? FuelLevelPercentage
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return fuelLevelPercentage; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			fuelLevelPercentage = value;
		}
	}

	[Preserve(Conditional = true)]
	public double? HybridBatteryRemaining
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return hybridBatteryRemaining; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			hybridBatteryRemaining = value;
		}
	}

	[Preserve(Conditional = true)]
	public double? DistanceTraveledWithMILOn
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return distanceTraveledWithMILOn; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			distanceTraveledWithMILOn = value;
		}
	}

	[Preserve(Conditional = true)]
	public double? TimeRunWithMILOn
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return timeRunWithMILOn; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			timeRunWithMILOn = value;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public VehicleHealthState(Vehicle parent)
		: base(parent)
	{
	}

	/// <summary>
	/// Parameterless constructor that leaves the parent to the base class; SQLite-net creates rows
	/// through a constructor of this form before filling in their columns.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public VehicleHealthState()
		: base()
	{
	}
}
