// Stand-in for the Soomla store and the app-store billing behind it (not rebuilt): it answers unpaid, so nothing is bought or restored.
using System;

namespace Soomla.Store {
	public static class StoreInventory {
		public static void BuyItem(string itemId) { throw new InvalidOperationException("billing unavailable, " + itemId + " not bought"); }
	}

	public static class SoomlaStore {
		public static void RestoreTransactions() { throw new InvalidOperationException("billing unavailable, nothing restored"); }
	}
}
