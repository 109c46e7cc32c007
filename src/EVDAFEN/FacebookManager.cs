/*
 * Base for the Facebook integration. A subclass stores the app id and permission lists in
 * Initialize, reports the granted permissions, and performs login and Graph requests. This class
 * answers permission checks and routes GraphGet and GraphPost through the single GraphRequest
 * method. Instance creates one AndroidFacebookManager on first access and returns that same object
 * afterwards.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

namespace EVDAFEN
{
	public abstract class FacebookManager
	{
		private static FacebookManager _instance = null;
		
		public String ApplicationId
		{
			get;
			protected set;
		}
		
		public String UserId
		{
			get;
			protected set;
		}
		
		public String[] ReadPermissions
		{
			get;
			protected set;
		}
		
		public String[] PublishPermissions
		{
			get;
			protected set;
		}
		
		public bool IsAvailable
		{
			get;
			protected set;
		}
		
		public event Action<bool> Authorized;
		
		public abstract List<String> GrantedPermissions
		{
			get;
		}
		
		/// <summary>
		/// Raises Authorized with the flag as given; with no subscribers nothing happens.
		/// </summary>
		protected void OnAuthorized(bool pWasCancelled)
		{
			if (Authorized != null)
			{
				Authorized(pWasCancelled);
			}
		}
		
		/// <summary>
		/// True as soon as any one of user_birthday, email or user_location is granted; an empty
		/// granted list gives false.
		/// </summary>
		public bool HasBasicInformation
		{
			get
			{
				var list		= GrantedPermissions;
				
				foreach (var permission in list)
				{
					if (permission == "user_birthday" ||
						permission == "email" ||
						permission == "user_location")
					{
						return true;
					}
				}
				
				return false;
			}
		}
		
		/// <summary>
		/// Checks the read and publish lists together, joined by EnumerableExtensions.Concatenate,
		/// so one missing entry from either list makes this false.
		/// </summary>
		public bool HasAllPermissions
		{
			get
			{
				return HasPermissions(EnumerableExtensions.Concatenate(ReadPermissions, PublishPermissions));
			}
		}

		public bool HasPermission(String pPermission)
		{
			return HasPermissions(new String[] { pPermission });
		}

		/// <summary>
		/// Reads GrantedPermissions once and returns false at the first requested entry not in it;
		/// an empty request array gives true.
		/// </summary>
		public bool HasPermissions(String []pPermissions)
		{
			var list		= GrantedPermissions;
			
			foreach (var permission in pPermissions)
			{
				if (!list.Contains(permission))
				{
					return false;
				}
			}
			
			return true;
		}
		
		#region Login, token and Graph API requests
		public abstract void Initialize(String pAppId, String[] pReadPermissions, String[] pPublishPermissions);
		
		public abstract void Authorize(Action pCallback);
		
		public abstract void EndSession();

		protected abstract void GraphRequest(String pPath, String pMethod, Dictionary<String, object> pParameters, Action<object> pCallback);
		
		/// <summary>
		/// Sends a GET with null parameters to GraphRequest.
		/// </summary>
		public void GraphGet(String pPath, Action<object> pCallback)
		{
			GraphGet(pPath, null, pCallback);
		}
		
		public void GraphGet(String pPath, Dictionary<String, object> pParameters, Action<object> pCallback)
		{
			GraphRequest(pPath, "GET", pParameters, pCallback);
		}
		
		/// <summary>
		/// Posts with a null callback, so no response reaches the caller.
		/// </summary>
		public void GraphPost(String pPath, Dictionary<String, object> pParameters)
		{
			GraphPost(pPath, pParameters, null);
		}
		
		public void GraphPost(String pPath, Dictionary<String, object> pParameters, Action<object> pCallback)
		{
			GraphRequest(pPath, "POST", pParameters, pCallback);
		}
		#endregion
		
		#region Native composer
		/// <summary>
		/// Whether the native composer can be used.
		/// </summary>
		/// <returns>
		/// If the native composer isn't supported - false
		/// </returns>
		public abstract bool CanUseNativeComposer
		{
			get;
		}
		
		public abstract void ShowPostDialog(String pTitle, String pCaption, String pMessage, String pLinkURL, String pPictureURL);
		#endregion
		
		protected abstract void ShowNativeComposer(String pText);
		protected abstract void ShowNativeComposer(String pText, String pImagePath, String pLinkURL);
		
		public static FacebookManager Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new AndroidFacebookManager();
				}
				
				return _instance;
			}
		}
	}
}
