/*
 * Runs AndroidMarketPurchaseManager against AndroidMarketBilling, whose static Answer picks
 * approve, cancel or the default not-paid outcome. Listen records the manager's events in firing
 * order. A second manager built on the same data path shows what was stored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EVDAFEN;
using UnityEngine;
using Xunit;

public class PurchaseTests : IDisposable
{
	private readonly List<string> _events		= new List<string>();

	public PurchaseTests()
	{
		// A fresh directory per test keeps one test's purchase history out of the next.
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
	}

	public void Dispose()
	{
		// Answer is static, so it is put back to NotPaid for the next test.
		AndroidMarketBilling.Answer = BillingAnswer.NotPaid;
	}

	private AndroidMarketPurchaseManager Listen(AndroidMarketPurchaseManager pManager)
	{
		pManager.PurchaseSucceeded += (pProductId, pTransactionId) => _events.Add("succeeded " + pProductId);
		pManager.OnPostPurchase += (pProductId, pQuantity, pTransactionId) => _events.Add("post " + pProductId + " " + pQuantity);
		pManager.PurchaseFailed += (pCancelled, pProductId, pReason) => _events.Add("failed " + pProductId + " " + pCancelled);
		pManager.OnPostPurchaseFailure += (pProductId, pReason) => _events.Add("failure " + pReason);
		pManager.OnPostPurchaseCancelled += pProductId => _events.Add("cancelled " + pProductId);
		return pManager;
	}

	[Fact]
	public void ApprovedPurchaseIsKeptInTheHistory()
	{
		AndroidMarketBilling.Answer = BillingAnswer.Approve;
		var manager			= Listen(new AndroidMarketPurchaseManager());

		Host.Run("", () => manager.Purchase("coins", 3));

		Assert.Equal(new[] { "succeeded coins", "post coins 3" }, _events);
		// A new manager reads the history back from storage, which shows the quantity 3 was saved.
		var reloaded		= new AndroidMarketPurchaseManager();
		Assert.Equal(3, reloaded.GetPurchaseItem("coins").quantity);
		Assert.True(reloaded.HasPurchased("coins"));
	}

	[Fact]
	public void RefusedOrCancelledPurchaseLeavesTheHistory()
	{
		var manager			= Listen(new AndroidMarketPurchaseManager());

		// With the default answer the purchase fails uncancelled with reason "not paid". Cancel
		// then yields the cancelled pair of events.
		manager.Purchase("coins", 1);
		AndroidMarketBilling.Answer = BillingAnswer.Cancel;
		manager.Purchase("gems", 1);

		Assert.Equal(new[] { "failed coins False", "failure not paid", "failed gems True", "cancelled gems" }, _events);
		Assert.False(manager.HasPurchasedAnything());
		Assert.False(new AndroidMarketPurchaseManager().HasPurchasedAnything());
	}

	[Fact]
	public void PurchaseItemSurvivesPacking()
	{
		// The values hold =, |, quotes, a comma and a newline, to check that separators inside
		// values survive ToString and Unpack. The description stays null and must come back null.
		var item			= new PurchaseItem { productId = "a=b", title = "Gold | \"pack\",\nline two", price = "1,99", quantity = 7 };
		var copy			= new PurchaseItem();

		copy.Unpack(item.ToString());

		Assert.Equal(new[] { "a=b", "Gold | \"pack\",\nline two", null, "1,99" }, new[] { copy.productId, copy.title, copy.description, copy.price });
		Assert.Equal(7, copy.quantity);
	}

	[Fact]
	public void ClearHistoryEmptiesTheStorage()
	{
		AndroidMarketBilling.Answer = BillingAnswer.Approve;
		var manager			= new AndroidMarketPurchaseManager();

		Host.Run("", () => manager.Purchase("coins", 1));
		manager.ClearHistory();

		Assert.False(new AndroidMarketPurchaseManager().HasPurchasedAnything());
	}

	[Fact]
	public void ProductDataIsOnlyWhatTheStoreSent()
	{
		AndroidMarketBilling.addToCatalogue(new AndroidMarketProduct { productId = "shield", title = "Shield", description = "Keeps you safe", price = "0,99" });
		var manager			= new AndroidMarketPurchaseManager();

		// Only ids in the catalogue get data, so unknown stays null.
		manager.RequestData(new[] { "shield", "unknown" });

		Assert.Equal("Keeps you safe", manager.GetProductData("shield").description);
		Assert.Null(manager.GetProductData("unknown"));
	}
}
