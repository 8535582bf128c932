/*
 * Value-type twin of the reference data point: the same ID, name and channel, also ordered by name
 * alone, but copied on assignment and on boxing.
 */
using System;
using ZalviRioDataPointInterfacesLib;

namespace BelviRia.Value
{
	public struct DataPoint : IDataPoint, IComparable
		{
		private int		m_ID;
		private string	m_Name;
		private int		m_Channel;

		public int CompareTo (object oRHS)
		    {
			return m_Name.CompareTo (((DataPoint)oRHS).m_Name);
			}
            
		public int ID {
			get { return m_ID; }
			set { m_ID = value; }
			}

		public string Name
			{
			get { return m_Name; }
			set { m_Name = value; }
			}

		public int Channel
			{
			get { return m_Channel; }
			set { m_Channel = value; }
			}
		} // DataPoint struct
	} // namespace
