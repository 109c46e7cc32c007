using System;
using UnityEngine;


public class GameContext
{
	public event Action GameStarted;	// Raised when a round starts.
	public event Action GameEnded;		// Raised when a round ends.
	
	
	public GameContext()
	{
		Player = new Player();
	}
	
	
	public Player Player
	{
		get;
		private set;
	}
	
	
	public void StartGame()
	{
		if (GameStarted != null)
		{
			GameStarted();
		}
	}
	
	
	public void EndGame()
	{
		if (GameEnded != null)
		{
			GameEnded();
		}
	}
}
