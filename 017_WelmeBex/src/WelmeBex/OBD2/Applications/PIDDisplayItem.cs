namespace WelmeBex.OBD2.Applications
{
	/// <summary>
	/// One row of a PID grid: a PID response shown as its PID number, description, value and
	/// units. The value and units follow the response's unit system, so changing that and
	/// refreshing the grid shows the other units.
	/// </summary>
	public class PIDDisplayItem
	{
		public PIDDisplayItem(GenericPIDResponse pidResponse)
		{
			PIDResponse = pidResponse;
		}

		public GenericPIDResponse PIDResponse { get; private set; }

		public string PIDNumber
		{
			get { return PIDResponse.PIDNumberHexWithPrefix; }
		}

		public string Description
		{
			get { return PIDResponse.PID.Description; }
		}

		public string Value
		{
			get { return PIDResponse.ValueAsString; }
		}

		public string Units
		{
			get { return PIDResponse.Unit; }
		}
	}
}
