using System;
using UnityEngine;


public class PickupCollector
{
	public event Action<EVDAFEN.Upgrades> CollectedPowerup;	// Raised for every pickup the player collects.
	
	
	public void Collect(EVDAFEN.Upgrades pPickup)
	{
		if (CollectedPowerup != null)
		{
			CollectedPowerup(pPickup);
		}
	}
}
