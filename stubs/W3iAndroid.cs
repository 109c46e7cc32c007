// Stand-in for the W3i offer-wall ad network's Android plugin: ready as soon as it is initialized,
// shows and actions are printed, and completeOffer plays the network's part of redeeming currency.
using System;

public static class W3iAndroid
{
	private static bool _isReady							= false;

	private static Action<string, int> _redemptionListener	= null;

	public static void initialize(Action pReady, Action<string, int> pRedemptionListener)
	{
		_redemptionListener	= pRedemptionListener;
		_isReady			= true;

		pReady();
	}

	public static void showOfferWall()
	{
		Console.WriteLine("W3i offer wall shown");
	}

	public static bool hasFeaturedOffer()
	{
		return _isReady;
	}

	public static void showFeaturedOffer()
	{
		Console.WriteLine("W3i featured offer shown");
	}

	public static void actionTaken(int pActionId)
	{
		Console.WriteLine("W3i action taken: " + pActionId);
	}

	/// <summary>
	/// The host's call: the user completed an offer worth pAmount of pCurrencyId.
	/// </summary>
	public static void completeOffer(string pCurrencyId, int pAmount)
	{
		_redemptionListener(pCurrencyId, pAmount);
	}
}
