using System;
using ZalviRioDataPointInterfacesLib;

namespace BelviRia.Example
{
	// dotnet run --project example -- NAME [CHANNEL] < points.txt
	// Reads points as "ID Name Channel", one a line, into both collections;
	// for each, prints them sorted by name and those that FindPoints (NAME, CHANNEL) gives.
	class Program
		{
		static void Main (string[] args)
			{
			string name = args.Length > 0 ? args [0] : "";
			// A missing channel becomes 0, which FindPoints takes as every channel; int.Parse
			// throws on a non-number.
			int channel = args.Length > 1 ? int.Parse (args [1]) : 0;

			Reference.DataPoints refs = new Reference.DataPoints ();
			Value.DataPoints values = new Value.DataPoints ();
			string line;
			while ((line = Console.ReadLine ()) != null)
				{
				// A null separator splits on any whitespace, and RemoveEmptyEntries keeps runs of
				// spaces from making empty fields. Short lines are skipped and fields past the
				// third are ignored.
				string[] f = line.Split ((char[])null, StringSplitOptions.RemoveEmptyEntries);
				if (f.Length < 3)
					continue;
				// Each collection gets its own point, so they never share one.
				refs.Add (Read (new Reference.DataPoint (), f));
				values.Add (Read (new Value.DataPoint (), f));
				}

			Show ("Reference", refs, name, channel);
			Show ("Value", values, name, channel);
			}

		static IDataPoint Read (IDataPoint pt, string[] f)
			{
			pt.ID = int.Parse (f [0]);
			pt.Name = f [1];
			pt.Channel = int.Parse (f [2]);
			return pt;
			}

		static void Show (string title, IDataPoints points, string name, int channel)
			{
			Console.WriteLine (title + ", sorted by name:");
			points.Sort ();
			Print (points);

			Console.WriteLine ("found for \"" + name + "\" on channel " + channel + ":");
			IDataPoints found = points.FindPoints (name, channel);
			// FindPoints gives null, not an empty collection, when nothing matches.
			if (found == null)
				Console.WriteLine ("none found");
			else
				Print (found);
			}

		static void Print (IDataPoints points)
			{
			for (int i = 0; i < points.Count; i ++)
				Console.WriteLine (points [i].ID + " " + points [i].Name + " " + points [i].Channel);
			}
		} // Program class
	} // namespace
