/*
 * Base for an offer wall. Subclasses initialize it, show the wall or a featured offer, and report
 * currency redemptions, which this class forwards to RedeemedCurrency listeners. It also rations
 * featured offers with a countdown kept for each location. Instance creates a W3iOfferWallManager
 * on first access.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace EVDAFEN
{
	public abstract class OfferWallManager
	{
		/// <summary>
		/// Calls left until the next featured offer, per location string; this count is held in
		/// memory only.
		/// </summary>
		private Dictionary<String, int> _showFeaturedOfferInvocationCounters	= new Dictionary<string, int>();

		private static OfferWallManager _instance = null;
		
		public static OfferWallManager Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance						= new W3iOfferWallManager();
				}
				
				return _instance;
			}
		}
		
		public event Action<String, int> RedeemedCurrency;
		
		public event Action Initialized;

		public event Action ShowedFeaturedOffer;
		
		public abstract bool IsInitialized
		{
			get;
		}
		
		protected bool HasRedemptionEventListeners
		{
			get
			{
				return RedeemedCurrency != null;
			}
		}
		
		protected void OnInitialized()
		{
			if (Initialized != null)
			{
				Initialized();
			}
		}
		
		public abstract void Initialize();

		/// <summary>
		/// Without a RedeemedCurrency subscriber, the amount is only logged as an error and is not
		/// delivered anywhere.
		/// </summary>
		protected void RedeemCurrency(String pCurrencyId, int pAmount)
		{
			if (HasRedemptionEventListeners)
			{
				RedeemedCurrency(pCurrencyId, pAmount);
			}
			else
			{
				Debug.LogError("Redeemed currency, but nothing is listening for events - currency lost");
			}
		}

		public abstract void ShowOfferWall(Vector2 pPointAtScreenPositionWhenIpad);

		public abstract  bool HasFeaturedOffer
		{
			get;
		}

		public abstract void ShowFeaturedOffer();

		/// <summary>
		/// this is a basic implementation that keeps a counter
		/// for each location. don't use in a loop.
		/// </summary>
		/// <param name="pStartCounter"></param>
		/// <param name="pHowOften"></param>
		/// <param name="pLocation"></param>
		public void ShowFeaturedOfferEveryXTimes(int pStartCounter, int pHowOften, string pLocation)
		{
			if (pHowOften == 0)
			{
				Debug.Log("Featured offers are disabled by interval setting");
				return;
			}

			if (Application.internetReachability == NetworkReachability.NotReachable)
			{
				return;
			}

			int currentValue = 0;
			if (!_showFeaturedOfferInvocationCounters.TryGetValue(pLocation, out currentValue))
			{
				currentValue = pStartCounter;
			}

			currentValue--;

			if (currentValue <= 0)
			{
				ShowFeaturedOffer();
				currentValue = pHowOften;
			}

			_showFeaturedOfferInvocationCounters[pLocation] = currentValue;
		}

		protected void OnShowedFeaturedOffer()
		{
			if (ShowedFeaturedOffer != null)
			{
				ShowedFeaturedOffer();
			}
		}

		public abstract void PostAction(int pActionId);
	}
}
