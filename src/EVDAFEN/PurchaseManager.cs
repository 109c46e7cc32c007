/*
 * Tracks in-app purchases on top of a platform store subclass. Quantities per product live in a
 * dictionary that is mirrored to persistent storage, loaded in the constructor and rewritten in
 * full after each quantity change. Subclasses start purchases, restores and product-data requests,
 * then call the Signal methods, which update the history, raise the events and clear the pending
 * request. Instance creates an AndroidMarketPurchaseManager on first access.
 */
using System;
using System.Collections.Generic;

namespace EVDAFEN
{
	public abstract class PurchaseManager
	{
		public delegate void PostPurchaseSuccessHandler(string pProductId, int pQuantity, string pTransactionId);
		public delegate void PostPurchaseFailureHandler(string pProductId, string pReason);
		public delegate void PostPurchaseCancelledHandler(string pProductId);
		
		protected Dictionary<String, PurchaseItem>	_purchaseHistory		= null;
		
		private PersistentStorage _historyStorage		= new PersistentStorage("ufugapurchases");

		/// <summary>
		/// Quantity credited by the next success signal; 0 is treated as 1, and ResetPendingRequest
		/// does not reset this value.
		/// </summary>
		protected int _pendingQuantity							= 0;
		
		protected String _pendingProductId						= string.Empty;
		
		/// <summary>
		/// History is loaded here, before any subclass constructor body runs.
		/// </summary>
		protected PurchaseManager()
		{
			LoadPurchaseHistory();
		}
		
		private static PurchaseManager _instance = null;
		
		public event Action<String, String> PurchaseSucceeded;
		public event Action<bool, String, String> PurchaseFailed;
		public event PostPurchaseSuccessHandler OnPostPurchase;
		public event PostPurchaseFailureHandler OnPostPurchaseFailure;
		public event PostPurchaseCancelledHandler OnPostPurchaseCancelled;
		public event Action<bool> PurchasesRestored;
		
		public static PurchaseManager Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance					= new AndroidMarketPurchaseManager();
				}
				
				return _instance;
			}
		}
		
		#region Local purchase history
		/// <summary>
		/// Wipes the storage first and then writes every entry back, so entries removed from the
		/// dictionary also vanish from storage.
		/// </summary>
		protected void SavePurchaseHistory()
		{
			_historyStorage.Delete();
			
			foreach (var kvp in _purchaseHistory)
			{
				_historyStorage.Set(kvp.Key, kvp.Value.ToString(), true);
			}
		}
		
		/// <summary>
		/// Rebuilds the dictionary from stored strings, restoring each one through
		/// PurchaseItem.Unpack.
		/// </summary>
		protected void LoadPurchaseHistory()
		{
			_purchaseHistory = new Dictionary<string, PurchaseItem>();
			
			foreach (var kvp in _historyStorage.GetAll())
			{
				var item								= new PurchaseItem();
				item.Unpack(kvp.Value);
				
				_purchaseHistory.Add(kvp.Key, item);
			}
		}
		
		protected void AddToPurchaseHistoryQuantity(string pProductId, int pQuantity)
		{
			uDebug.Info("AddToPurchaseHistoryQuantity: " + pProductId + " / " + pQuantity);
			
			GetPurchaseItem(pProductId).quantity		+= pQuantity;
			
			SavePurchaseHistory();
		}
		
		protected void SetPurchaseHistoryQuantity(string pProductId, int pQuantity)
		{
			GetPurchaseItem(pProductId).quantity			= pQuantity;
			
			SavePurchaseHistory();
		}
		
		/// <summary>
		/// Changes only memory; the data reaches storage with the next quantity change or
		/// ClearHistory.
		/// </summary>
		protected void SetPurchaseHistoryData(string pProductId, String pTitle, String pDescription, String pPrice)
		{
			var item										= GetPurchaseItem(pProductId);
			
			item.title										= pTitle;
			item.description								= pDescription;
			item.price										= pPrice;
		}
		#endregion
		
		/// <summary>
		/// A product counts as purchased only when its quantity is above zero, so a zero-quantity
		/// entry made by GetPurchaseItem does not count.
		/// </summary>
		public bool HasPurchased(string pProductId)
		{
			return _purchaseHistory.ContainsKey(pProductId) && (_purchaseHistory[pProductId].quantity > 0);
		}
		
		public bool HasPurchasedAnything()
		{
			foreach (var kvp in _purchaseHistory)
			{
				if (HasPurchased(kvp.Key))
				{
					return true;
				}
			}
			
			return false;
		}
		
		/// <summary>
		/// Creates and keeps an entry for an unknown id, so plain lookups grow the history; such
		/// entries are saved with the next write.
		/// </summary>
		public PurchaseItem GetPurchaseItem(string pProductId)
		{
			if (!_purchaseHistory.ContainsKey(pProductId))
			{
				var item				= new PurchaseItem();
				item.productId			= pProductId;
				
				_purchaseHistory.Add(pProductId, item);
			}
			
			return _purchaseHistory[pProductId];
		}
		
		public void ClearHistory()
		{
			_purchaseHistory			= new Dictionary<String, PurchaseItem>();
			
			SavePurchaseHistory();
		}
		
		public abstract void Purchase(string pProductId, int pQuantity);
		
		public abstract void RestorePurchases();
		
		public abstract bool IsAvailable
		{
			get;
		}
		
		public abstract void RequestData(string[] pProductIds);
		
		protected void ResetPendingRequest()
		{
			_pendingProductId			= String.Empty;
		}
		
		/// <summary>
		/// Credits the pending quantity (a pending 0 credits 1) and raises PurchaseSucceeded, then
		/// OnPostPurchase with the same quantity. Finally it clears the pending product id.
		/// </summary>
		protected void SignalPurchaseSuccess(String pProductId, string pTransactionId)
		{
			if (_pendingQuantity == 0)
			{
				_pendingQuantity = 1; // assume 1 if not set
			}
			AddToPurchaseHistoryQuantity(pProductId, _pendingQuantity);
			
			if (PurchaseSucceeded != null)
			{
				PurchaseSucceeded(pProductId, pTransactionId);
			}
			else
			{
				uDebug.Log(uDebug.Level.ERROR, "Purchase success notification was ignored");
			}
			
			if (OnPostPurchase != null)
			{
				OnPostPurchase(pProductId, _pendingQuantity, pTransactionId);
			}

			ResetPendingRequest();
		}
		
		/// <summary>
		/// PurchaseFailed fires first when it has subscribers. Then exactly one of the cancelled or
		/// failure events is raised, chosen by pWasCancelled.
		/// </summary>
		protected void SignalPurchaseFailure(bool pWasCancelled, String pProductId, String pReason)
		{
			if (PurchaseFailed != null)
			{
				PurchaseFailed(pWasCancelled, pProductId, pReason);
			}
			else
			{
				uDebug.Log(uDebug.Level.WARNING, "Purchase failure notification was ignored");
			}
			
			if (pWasCancelled)
			{
				if (OnPostPurchaseCancelled != null)
				{
					OnPostPurchaseCancelled(pProductId);
				}
			}
			else if (OnPostPurchaseFailure != null)
			{
				OnPostPurchaseFailure(pProductId, pReason);
			}
			
			ResetPendingRequest();
		}
		
		protected void SignalPurchasesRestored(bool pSuccess)
		{
			if (PurchasesRestored != null)
			{
				PurchasesRestored(pSuccess);
			}
		}
		
		public abstract PurchaseProductData GetProductData(String pProductId);
	}
}
