/*
 * On Android only, Start initializes the Soomla store with CrazyCanAssets, grants 400 currency,
 * then starts billing in background.
 */
using UnityEngine;
using Soomla;
using Soomla.Store;


public class Store : MonoBehaviour
{
		
    void Awake ()
    {	
	}	

		 void Start() {

		if (Application.platform == RuntimePlatform.Android) {
			SoomlaStore.Initialize(new CrazyCanAssets());
			StoreInventory.GiveItem(CrazyCanAssets.CHIP_CURRENCY_ITEM_ID, 400) ;	// give a Chip bonus
			SoomlaStore.StartIabServiceInBg() ;
		}
		}
	
}
