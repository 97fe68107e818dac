/*
 * Holds two settable values of independent types.
 */
namespace Diggers
{
	public class Pair<T, U>
	{
		public Pair()
		{
		}

		public Pair(T x, U y)
		{
			this.X = x;
			this.Y = y;
		}

		public T X { get; set; }
		public U Y { get; set; }

		/// <summary>
		/// Compares member-wise with Equals, so a null X or a null rhs throws.
		/// </summary>
		public bool equals(Pair<T, U> rhs)
		{
			return X.Equals(rhs.X) && Y.Equals(rhs.Y);
		}
	}
}
