using System;

namespace EVDAFEN
{
	public static class EnumerableExtensions
	{
		/// <summary>
		/// One new array holding the items of pFirst and then those of pSecond.
		/// </summary>
		public static T[] Concatenate<T>(this T[] pFirst, T[] pSecond)
		{
			var result				= new T[pFirst.Length + pSecond.Length];
			
			pFirst.CopyTo(result, 0);
			pSecond.CopyTo(result, pFirst.Length);
			
			return result;
		}
	}
}
