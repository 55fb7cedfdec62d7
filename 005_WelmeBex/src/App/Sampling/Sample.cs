/*
 * Pairs a double value with a DateTime; both are fixed at construction.
 */
using System;

namespace App.Sampling
{
public class Sample
	{
		private readonly double m_Value;
		private readonly DateTime m_Time;
		public Sample(double value, DateTime time)
		{
			m_Value = value;
			m_Time = time;
		}
	}
}
