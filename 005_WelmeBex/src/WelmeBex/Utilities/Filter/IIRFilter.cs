/*
 * Recursive smoothing filter. Each output is the previous outputs weighted by the coefficients
 * plus the new sample times one minus their sum, so a steady input converges to itself. The queue
 * holds up to one output per coefficient, and a lock guards it and the sum.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using WelmeBex.OBD2;

#endregion

namespace WelmeBex.Utilities.Filter
{
	public class IIRFilter
	{		
		#region Fields
		
		private object m_lock = new object();
		
		private Queue<double> m_queue;
		
		private double m_sum;
		
		private double[] m_filterCoeffs;
		
		private double m_filterWeight;
		
		#endregion
		
		#region Construction
		
		public IIRFilter(double[] filterCoeffs)
		{
			m_filterCoeffs = filterCoeffs;
			
			foreach (double v in m_filterCoeffs)
				m_filterWeight += v;
							
			m_queue = new Queue<double>(m_filterCoeffs.Length);
		}
		
		#endregion
		
		#region Methods
		
		public void Clear()
		{					
			lock (m_lock)
			{
				int count = m_queue.Count;
				
				m_queue.Clear();
				
				// The history is refilled with as many zeros as it held, keeping its length, so
				// later outputs start from zero.
				for (int i = 0; i < count; i++)
					m_queue.Enqueue(0);
				
				m_sum = 0.0;
			}
		}
		
		public double AddSample(double value)
		{
			if (Double.IsNaN(value) || Double.IsInfinity(value))
				return m_sum;
						
			lock (m_lock)
			{
				int taps = m_queue.Count;
											
				m_sum = 0.0;
												
				for (int i = 0; i < taps; i++)
				{
					double v = m_queue.Dequeue();
					
					// The oldest entry takes the last coefficient; once the queue is full, the
					// newest takes coefficients[0].
					m_sum += v * m_filterCoeffs[m_filterCoeffs.Length - i - 1];
					
					m_queue.Enqueue(v);	
				}
				
				// With coefficients {0.5}, input 10 gives 5, then 0.5 × 5 + 5 = 7.5, approaching
				// 10.
				m_sum += (1 - m_filterWeight) * value;
				
				if (m_queue.Count == m_filterCoeffs.Length)
					m_queue.Dequeue();
					
				m_queue.Enqueue(m_sum);
			
				return m_sum;
			}
		}
		
		#endregion
	}
}
