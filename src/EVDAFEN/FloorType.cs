using UnityEngine;

namespace EVDAFEN
{
	// The different floor types.
	enum FloorType
	{
		/// <summary>
		/// Explicit numbers keep each floor type's value fixed if members are reordered.
		/// </summary>
		Normal = 0,
		Bumper = 1,
		Breakable = 2,
		MovingBumper = 3,
		HorizontalMoving = 4,
	}
}
