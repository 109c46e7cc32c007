using UnityEngine;

namespace EVDAFEN
{
	// The different pickup types.
	public enum Upgrades
	{
		/// <summary>
		/// Explicit numbers keep each pickup type's value fixed if members are reordered.
		/// </summary>
		Spring = 0,
		Jetpack = 1,
		Shield = 2,
		Magnet = 3,
	}
}
