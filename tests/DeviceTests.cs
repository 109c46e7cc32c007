/*
 * Drives the popup, review, offer-wall, leaderboard and notification singletons through Host.Run,
 * which feeds typed lines as standard input and returns what was printed. Outcomes are caught
 * either by callbacks and events writing into locals or by matching the printed text.
 */
using System;
using System.Collections.Generic;
using EVDAFEN;
using UnityEngine;
using Xunit;

public class PopupTests
{
	[Fact]
	public void TwoButtonMessageReportsTheButtonFromZero()
	{
		int pressed					= -1;

		// Typing 2 picks the second button, which the callback reports as 1.
		Host.Run("2\n", () => PopupManager.Instance.ShowMessageWithButtons("Quit", "Leave?", "Stay", "Leave", pButton => pressed = pButton));

		Assert.Equal(1, pressed);
	}

	[Fact]
	public void PromptsReportWhetherConfirmedAndTheTexts()
	{
		var results					= new List<string>();

		// Each typed line fills one field in order. The next call gets no input, and the prompt
		// reports itself unconfirmed.
		Host.Run("Ann\nParis\n", () => PopupManager.Instance.ShowPromptWithTwoFields("Profile", "Who?", "Name", "City", (pConfirmed, pText, pText2) => results.Add(pConfirmed + " " + pText + " " + pText2)));
		Host.Run("", () => PopupManager.Instance.ShowPrompt("Name", "Who?", "Name", (pConfirmed, pText) => results.Add(pConfirmed.ToString())));

		Assert.Equal(new[] { "True Ann Paris", "False" }, results);
	}
}

public class ReviewTests
{
	[Fact]
	public void AsksOnceTheLaunchCountIsReached()
	{
		ReviewManager.Instance.Reset();

		// Each pass counts one launch and declines with n. Only the third pass, reaching the count
		// of 3, prints the title.
		for (int launch = 1; launch <= 3; launch++)
		{
			var output				= Host.Run("n\n", () => ReviewManager.Instance.AskForReview(3, 24, "Rate us", "Please"));

			Assert.Equal(launch == 3, output.Contains("Rate us"));
		}
	}
}

public class OfferWallTests
{
	private readonly OfferWallManager _offers		= OfferWallManager.Instance;

	private readonly List<int> _shownAt				= new List<int>();

	/// <summary>
	/// Numbers calls from 1 within each test, since xUnit builds a new instance for every test.
	/// </summary>
	private int _call								= 0;

	public OfferWallTests()
	{
		Host.Run("", () => new App().Start());
		_offers.ShowedFeaturedOffer += () => _shownAt.Add(_call);
	}

	private void Call(int pTimes, int pStartCounter, int pHowOften, string pLocation)
	{
		for (int i = 0; i < pTimes; i++)
		{
			_call++;
			Host.Run("", () => _offers.ShowFeaturedOfferEveryXTimes(pStartCounter, pHowOften, pLocation));
		}
	}

	[Fact]
	public void RedeemedCurrencyReachesTheListener()
	{
		var redeemed				= new List<string>();
		Action<string, int> handler	= (pCurrencyId, pAmount) => redeemed.Add(pCurrencyId + " " + pAmount);

		_offers.RedeemedCurrency += handler;
		W3iAndroid.completeOffer("coins", 50);
		// Unsubscribing stops the singleton from holding on to this test's list.
		_offers.RedeemedCurrency -= handler;

		Assert.True(_offers.IsInitialized);
		Assert.Equal(new[] { "coins 50" }, redeemed);
	}

	[Fact]
	public void FeaturedOfferShowsOnTheStartCallThenEveryXTimes()
	{
		// With start counter 3 and interval 5, the offer shows on call 3 and then on call 8.
		Call(8, 3, 5, "menu");

		Assert.Equal(new[] { 3, 8 }, _shownAt);
	}

	[Fact]
	public void OfflineAndZeroIntervalCallsNeitherShowNorCount()
	{
		Application.internetReachability = NetworkReachability.NotReachable;
		// Offline calls neither show nor count, so online calls 4 and 5 count as 1 and 2, and call
		// 5 meets the start counter. Interval 0 never shows.
		Call(3, 2, 5, "offline");
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Call(2, 2, 5, "offline");
		Call(3, 1, 0, "never");

		Assert.Equal(new[] { 5 }, _shownAt);
	}
}

public class LeaderboardTests
{
	[Fact]
	public void ScoreSubmittedByIdIsLoggedWithItsBoard()
	{
		LeaderboardManager.Instance.CreateLeaderboard("weekly");

		var output					= Host.Run("", () => LeaderboardManager.Instance.SubmitScore("weekly", "ann", 120));

		Assert.Contains("'weekly': ann 120", output);
	}

	[Fact]
	public void DuplicateAndUnknownIdsAreRefused()
	{
		Leaderboard second			= null;
		var first					= LeaderboardManager.Instance.CreateLeaderboard("daily");
		var output					= Host.Run("", () =>
		{
			// A second board with an existing id comes back null.
			second = LeaderboardManager.Instance.CreateLeaderboard("daily");
			LeaderboardManager.Instance.SubmitScore("nope", "ann", 1);
		});

		Assert.Equal("daily", first.Id);
		Assert.Null(second);
		Assert.Contains("ERROR: No such leaderboard: nope", output);
	}

	[Fact]
	public void NotificationForADateIsLoggedInWholeSeconds()
	{
		// The date is 90.7 seconds ahead, less the instant before scheduling, and it logs as 90,
		// so the delay is cut to whole seconds.
		var output					= Host.Run("", () => LocalNotificationManager.Instance.Schedule(DateTime.Now.AddSeconds(90.7), "Play again", "Play", 1, null, null));

		Assert.Contains("in 90 seconds: Play again", output);
	}
}
