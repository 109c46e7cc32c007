/*
 * A player owns one PickupCollector, made along with it and never replaced from outside.
 */
using UnityEngine;


public class Player
{
	public Player()
	{
		PickupCollector = new PickupCollector();
	}
	
	
	public PickupCollector PickupCollector
	{
		get;
		private set;
	}
}
