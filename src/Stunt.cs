using UnityEngine;


public abstract class Stunt
{
	protected GameContext _gameContext;	// The game this stunt follows.
	
	
	public bool IsCompleted
	{
		get;
		private set;
	}
	
	
	// Hands the stunt its game; from then on each round's start and end reach the stunt.
	public void Initialize(GameContext pGameContext)
	{
		_gameContext = pGameContext;
		_gameContext.GameStarted += OnGameStarted;
		_gameContext.GameEnded += OnGameEnded;
	}
	
	
	protected abstract void OnGameStarted();
	
	
	protected abstract void OnGameEnded();
	
	
	protected void Complete()
	{
		IsCompleted = true;
	}
}
