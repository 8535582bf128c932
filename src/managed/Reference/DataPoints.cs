/*
 * Growable array of reference data points that can be searched by name and channel. Add stores
 * points and grows the array through the Capacity setter. Sort orders the filled part by name, and
 * FindPoints binary-searches that order, so Sort must run after the last Add and before any
 * search.
 */
using System;
using System.Runtime.InteropServices;
using ZalviRioDataPointInterfacesLib;

namespace BelviRia.Reference
{
	[Guid("3498034B-8519-32D1-9BF5-CF2C4975A0BA")]
	public class DataPoints : IDataPoints
		{
		private DataPoint[] m_coll;
		private int			m_size;

		public DataPoints ()
			{
			m_size = 0;
			}

		public IDataPoint this[int index]
			{
			get	{
				return m_coll [index];
				}
			}

		public int Count
			{
			get	{
				return m_size;
				}
			}

		public int Capacity
			{
			get {
				if (m_coll != null)
					return m_coll.Length;
				else
					return 0;
				}

			set	{
				DataPoint[] olds = m_coll;

				// Never allocates fewer than 10 slots, and copies only the first m_size entries
				// into the new array.
				int		newsize = 10;
				if (value > newsize)
					newsize = value;

				m_coll = new DataPoint [newsize];

				if (olds != null)
                    {
					for (int i = 0; i < m_size; i ++)
						{
						m_coll[i] = olds[i];
						}
                    }
                 } // Capacity set
            }

		public void Add (IDataPoint pt)
			{
			if (m_coll == null)
				{
				this.Capacity = 10;
				}
			else if (m_size == m_coll.Length)
				{
				// Grows by half when full, e.g. 10 to 15, then 15 to 22.
				this.Capacity = m_size + m_size/2;
				}

			m_coll [m_size] = (DataPoint)pt;
			m_size ++;
			}

		public void Sort ()
			{
			if (m_coll != null)
				System.Array.Sort (m_coll, 0, m_size);
			}

		public IDataPoints FindPoints (string name, int channel)
			{
			if (name == null  ||  name.Length == 0  ||  m_coll == null)
				return null;

			DataPoint	lookup = new DataPoint ();
			lookup.Name = name;
			// BinarySearch may land anywhere inside a run of equal names.
			int index = System.Array.BinarySearch (m_coll, 0, m_size, lookup);
			if (index < 0)
				return null;

			// Steps back to the first point with this name so that the forward scan sees the whole
			// run.
			while (index > 0  &&  m_coll [index - 1] != null  &&  m_coll [index - 1].Name == name)
				index --;

			IDataPoints coll = new DataPoints ();
			do
				{
				DataPoint pt = m_coll [index];
				if (pt == null)
					break;

				if (pt.Name != name)
					break;
				
				// A channel of zero or less matches every channel.
				if (channel <= 0  ||  pt.Channel == channel)
					{
					coll.Add (pt);	
					}

				index ++;
				}
			while (index < m_size);
			
			return coll;
			}
    
		} // DataPoints class
	} // namespace
