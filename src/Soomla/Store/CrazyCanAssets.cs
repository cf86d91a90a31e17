using Soomla;
using Soomla.Store;



namespace Soomla.Store {
	/// <summary>
	/// This class defines our game's economy, which includes virtual goods, virtual currencies
	/// and virtual currency packs (purchasable with real money).
	/// </summary>
	public class CrazyCanAssets : IStoreAssets {
		
		/// <summary> see parent </summary>
		public int GetVersion() {
			// Soomla compares this number with the one it stored before; raise it whenever the
			// currency or packs below change.
			return 0;
		}
		
		/// <summary>
		/// see parent
		/// </summary>
		public VirtualCurrency[] GetCurrencies() {
			// Every pack names this currency by CHIP_CURRENCY_ITEM_ID, its id.
			return new VirtualCurrency[]{CHIP_CURRENCY};
		}
		
		/// <summary> see parent </summary>
		public VirtualGood[] GetGoods() {
			return new VirtualGood[] { };
		}
		
		/// <summary>
		/// see parent
		/// </summary>
		public VirtualCurrencyPack[] GetCurrencyPacks() {
			// Each pack listed here also needs a matching item id branch in
			// StoreEventHandler.MarketPurchase, or buying it adds nothing to the saved balance.
			return new VirtualCurrencyPack[]{THREEHUND_PACK, NINEHUND_PACK, TWENTYFIVETHOUS_PACK, FIVETHOUS_PACK, REMOVE_PACK, TENTHOUS_PACK};
		}
		
		/// <summary> see parent </summary>
		public VirtualCategory[] GetCategories() {
			return new VirtualCategory[] { };
		}
		
		/** STATIC FIEDS **/
		
		public const string CHIP_CURRENCY_ITEM_ID        = "currency";
		/// <summary>
		/// Product ids use underscores and must equal the market's product ids; the item ids below
		/// use hyphens and are what the handler compares.
		/// </summary>
		public const string THREEHUND_PACK_PRODUCT_ID     = "300_pack";
		public const string NINEHUND_PACK_PRODUCT_ID     = "900_pack";
		public const string TWENTYFIVETHOUS_PACK_PRODUCT_ID     = "2500_pack";
		public const string FIVETHOUS_PACK_PRODUCT_ID     = "5000_pack";
		public const string REMOVE_PACK_PRODUCT_ID     = "remove_pack";
		public const string TENTHOUS_PACK_PRODUCT_ID     = "10000_pack";
		
		/** Virtual Currencies **/
		
		public static VirtualCurrency CHIP_CURRENCY = new VirtualCurrency(
			"Chips",
			"",
			CHIP_CURRENCY_ITEM_ID
			);
		
		/** Virtual Currency Packs **/
		public static VirtualCurrencyPack THREEHUND_PACK = new VirtualCurrencyPack(
			"300 Inkpad Dollars",                                     // name
			"300 Inkpad Dollars to spend!", 
			"300-pack",                                 // item id
			300,                                        // number of currencies in the pack
			CHIP_CURRENCY_ITEM_ID,                                     // the currency associated with this pack
			new PurchaseWithMarket( THREEHUND_PACK_PRODUCT_ID, 0.99) 	// purchase type and value
			);

		/// <summary>
		/// Larger packs give more chips per unit price: 300 at 0.99 is about 303 per unit, 10000 at
		/// 9.99 is about 1001.
		/// </summary>
		public static VirtualCurrencyPack NINEHUND_PACK = new VirtualCurrencyPack(
			"900 Inkpad Dollars",                                     // name
			"900 Inkpad Dollars to spend!", 
			"900-pack",                                 // item id
			900,                                        // number of currencies in the pack
			CHIP_CURRENCY_ITEM_ID,                                     // the currency associated with this pack
			new PurchaseWithMarket( NINEHUND_PACK_PRODUCT_ID, 1.99) 	// purchase type and value
			);

		public static VirtualCurrencyPack TWENTYFIVETHOUS_PACK = new VirtualCurrencyPack(
			"2500 Inkpad Dollars",                                     // name
			"2500 Inkpad Dollars to spend!", 
			"2500-pack",                                 // item id
			2500,                                        // number of currencies in the pack
			CHIP_CURRENCY_ITEM_ID,                                     // the currency associated with this pack
			new PurchaseWithMarket( TWENTYFIVETHOUS_PACK_PRODUCT_ID, 4.99) 	// purchase type and value
			);

		public static VirtualCurrencyPack FIVETHOUS_PACK = new VirtualCurrencyPack(
			"5000 Inkpad Dollars",                                     // name
			"5000 Inkpad Dollars to spend!", 
			"5000-pack",                                 // item id
			5000,                                        // number of currencies in the pack
			CHIP_CURRENCY_ITEM_ID,                                     // the currency associated with this pack
			new PurchaseWithMarket( FIVETHOUS_PACK_PRODUCT_ID, 6.99) 	// purchase type and value
			);

		/// <summary>
		/// This pack gives 2000 chips like the others; the ad removal happens in StoreEventHandler
		/// through SaveNoAds.
		/// </summary>
		public static VirtualCurrencyPack REMOVE_PACK = new VirtualCurrencyPack(
			"Remove Ads",                                     // name
			"Remove ads and receive 2000 Inkpad dollars!", 
			"remove-pack",                                 // item id
			2000,                                        // number of currencies in the pack
			CHIP_CURRENCY_ITEM_ID,                                     // the currency associated with this pack
			new PurchaseWithMarket( REMOVE_PACK_PRODUCT_ID, 3.99) 	// purchase type and value
			);

		public static VirtualCurrencyPack TENTHOUS_PACK = new VirtualCurrencyPack(
			"10000 Inkpad Dollars",                                     // name
			"10000 Inkpad Dollars to spend!", 
			"10000-pack",                                 // item id
			10000,                                        // number of currencies in the pack
			CHIP_CURRENCY_ITEM_ID,                                     // the currency associated with this pack
			new PurchaseWithMarket( TENTHOUS_PACK_PRODUCT_ID, 9.99) 	// purchase type and value
			);
	}
}
