/*
 * On click, tries to buy the item "no_ads_item_id" through StoreInventory, and logs any
 * exception's message instead of letting it propagate.
 */
using UnityEngine;
using Soomla.Store;

namespace Soomla.Store.Example {
	public class btn_purch_no_ads : MonoBehaviour {
		void OnClick() {
			try {
				Debug.Log ("attempt to purchase");
			StoreInventory.BuyItem("no_ads_item_id");
			} catch(System.Exception e) {
				Debug.Log ("SOOMLA/UNITY" + e.Message);
			}
		}
	}
}
