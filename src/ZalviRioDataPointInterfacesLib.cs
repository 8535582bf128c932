/*
 * Defines a point (ID, name, channel) and a point collection with indexing, count, settable
 * capacity, adding, sorting and lookup by name and channel.
 */
namespace ZalviRioDataPointInterfacesLib
{
	public interface IDataPoint
		{
		int ID { get; set; }
		string Name { get; set; }
		int Channel { get; set; }
		} // IDataPoint interface

	public interface IDataPoints
		{
		IDataPoint this[int index] { get; }
		int Count { get; }
		int Capacity { get; set; }
		void Add (IDataPoint pt);
		void Sort ();
		IDataPoints FindPoints (string name, int channel);
		} // IDataPoints interface
	} // namespace
