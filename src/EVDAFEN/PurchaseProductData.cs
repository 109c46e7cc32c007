using System;

namespace EVDAFEN
{
	/// <summary>
	/// What the store tells of a product.
	/// </summary>
	public class PurchaseProductData
	{
		public String productId;
		public String title;
		public String description;
		public String price;
	}
}
