/*
 * Declares Twitter login and posting for a subclass, and Tweet picks a route from them. Instance
 * creates an AndroidTwitterManager on first access.
 */
using System;

namespace EVDAFEN
{
	public abstract class TwitterManager
	{
		private static TwitterManager _instance = null;
		
		public static TwitterManager Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance								= new AndroidTwitterManager();
				}
				
				return _instance;
			}
		}

		public abstract void Initialize(String pConsumerKey, String pConsumerSecret);

		public abstract bool IsAuthorized
		{
			get;
		}

		public abstract void Authorize(Action<bool> pCallback);

		public abstract void PostStatusUpdate(String pText);

		public abstract bool IsNativeComposerSupported
		{
			get;
		}

		public abstract bool CanUseNativeComposer
		{
			get;
		}

		public abstract void ShowNativeComposer(String pText);

		public abstract void ShowNativeComposer(String pText, String pImagePath, String pLinkURL);

		/// <summary>
		/// Prefers the native composer, then a direct post when already authorized, and otherwise
		/// authorizes first. If authorization fails, the text is dropped without notice.
		/// </summary>
		public void Tweet(String pText)
		{
			if (CanUseNativeComposer)
			{
				ShowNativeComposer(pText);
			}
			else if (IsAuthorized)
			{
				PostStatusUpdate(pText);
			}
			else
			{
				Authorize(delegate(bool pOk)
				{
					if (pOk)
					{
						PostStatusUpdate(pText);
					}
				});
			}
		}
	}
}
