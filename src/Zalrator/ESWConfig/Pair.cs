using System;
using System.Collections.Generic;

namespace Zalrator.ESWConfig
{
	/// <summary>
	/// The generic class <see cref="Zalrator.ESWConfig.Pair&lt;T1, T2&gt;"/> represents a pair of values.
	/// </summary>
	/// <typeparam name="T1">Type of first value in pair</typeparam>
	/// <typeparam name="T2">Type of second value in pair</typeparam>
	public class Pair<T1, T2> : IComparable
	{
		/// <summary>Value of the first item in the pair</summary>
		private T1 Item1Data;
		/// <summary>Value of the second item in the pair</summary>
		private T2 Item2Data;

		/// <summary>
		/// Initializes a new instance of the <see cref="Pair&lt;T1, T2&gt;"/> class.
		/// </summary>
		/// <param name="Item1">Value of the first item in the pair</param>
		/// <param name="Item2">Value of the second item in the pair</param>
		public Pair(T1 Item1, T2 Item2)
		{
			Item1Data = Item1;
			Item2Data = Item2;
		}

		/// <summary>
		/// The read-only property containing value of the first item.
		/// </summary>
		public T1 Item1 {
			get { return (Item1Data); }
		}

		/// <summary>
		/// The read-only property containing value of the second item.
		/// </summary>
		public T2 Item2 {
			get { return (Item2Data); }
		}

		/// <summary>
		/// Returns a value indicating whether this instance is equal to a specified object. 
		/// </summary>
		/// <param name="obj">An object to compare to this instance.</param>
		/// <returns>
		/// <c>true</c> if the two specified object are equal; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object obj)
		{
			Pair<T1, T2> pair = obj as Pair<T1, T2>;

			// This requires the exact same closed generic type, so a derived pair never equals a
			// base pair, and null equals no pair.
			if (obj == null || obj.GetType() != this.GetType())
				return (false);

			// The runtime types of the items must match as well, not only their Equals results. A
			// null item matches only a null item.
			if ((pair.Item1?.GetType() != this.Item1?.GetType()) || (pair.Item2?.GetType() != this.Item2?.GetType()))
				return (false);

			if ((Equals(Item1, pair.Item1) == false) || (Equals(Item2, pair.Item2) == false))
				return (false);

			return (true);
		}

		/// <summary>
		/// Returns the hash code for this <see cref="Zalrator.ESWConfig.Pair&lt;T1, T2&gt;"/> instance.
		/// </summary>
		/// <returns>Hash code of the the <see cref="Zalrator.ESWConfig.Pair&lt;T1, T2&gt;"/> instance.</returns>
		public override int GetHashCode()
		{
			// The low 16 bits of Item1's hash fill the upper half, and the low 16 bits of Item2's
			// hash fill the lower half. For example, 0x12345678 and 0xABCD1234 give 0x56781234.
			// Equal pairs therefore share a hash, as Equals requires. A null item hashes as 0.
			return ((Item1?.GetHashCode() ?? 0) << 16) | ((Item2?.GetHashCode() ?? 0) & 0xFFFF);
		}

		/// <summary>
		/// Returns both values of the pair in parentheses, separated by a comma.
		/// </summary>
		/// <returns>A <see cref="T:System.String"/> in the form "(item1, item2)".</returns>
		public override string ToString()
		{
			// A null item prints as empty text, so a pair of "a" and null shows as "(a, )".
			return (string.Format("({0}, {1})", Item1 != null ? Item1.ToString() : string.Empty, Item2 != null ? Item2.ToString() : string.Empty));
		}

		/// <summary>
		///  Compares the current instance with another object of the same type and returns an integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.
		/// </summary>
		/// <param name="obj">An object to compare with this instance.</param>
      /// <returns>A 32-bit signed integer that indicates whether the current instance precedes, follows, or occurs in the same position 
      /// in the sort order as the other object.</returns>
		int IComparable.CompareTo(object obj)
		{
			// The is test is false for null, so a null argument is rejected with this exception as
			// well.
			if ((obj is Pair<T1, T2>) == false)
				throw new ArgumentException("Invalid argument type.");

			Pair<T1, T2> otherPair = obj as Pair<T1, T2>;
			Comparer<T1> c1 = Comparer<T1>.Default;
			Comparer<T2> c2 = Comparer<T2>.Default;

			// Pairs sort by Item1 first, and Item2 only breaks ties, using each type's default
			// comparer.
			int res = c1.Compare(Item1, otherPair.Item1);
			if (res == 0)
				res = c2.Compare(Item2, otherPair.Item2);

			return (res);
		}
	}
}
