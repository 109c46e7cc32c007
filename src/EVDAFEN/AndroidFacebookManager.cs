/*
 * Runs the Facebook service on Android by passing each call to the FacebookAndroid plugin.
 * Initialize keeps the app id and both permission lists and must come first, because Authorize
 * signs in asking for the read permissions followed by the publish ones and keeps the returned
 * user id. Granted permissions are read from the plugin's session on each access. The native
 * composer is reported unavailable, and both composer overloads only log an error.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

namespace EVDAFEN
{
	/// <summary>
	/// Forwards to the native Facebook plugin, FacebookAndroid. Android has no native composer.
	/// </summary>
	public class AndroidFacebookManager : FacebookManager
	{
		public override List<String> GrantedPermissions
		{
			get
			{
				return FacebookAndroid.getSessionPermissions();
			}
		}
		
		public override bool CanUseNativeComposer
		{
			get
			{
				return false;
			}
		}
		
		public override void Initialize(String pAppId, String[] pReadPermissions, String[] pPublishPermissions)
		{
			ApplicationId			= pAppId;
			ReadPermissions			= pReadPermissions;
			PublishPermissions		= pPublishPermissions;
			
			FacebookAndroid.init(pAppId);
			IsAvailable				= true;
		}
		
		public override void Authorize(Action pCallback)
		{
			UserId					= FacebookAndroid.login(EnumerableExtensions.Concatenate(ReadPermissions, PublishPermissions));
			
			OnAuthorized(UserId == null);
			// The callback runs whether or not the sign-in succeeded; callers tell by UserId,
			// which is null after a cancelled sign-in.
			pCallback();
		}
		
		public override void EndSession()
		{
			FacebookAndroid.logout();
		}
		
		protected override void GraphRequest(String pPath, String pMethod, Dictionary<String, object> pParameters, Action<object> pCallback)
		{
			FacebookAndroid.graphRequest(pPath, pMethod, pParameters, pCallback);
		}
		
		public override void ShowPostDialog(String pTitle, String pCaption, String pMessage, String pLinkURL, String pPictureURL)
		{
			FacebookAndroid.showFeedDialog(pTitle, pCaption, pMessage, pLinkURL, pPictureURL);
		}
		
		protected override void ShowNativeComposer(String pText)
		{
			Debug.LogError("There is no native Facebook composer on Android");
		}
		
		protected override void ShowNativeComposer(String pText, String pImagePath, String pLinkURL)
		{
			ShowNativeComposer(pText);
		}
	}
}
