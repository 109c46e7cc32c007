using UnityEngine;


public class PickupTwiceStunt : Stunt
{
	public EVDAFEN.Upgrades Pickup;		// The pickup type for the stunt.
	public int PickupCount;			// The required amount of pickups for the stunt to be complete.
	private int _currentPickupCount;	// The pickup count for the current game.
	
	
	protected override void OnGameStarted()
	{
		// Listen to the pickup collector and reset the progress.
		_gameContext.Player.PickupCollector.CollectedPowerup += OnCollectedPickup;
		// Reset per round so earlier rounds never count.
		_currentPickupCount = 0;
	}
	
	
	protected override void OnGameEnded()
	{
		// Make sure this stops listening to the event after the game is ended.
		_gameContext.Player.PickupCollector.CollectedPowerup -= OnCollectedPickup;
	}
	
	
	// This gets called when the player has collected a pickup.
	private void OnCollectedPickup(EVDAFEN.Upgrades pPickup)
	{
		// Only continue if the picked up pickup is the correct one.
		if (pPickup != Pickup) return;
		
		// Increment the pickup counter and check for completion.
		_currentPickupCount++;
		// The IsCompleted check keeps later matching pickups from calling Complete again; a
		// PickupCount of zero or less completes on the first match.
		if (!IsCompleted && _currentPickupCount >= PickupCount)
		{
			Complete();
		}
	}
}
