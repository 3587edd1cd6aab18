/*
 * On click, asks SoomlaStore to restore earlier purchases, and logs any exception's message.
 */
using UnityEngine;
using Soomla.Store;

namespace Soomla.Store.Example {
	public class btn_purch_restore : MonoBehaviour {
		void OnClick() {
			try {
				SoomlaStore.RestoreTransactions();
			} catch(System.Exception e) {
				Debug.Log ("SOOMLA/UNITY" + e.Message);
			}
		}
	}
}
