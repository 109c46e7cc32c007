// The host's (Unity's) part: starts the game, plays one round and makes one call of each job as the
// game would. Answers to dialogs and sign-ins are read from standard input.
using System;
using System.Collections.Generic;
using EVDAFEN;
using UnityEngine;

var version			= BuildVersion.Version;
Console.WriteLine("Build version " + version.Major + "." + version.Minor + "." + version.Revision + "." + version.Build);

var game			= new App();
// Start initializes the metrics, leaderboard and offer-wall managers, so it must run before they
// are used below.
game.Start();

// One round with a stunt: collect two jetpacks.
var context			= new GameContext();
var stunt			= new PickupTwiceStunt { Pickup = Upgrades.Jetpack, PickupCount = 2 };
// Initialize subscribes the stunt to GameStarted and GameEnded, so it has to come before StartGame
// or the stunt misses the round's start.
stunt.Initialize(context);
context.StartGame();
// Each Collect raises CollectedPowerup; the spring is not the stunt's pickup, while the two
// jetpacks match its PickupCount of 2.
context.Player.PickupCollector.Collect(Upgrades.Spring);
context.Player.PickupCollector.Collect(Upgrades.Jetpack);
context.Player.PickupCollector.Collect(Upgrades.Jetpack);
// IsCompleted turns true only through the stunt's own Complete call.
context.EndGame();
Console.WriteLine("Stunt completed: " + stunt.IsCompleted);

// Analytics.
var parameters		= new Dictionary<string, string> { { "level", "3" } };
MetricsManager.Instance.LogEvent("RoundEnded", parameters);
MetricsManager.Instance.BeginTimedEvent("Shop", parameters);
MetricsManager.Instance.EndTimedEvent("Shop");

// Purchases: the store answers unpaid.
var purchases		= PurchaseManager.Instance;
purchases.PurchaseFailed += (pCancelled, pProductId, pReason) => Console.WriteLine("Purchase of " + pProductId + " failed: " + pReason);
purchases.PurchasesRestored += pSuccess => Console.WriteLine("Purchases restored: " + pSuccess);
// The handlers are attached first so that a failure or a restore signalled during these calls gets
// printed.
purchases.Purchase("remove_ads", 1);
purchases.RestorePurchases();
Console.WriteLine("Has purchased remove_ads: " + purchases.HasPurchased("remove_ads"));

// Facebook.
var facebook		= FacebookManager.Instance;
facebook.Initialize("123456", new[] { "email" }, new[] { "publish_actions" });
facebook.Authorize(() => Console.WriteLine("Facebook user: " + facebook.UserId));
Console.WriteLine("All permissions: " + facebook.HasAllPermissions + ", basic information: " + facebook.HasBasicInformation);
// The cast holds only when the answer is a Dictionary<string, object>; string.Join then prints
// each pair as [key, value].
facebook.GraphGet("me", pResult => Console.WriteLine("Graph answer: " + string.Join(", ", (Dictionary<string, object>)pResult)));
facebook.ShowPostDialog("My score", "EVDAFEN", "I scored 1200!", "https://example.com", "https://example.com/icon.png");

// Twitter.
TwitterManager.Instance.Initialize("consumer-key", "consumer-secret");
TwitterManager.Instance.Tweet("I scored 1200!");

// Native popups.
PopupManager.Instance.ShowMessageWithButtons("Quit", "Leave the game?", "Stay", "Leave", pButton => Console.WriteLine("Button pressed: " + pButton));
PopupManager.Instance.ShowPromptWithTwoFields("Profile", "Who are you?", "Name", "City", (pConfirmed, pText, pText2) => Console.WriteLine("Prompt: " + pConfirmed + " " + pText + " " + pText2));
PopupManager.Instance.ShowLoader("Loading");
PopupManager.Instance.HideLoader();

// Review prompt: once as a launch, then at once.
ReviewManager.Instance.AskForReview(3, 24, "Like it?", "Please rate the game");
ReviewManager.Instance.AskForReviewNow("Like it?", "Please rate the game");

// Offer wall.
var offers			= OfferWallManager.Instance;
offers.RedeemedCurrency += (pCurrencyId, pAmount) => Console.WriteLine("Redeemed " + pAmount + " " + pCurrencyId);
offers.ShowOfferWall(new Vector2());
// W3iOfferWallManager passed RedeemCurrency to W3iAndroid.initialize to receive such redemptions.
W3iAndroid.completeOffer("coins", 50);
for (int i = 0; i < 3; i++)
{
	offers.ShowFeaturedOfferEveryXTimes(2, 2, "menu");
}

// Leaderboards and notifications.
LeaderboardManager.Instance.CreateLeaderboard("highscores");
LeaderboardManager.Instance.SubmitScore("highscores", "player", 1200);
LeaderboardManager.Instance.SubmitScore("highscores", "player", 900);
LocalNotificationManager.Instance.Schedule(DateTime.Now.AddMinutes(10), "Come back and play!", "Play", 1, null, null);

// App forwards pause, resume and then quit to whatever subscribed to its static events.
game.OnApplicationPause(true);
game.OnApplicationPause(false);
game.OnApplicationQuit();
