/*
 * Runs the Twitter service on Android through the TwitterAndroid plugin, which Initialize sets up
 * with the consumer key and secret. The authorization state is read from the plugin on each
 * access, and Authorize hands the sign-in result straight to the callback. Both composer flags are
 * false, and both composer overloads only log an error.
 */
using System;
using UnityEngine;

namespace EVDAFEN
{
	/// <summary>
	/// Forwards to the native Twitter plugin, TwitterAndroid. Android has no native composer.
	/// </summary>
	public class AndroidTwitterManager : TwitterManager
	{
		public override void Initialize(String pConsumerKey, String pConsumerSecret)
		{
			TwitterAndroid.init(pConsumerKey, pConsumerSecret);
		}
		
		public override bool IsAuthorized
		{
			get
			{
				return TwitterAndroid.isLoggedIn();
			}
		}
		
		public override void Authorize(Action<bool> pCallback)
		{
			pCallback(TwitterAndroid.login());
		}
		
		public override void PostStatusUpdate(String pText)
		{
			TwitterAndroid.postStatusUpdate(pText);
		}
		
		public override bool IsNativeComposerSupported
		{
			get
			{
				return false;
			}
		}
		
		public override bool CanUseNativeComposer
		{
			get
			{
				return false;
			}
		}
		
		public override void ShowNativeComposer(String pText)
		{
			Debug.LogError("There is no native Twitter composer on Android");
		}
		
		public override void ShowNativeComposer(String pText, String pImagePath, String pLinkURL)
		{
			ShowNativeComposer(pText);
		}
	}
}
