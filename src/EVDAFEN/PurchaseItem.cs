using System;
using System.Text.Json;

namespace EVDAFEN
{
	/// <summary>
	/// A product of the purchase history with the quantity bought. ToString packs every field into
	/// one string that Unpack restores.
	/// </summary>
	public class PurchaseItem : PurchaseProductData
	{
		public int quantity;
		
		public override string ToString()
		{
			return JsonSerializer.Serialize(new String[] { productId, title, description, price, quantity.ToString() });
		}
		
		public void Unpack(string pPacked)
		{
			var fields				= JsonSerializer.Deserialize<String[]>(pPacked);
			
			productId				= fields[0];
			title					= fields[1];
			description				= fields[2];
			price					= fields[3];
			quantity				= int.Parse(fields[4]);
		}
	}
}
