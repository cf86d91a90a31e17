/*
 * Credits in-app purchases to the game's persistent money holder. The constructor finds the scene
 * object named backgroundSND, caches its scr_dontDestroy component and subscribes one method to
 * each Soomla store event. When a market purchase completes, MarketPurchase matches the bought
 * item against the packs in CrazyCanAssets, adds that pack's amount to superDollar and saves it.
 * The ad-removal pack also saves the no-ads flag. Of the other handlers, only onItemPurchased has
 * a body, which logs.
 */
using UnityEngine;
using Soomla;
using Soomla.Store;

using System.Collections.Generic;

namespace Soomla.Store {
	public class StoreEventHandler{
		

private scr_dontDestroy scrDontDestroy;
		
		
		/// <summary>
		/// The backgroundSND object must already be in the scene: GameObject.Find returns null
		/// otherwise, and the GetComponent call then fails. Create only one instance, because each
		/// construction adds its own handlers, so two instances would credit every purchase twice.
		/// </summary>
		public StoreEventHandler() {
			GameObject backgroundSND= GameObject.Find ("backgroundSND");
			scrDontDestroy = backgroundSND.GetComponent<scr_dontDestroy>();
			StoreEvents.OnMarketPurchase += this.MarketPurchase;
			StoreEvents.OnMarketRefund += this.onMarketRefund;
			StoreEvents.OnItemPurchased += this.onItemPurchased;
			StoreEvents.OnGoodEquipped += this.onGoodEquipped;
			StoreEvents.OnGoodUnEquipped += this.onGoodUnequipped;
			StoreEvents.OnGoodUpgrade += this.onGoodUpgrade;
			StoreEvents.OnBillingSupported += this.onBillingSupported;
			StoreEvents.OnBillingNotSupported += this.onBillingNotSupported;
			StoreEvents.OnMarketPurchaseStarted += this.onMarketPurchaseStarted;
			StoreEvents.OnItemPurchaseStarted += this.onItemPurchaseStarted;
			StoreEvents.OnUnexpectedErrorInStore += this.onUnexpectedErrorInStore;
			StoreEvents.OnCurrencyBalanceChanged += this.onCurrencyBalanceChanged;
			StoreEvents.OnGoodBalanceChanged += this.onGoodBalanceChanged;
			StoreEvents.OnMarketPurchaseCancelled += this.onMarketPurchaseCancelled;
			StoreEvents.OnRestoreTransactionsStarted += this.onRestoreTransactionsStarted;
			StoreEvents.OnRestoreTransactionsFinished += this.onRestoreTransactionsFinished;
			StoreEvents.OnSoomlaStoreInitialized += this.onSoomlaStoreInitialized;
			StoreEvents.OnIabServiceStarted += this.onIabServiceStarted;
			StoreEvents.OnIabServiceStopped += this.onIabServiceStopped;


		}
		void Start(){
			GameObject backgroundSND= GameObject.Find ("backgroundSND");
			scrDontDestroy = backgroundSND.GetComponent<scr_dontDestroy>();
			scrDontDestroy.aaa();
		}

		/// <summary>
		/// Items are matched by ItemId (such as 300-pack), not by market product id. The amounts
		/// are written out again here, so changing a pack's amount means changing it in both
		/// places. Example: with superDollar at 100, buying the 900-pack makes it 1000, which is
		/// then saved. An item that matches no pack changes nothing.
		/// </summary>
		public void MarketPurchase(PurchasableVirtualItem pvi, string purchaseToken, Dictionary<string, string> payload){
			
			if (pvi.ItemId == CrazyCanAssets.THREEHUND_PACK.ItemId ){
				scrDontDestroy.superDollar += 300;
				scrDontDestroy.SaveSuperDollar();
			}
			else if (pvi.ItemId == CrazyCanAssets.NINEHUND_PACK.ItemId ){
				scrDontDestroy.superDollar += 900;
				scrDontDestroy.SaveSuperDollar();
			}
			else if (pvi.ItemId == CrazyCanAssets.TWENTYFIVETHOUS_PACK.ItemId ){
				scrDontDestroy.superDollar += 2500;
				scrDontDestroy.SaveSuperDollar();
			}
			else if (pvi.ItemId == CrazyCanAssets.FIVETHOUS_PACK.ItemId ){
				scrDontDestroy.superDollar += 5000;
				scrDontDestroy.SaveSuperDollar();
			}
			else if (pvi.ItemId == CrazyCanAssets.REMOVE_PACK.ItemId ){
				// Ad removal grants 2000, as its pack states, before the no-ads flag is recorded.
				scrDontDestroy.superDollar += 2000;
				scrDontDestroy.SaveSuperDollar();
				scrDontDestroy.SaveNoAds();
			}
			else if (pvi.ItemId == CrazyCanAssets.TENTHOUS_PACK.ItemId ){
				scrDontDestroy.superDollar += 10000;
				scrDontDestroy.SaveSuperDollar();
			}

		}

		public void onMarketRefund(PurchasableVirtualItem pvi){

		}
		
		/// <summary>
		/// The second argument is the message logged under the OnItemPurchased tag.
		/// </summary>
		public void onItemPurchased(PurchasableVirtualItem pvi, string str){
			SoomlaUtils.LogDebug("OnItemPurchased", str);
		}		
		
		public void onGoodEquipped(EquippableVG good){
			
		}
		
		public void onGoodUnequipped(EquippableVG good){
			
		}
		
		public void onGoodUpgrade(VirtualGood good, UpgradeVG currentUpgrade){
			
		}
		
		public void onBillingSupported(){
			
		}
		
		public void onBillingNotSupported(){
			
		}
		
		public void onMarketPurchaseStarted(PurchasableVirtualItem pvi){
			
		}
		
		public void onItemPurchaseStarted(PurchasableVirtualItem pvi){
			
		}
		
		public void onMarketPurchaseCancelled(PurchasableVirtualItem pvi){
			
		}
		
		public void onUnexpectedErrorInStore(string message){

		}
		
		public void onCurrencyBalanceChanged(VirtualCurrency virtualCurrency, int balance, int amountAdded){
		}
		
		public void onGoodBalanceChanged(VirtualGood good, int balance, int amountAdded){
			
		}		
		
		public void onRestoreTransactionsStarted(){
			
		}
		
		public void onRestoreTransactionsFinished(bool success){

		}
		
		public void onSoomlaStoreInitialized(){
			
		}

		public void onIabServiceStarted(){
			
		}

		public void onIabServiceStopped(){
			
		}


	}
	
	
}
