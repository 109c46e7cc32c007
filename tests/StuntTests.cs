/*
 * Tests PickupTwiceStunt, bound to a fresh GameContext in every test, which needs two jetpack
 * pickups within one started round.
 */
using EVDAFEN;
using Xunit;

public class StuntTests
{
	private readonly GameContext _context			= new GameContext();

	private readonly PickupTwiceStunt _stunt		= new PickupTwiceStunt { Pickup = Upgrades.Jetpack, PickupCount = 2 };

	public StuntTests()
	{
		_stunt.Initialize(_context);
	}

	[Fact]
	public void CompletesOnceTheRoundHasEnoughOfItsPickups()
	{
		_context.StartGame();
		_context.Player.PickupCollector.Collect(Upgrades.Jetpack);
		Assert.False(_stunt.IsCompleted);

		_context.Player.PickupCollector.Collect(Upgrades.Jetpack);
		Assert.True(_stunt.IsCompleted);
	}

	[Fact]
	public void CountsOnlyItsPickupsWithinOneRound()
	{
		_context.StartGame();
		// A magnet does not count. The jetpacks from before and after EndGame do not add up with
		// the one in the new round.
		_context.Player.PickupCollector.Collect(Upgrades.Magnet);
		_context.Player.PickupCollector.Collect(Upgrades.Jetpack);
		Assert.False(_stunt.IsCompleted);

		_context.EndGame();
		_context.Player.PickupCollector.Collect(Upgrades.Jetpack);
		Assert.False(_stunt.IsCompleted);

		_context.StartGame();
		_context.Player.PickupCollector.Collect(Upgrades.Jetpack);
		Assert.False(_stunt.IsCompleted);
	}
}
