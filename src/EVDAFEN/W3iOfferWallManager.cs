/*
 * Runs the offer wall through the W3iAndroid plugin. Initialize registers OnReady and
 * RedeemCurrency with the plugin, and IsInitialized stays false until the plugin calls OnReady,
 * which also raises the base class's initialized signal. ShowOfferWall does not use the screen
 * position. Showing the featured offer also reports it to the base class.
 */
using System;
using UnityEngine;

namespace EVDAFEN
{
	/// <summary>
	/// Forwards to the W3i offer-wall plugin, W3iAndroid, whose redemptions go to RedeemCurrency.
	/// </summary>
	public class W3iOfferWallManager : OfferWallManager
	{
		private bool _isInitialized						= false;
		
		public override bool IsInitialized
		{
			get
			{
				return _isInitialized;
			}
		}
		
		public override void Initialize()
		{
			W3iAndroid.initialize(OnReady, RedeemCurrency);
		}
		
		private void OnReady()
		{
			_isInitialized = true;
			OnInitialized();
		}
		
		public override void ShowOfferWall(Vector2 pPointAtScreenPositionWhenIpad)
		{
			W3iAndroid.showOfferWall();
		}
		
		public override bool HasFeaturedOffer
		{
			get
			{
				return W3iAndroid.hasFeaturedOffer();
			}
		}
		
		public override void ShowFeaturedOffer()
		{
			W3iAndroid.showFeaturedOffer();
			OnShowedFeaturedOffer();
		}
		
		public override void PostAction(int pActionId)
		{
			W3iAndroid.actionTaken(pActionId);
		}
	}
}
