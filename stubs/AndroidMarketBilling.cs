// Stand-in for the Android Market billing plugin (a billing service). Billing is supported, but it
// answers unpaid: every purchase is refused, restore finds nothing and the catalogue is empty. Only a
// test's own call may change Answer or add products to the catalogue.
using System;
using System.Collections.Generic;

public enum BillingAnswer
{
	NotPaid,
	Approve,
	Cancel,
}

public class AndroidMarketProduct
{
	public string productId;
	public string title;
	public string description;
	public string price;
}

public static class AndroidMarketBilling
{
	public static BillingAnswer Answer							= BillingAnswer.NotPaid;

	private static Dictionary<string, int> _owned				= new Dictionary<string, int>();

	private static List<AndroidMarketProduct> _catalogue		= new List<AndroidMarketProduct>();

	public static bool isBillingSupported()
	{
		return true;
	}

	/// <summary>
	/// Calls pSucceeded with a new transaction id when approved, else pFailed with whether it was
	/// cancelled and why.
	/// </summary>
	public static void purchase(string pProductId, int pQuantity, Action<string> pSucceeded, Action<bool, string> pFailed)
	{
		if (Answer == BillingAnswer.Approve)
		{
			int owned;
			_owned.TryGetValue(pProductId, out owned);
			_owned[pProductId] = owned + pQuantity;

			pSucceeded(Guid.NewGuid().ToString());
		}
		else if (Answer == BillingAnswer.Cancel)
		{
			pFailed(true, "cancelled by the user");
		}
		else
		{
			pFailed(false, "not paid");
		}
	}

	public static Dictionary<string, int> restoreTransactions()
	{
		return new Dictionary<string, int>(_owned);
	}

	public static void addToCatalogue(AndroidMarketProduct pProduct)
	{
		_catalogue.Add(pProduct);
	}

	public static List<AndroidMarketProduct> requestProductData(string[] pProductIds)
	{
		return _catalogue.FindAll(p => Array.IndexOf(pProductIds, p.productId) >= 0);
	}
}
