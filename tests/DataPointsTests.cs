/*
 * Runs each xUnit theory once for the reference and once for the value collection, built through
 * Activator from the type pairs in Both. The theories check growth past twelve points with
 * insertion order kept, capacity changes before and after points are held, sorting by name, and
 * FindPoints, where channel 0 matches every channel and no match gives null. A final fact shows
 * the reference collection returns the very object added, while the value collection keeps the
 * name the point had when added.
 */
using System;
using Xunit;
using ZalviRioDataPointInterfacesLib;

namespace BelviRia.Tests
{
	public class DataPointsTests
		{
		/// <summary>
		/// Make creates both types through Activator, so each type in a new row needs a public
		/// parameterless constructor.
		/// </summary>
		public static TheoryData<Type, Type> Both = new TheoryData<Type, Type>
			{
			{ typeof (Reference.DataPoints), typeof (Reference.DataPoint) },
			{ typeof (Value.DataPoints), typeof (Value.DataPoint) },
			};

		// Point i gets ID i, names[i] and channel 1 or 2 by turns.
		static IDataPoints Make (Type coll, Type point, params string[] names)
			{
			IDataPoints points = (IDataPoints)Activator.CreateInstance (coll);
			for (int i = 0; i < names.Length; i ++)
				{
				IDataPoint pt = (IDataPoint)Activator.CreateInstance (point);
				pt.ID = i;
				pt.Name = names [i];
				// Even i gives channel 1 and odd i gives channel 2; for example, i = 3 gives 3 % 2
				// + 1 = 2.
				pt.Channel = i % 2 + 1;
				points.Add (pt);
				}
			return points;
			}

		static string Names (IDataPoints points)
			{
			string s = "";
			for (int i = 0; i < points.Count; i ++)
				s += points [i].Name + " ";
			return s.Trim ();
			}

		static int[] IDs (IDataPoints points)
			{
			int[] ids = new int [points.Count];
			for (int i = 0; i < ids.Length; i ++)
				ids [i] = points [i].ID;
			// IDs are sorted so assertions hold whatever order FindPoints returns its matches in.
			Array.Sort (ids);
			return ids;
			}

		[Theory, MemberData (nameof (Both))]
		public void AddGrowsPastTenAndKeepsOrder (Type coll, Type point)
			{
			// Names run in reverse, so the unchanged sequence shows Add appends and does not sort.
			IDataPoints points = Make (coll, point, "l", "k", "j", "i", "h", "g", "f", "e", "d", "c", "b", "a");
			Assert.Equal (12, points.Count);
			Assert.True (points.Capacity >= 12);
			Assert.Equal ("l k j i h g f e d c b a", Names (points));
			}

		[Theory, MemberData (nameof (Both))]
		public void CapacitySetBeforeAndAfterPointsAreHeld (Type coll, Type point)
			{
			IDataPoints empty = Make (coll, point);
			empty.Capacity = 25;
			Assert.Equal (25, empty.Capacity);
			Assert.Equal (0, empty.Count);

			IDataPoints points = Make (coll, point, "gamma", "alpha", "beta");
			points.Capacity = 25;
			// Capacity is raised twice on a filled collection; the three points and their order
			// must survive.
			points.Capacity = 60;
			Assert.Equal (60, points.Capacity);
			Assert.Equal (3, points.Count);
			Assert.Equal ("gamma alpha beta", Names (points));
			points.Sort ();
			Assert.Equal ("alpha beta gamma", Names (points));
			}

		[Theory, MemberData (nameof (Both))]
		public void SortOrdersByName (Type coll, Type point)
			{
			IDataPoints points = Make (coll, point, "c", "a", "d", "b");
			points.Sort ();
			Assert.Equal ("a b c d", Names (points));
			}

		[Theory, MemberData (nameof (Both))]
		public void FindPointsByNameOnEveryOrOneChannel (Type coll, Type point)
			{
			// b: IDs 0, 1, 3 on channels 1, 2, 2.
			IDataPoints points = Make (coll, point, "b", "b", "a", "b", "c");
			points.Sort ();
			Assert.Equal (new[] { 0, 1, 3 }, IDs (points.FindPoints ("b", 0)));
			Assert.Equal (new[] { 1, 3 }, IDs (points.FindPoints ("b", 2)));
			// An empty name and an absent name both give null, not an empty collection.
			Assert.Null (points.FindPoints ("", 0));
			Assert.Null (points.FindPoints ("z", 0));

			IDataPoints empty = Make (coll, point);
			empty.Sort ();
			// Sorting and searching an empty collection must not throw, and the search gives null.
			Assert.Null (empty.FindPoints ("b", 0));
			}

		[Fact]
		public void ReferenceHoldsTheCallersPointValueACopy ()
			{
			IDataPoint rp = new Reference.DataPoint ();
			IDataPoint vp = new Value.DataPoint ();
			rp.Name = vp.Name = "a";
			Reference.DataPoints refs = new Reference.DataPoints ();
			Value.DataPoints values = new Value.DataPoints ();
			refs.Add (rp);
			values.Add (vp);
			rp.Name = vp.Name = "b";
			// Same compares identity, so this passes only if the collection stored the caller's
			// object.
			Assert.Same (rp, refs [0]);
			Assert.Equal ("a", values [0].Name);
			}
		} // DataPointsTests class
	} // namespace
