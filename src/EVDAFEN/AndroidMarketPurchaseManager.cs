/*
 * Sells products through the AndroidMarketBilling plugin and turns its callbacks into the base
 * class's success and failure signals. Purchase remembers the product id because the callbacks
 * receive only a transaction id or a reason, and they need that id to name the product.
 * RestorePurchases copies each owned product's quantity into the purchase history and then signals
 * success. RequestData fills the product details into that same history, where GetProductData
 * looks them up.
 */
using System;

namespace EVDAFEN
{
	/// <summary>
	/// Purchases through Android Market billing (AndroidMarketBilling).
	/// </summary>
	public class AndroidMarketPurchaseManager : PurchaseManager
	{
		public override bool IsAvailable
		{
			get
			{
				return AndroidMarketBilling.isBillingSupported();
			}
		}
		
		public override void Purchase(string pProductId, int pQuantity)
		{
			_pendingProductId						= pProductId;
			_pendingQuantity						= pQuantity;
			
			AndroidMarketBilling.purchase(pProductId, pQuantity, OnPurchaseSucceeded, OnPurchaseFailed);
		}
		
		private void OnPurchaseSucceeded(string pTransactionId)
		{
			SignalPurchaseSuccess(_pendingProductId, pTransactionId);
		}
		
		private void OnPurchaseFailed(bool pWasCancelled, string pReason)
		{
			SignalPurchaseFailure(pWasCancelled, _pendingProductId, pReason);
		}
		
		public override void RestorePurchases()
		{
			foreach (var kvp in AndroidMarketBilling.restoreTransactions())
			{
				SetPurchaseHistoryQuantity(kvp.Key, kvp.Value);
			}
			
			SignalPurchasesRestored(true);
		}
		
		public override void RequestData(string[] pProductIds)
		{
			foreach (var product in AndroidMarketBilling.requestProductData(pProductIds))
			{
				SetPurchaseHistoryData(product.productId, product.title, product.description, product.price);
			}
		}
		
		/// <summary>
		/// Null until RequestData has brought the product's data.
		/// </summary>
		public override PurchaseProductData GetProductData(String pProductId)
		{
			PurchaseItem item						= null;
			
			if (_purchaseHistory.TryGetValue(pProductId, out item) && item.title != null)
			{
				return item;
			}
			
			return null;
		}
	}
}
