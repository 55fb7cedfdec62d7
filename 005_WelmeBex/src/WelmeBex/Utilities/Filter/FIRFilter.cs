/*
 * Moving-average filter over the last NumberOfTaps samples. AddSample stores each sample already
 * divided by the tap count and keeps a running sum, adding the new share and subtracting the one
 * it evicts, so the window average costs constant time per sample. One lock guards the queue and
 * sum. ToXml and FromXml persist and restore the window as child elements.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

#endregion

namespace WelmeBex.Utilities.Filter
{
	public class FIRFilter
	{
		#region Fields
		
		private object m_lock = new object();
		
		private Queue<double> m_queue;
		
		private double m_sum;
		
		private int m_numberOfTaps;
		
		private bool m_equalizeOutput;
		
		#endregion
		
		#region Construction
		
		public FIRFilter(int numberOfTaps) : this(numberOfTaps, false)
		{
		}
		
		public FIRFilter(int numberOfTaps, bool equalizeOutput)
		{
			m_equalizeOutput = equalizeOutput;
			
			m_numberOfTaps = numberOfTaps;
			
			// A tap count of zero or less becomes 1, so the division in AddSample never divides by
			// zero; with one tap, samples pass through unchanged.
			if (m_numberOfTaps <= 0)
				m_numberOfTaps = 1;
			
			m_queue = new Queue<double>(m_numberOfTaps);
		}
		
		#endregion
		
		#region Properties
		
		public int NumberOfTaps
		{
			get { return m_numberOfTaps; }
		}
		
		public bool EqualizeOutput
		{
			get 
			{ 
				lock (m_lock)
					return m_equalizeOutput; 
			}
			set 
			{ 
				lock (m_lock)
					m_equalizeOutput = value; 
			}
		}
		
		public bool FilterInitialized
		{
			// True once the window is full. Before that, the plain output sums fewer than
			// NumberOfTaps shares and reads low unless EqualizeOutput is set.
			get { return m_queue.Count == m_numberOfTaps; }
		}
		
		#endregion
		
		#region Methods
		
		public void Clear()
		{					
			lock (m_lock)
			{
				m_queue.Clear();
				
				m_sum = 0.0;
			}
		}
		
		public double AddSample(double value)
		{
			double equalizationFactor = 1;
			
			lock (m_lock)
			{						
				// NaN and infinite samples are dropped without touching the window, and the
				// current sum is returned.
				if (Double.IsNaN(value) || Double.IsInfinity(value))
					return m_sum * equalizationFactor;
								
				double lastValue = 0;
				
				// When the window is full, the oldest share is removed here and subtracted from
				// the sum below; otherwise zero is subtracted.
				if (m_queue.Count == m_numberOfTaps)
					lastValue = m_queue.Dequeue();
							
				value /= m_numberOfTaps;
				
				m_queue.Enqueue(value);
				
				// This rescales to the average of the samples received so far. With 4 taps, sample
				// 8 queues 2 and gives 2 × 4/1 = 8; next sample 4 queues 1, sum 3, giving 3 × 4/2
				// = 6, the mean of 8 and 4.
				if (m_equalizeOutput && m_queue.Count < m_numberOfTaps)
					equalizationFactor = (double)m_numberOfTaps / m_queue.Count;
			
				m_sum += (value - lastValue);
				
				return m_sum * equalizationFactor;
			}
		}
		
		/// <summary>
		/// Queued values are written as stored, already divided by the tap count, so FromXml can
		/// enqueue them directly.
		/// </summary>
		public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
		{	
			lock (m_lock)
			{
			writer.WriteStartElement("NumberOfTaps");
			
			writer.WriteString(NumberOfTaps.ToString(cultureInfo));
			
			writer.WriteEndElement();
			
			writer.WriteStartElement("FilterOutput");
			
			writer.WriteString(m_sum.ToString(cultureInfo));
			
			writer.WriteEndElement();
			
			writer.WriteStartElement("Data");
			
			foreach (double v in m_queue)
	        {
				writer.WriteStartElement("Value");
				
				writer.WriteString(v.ToString(cultureInfo));
				
				writer.WriteEndElement();
			}
			
			writer.WriteEndElement();
			}
		}
		
		public void FromXml(XmlNode parentNode, CultureInfo cultureInfo)
		{
			int numberOfTaps = m_numberOfTaps;
			
			double filterOutput = m_sum;
			
			foreach (XmlNode node in parentNode.ChildNodes)
			{
				switch (node.Name)
				{
					case "NumberOfTaps":
						m_numberOfTaps = Int32.Parse(node.InnerText, cultureInfo);
						break;
						
					case "FilterOutput":
						m_sum = Double.Parse(node.InnerText, cultureInfo);
						break;
						
					case "Data":
						m_DeserializeData(node, cultureInfo);
						break;
				}
			}
			
			// If the saved tap count differs from the current one, the restored window is
			// discarded, the sum is reset to zero and the tap count reverts to its value before the call.
			// This keeps the queue consistent with m_numberOfTaps.
			if (m_numberOfTaps != numberOfTaps)
			{
				m_queue.Clear();
				
				m_sum = 0.0;
				
				m_numberOfTaps = numberOfTaps;
			}
		}
		
		private void m_DeserializeData(XmlNode parentNode, CultureInfo cultureInfo)
		{
			m_queue.Clear();
			
			foreach (XmlNode node in parentNode.ChildNodes)
	        {
				m_queue.Enqueue(Double.Parse(node.InnerText, cultureInfo));
			}
		}
		
		#endregion
	}
}
