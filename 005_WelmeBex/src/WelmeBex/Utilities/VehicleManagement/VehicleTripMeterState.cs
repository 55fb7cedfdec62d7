/*
 * Keeps the running distance and fuel totals of a vehicle, both overall and for three trip meters,
 * as a one-to-one child record. Both constructors build a TripMeterContainer whose three TripMeter
 * objects read the Trip0 to Trip2 properties through getter lambdas and write them through private
 * setter methods. Any write a meter makes through its setter therefore lands directly in these
 * fields. Save looks up the vehicle by id among all stored vehicles, makes it the parent, and
 * writes this object back with VehicleDatabase.Update.
 */
using Newtonsoft.Json;
using WelmeBex.Utilities.Fuel;
using SQLite;
using System.Linq;
using System.Runtime.CompilerServices;

namespace WelmeBex.Utilities.VehicleManagement;

public class VehicleTripMeterState : VehicleChildOneToOne
{
	private double totalDistance;

	private double totalFuel;

	private double trip0TotalDistance;

	private double trip0TotalFuel;

	private double trip1TotalDistance;

	private double trip1TotalFuel;

	private double trip2TotalDistance;

	private double trip2TotalFuel;

	/// <summary>
	/// Set only by createTripMeters, which both constructors call, so it is non-null after
	/// construction; SQLite and JSON both ignore it, since its meters read and write the Trip
	/// properties instead.
	/// </summary>
	private TripMeterContainer tripMeters;

	[SQLite.Ignore]
	[JsonIgnore]
	public TripMeterContainer TripMeters
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return tripMeters; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		private set
		{
			tripMeters = value;
		}
	}

	[Preserve(Conditional = true)]
	public double TotalDistance
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return totalDistance; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			totalDistance = value;
		}
	}

	[Preserve(Conditional = true)]
	public double TotalFuel
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return totalFuel; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			totalFuel = value;
		}
	}

	[Preserve(Conditional = true)]
	public double Trip0TotalDistance
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return trip0TotalDistance; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			trip0TotalDistance = value;
		}
	}

	[Preserve(Conditional = true)]
	public double Trip0TotalFuel
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return trip0TotalFuel; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			trip0TotalFuel = value;
		}
	}

	[Preserve(Conditional = true)]
	public double Trip1TotalDistance
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return trip1TotalDistance; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			trip1TotalDistance = value;
		}
	}

	[Preserve(Conditional = true)]
	public double Trip1TotalFuel
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return trip1TotalFuel; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			trip1TotalFuel = value;
		}
	}

	[Preserve(Conditional = true)]
	public double Trip2TotalDistance
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return trip2TotalDistance; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			trip2TotalDistance = value;
		}
	}

	[Preserve(Conditional = true)]
	public double Trip2TotalFuel
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return trip2TotalFuel; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			trip2TotalFuel = value;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public VehicleTripMeterState(Vehicle parent)
		: base(parent)
	{
		createTripMeters();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public VehicleTripMeterState()
		: base()
	{
		// The parameterless path also builds the meters, so an instance that SQLite-net creates
		// has working meters once its Trip columns are filled.
		createTripMeters();
	}

	/// <summary>
	/// Stores the state as the trip meter state of the stored vehicle with this id; a vehicle not
	/// stored yet has no row to keep it with.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Save(string vehicleId)
	{
		// Linear search over every stored vehicle; if ids are duplicated, the first match wins,
		// and a null id matches only a vehicle whose VehicleId is null.
		Vehicle vehicle = VehicleDatabase.GetAllVehicles().FirstOrDefault(v => v.VehicleId == vehicleId);

		// When no vehicle matches, the method returns without writing anything and without
		// changing the current parent.
		if (vehicle == null)
			return;

		// The parent is set before the update so that the write sees this vehicle as the parent.
		SetParent(vehicle);
		VehicleDatabase.Update(this);
	}

	/// <summary>
	/// The three trip meters read and write the trip totals of this state.
	/// </summary>
	private void createTripMeters()
	{
		// Each meter takes its arguments in the order distance getter, distance setter, fuel
		// getter, fuel setter; swapping two of them would send fuel readings into a distance
		// field.
		TripMeters = new TripMeterContainer(
			new TripMeter(() => Trip0TotalDistance, SetTrip0TotalDistance, () => Trip0TotalFuel, SetTrip0TotalFuel),
			new TripMeter(() => Trip1TotalDistance, SetTrip1TotalDistance, () => Trip1TotalFuel, SetTrip1TotalFuel),
			new TripMeter(() => Trip2TotalDistance, SetTrip2TotalDistance, () => Trip2TotalFuel, SetTrip2TotalFuel));
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void ResetTotal()
	{
		// Clears only the overall totals; the three trip meter totals keep their values, and this
		// method writes nothing to the database itself.
		TotalDistance = 0;
		TotalFuel = 0;
	}

	/// <summary>
	/// These setters are passed to the meters as their write delegates: the first meter in the
	/// container uses Trip0, the second Trip1 and the third Trip2.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void SetTrip0TotalDistance(double v)
	{
		Trip0TotalDistance = v;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void SetTrip0TotalFuel(double v)
	{
		Trip0TotalFuel = v;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void SetTrip1TotalDistance(double v)
	{
		Trip1TotalDistance = v;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void SetTrip1TotalFuel(double v)
	{
		Trip1TotalFuel = v;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void SetTrip2TotalDistance(double v)
	{
		Trip2TotalDistance = v;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void SetTrip2TotalFuel(double v)
	{
		Trip2TotalFuel = v;
	}
}
