// Stand-in for Prime31's GoogleIAB plugin (Google Play in-app billing). Billing is not rebuilt:
// the stand-in records what the game asks for and answers unpaid. No purchase ever completes and
// nothing is owned; only a test's own call may put a product in `owned`.
using System.Collections.Generic;

public static class GoogleIAB {
	public static string publicKey;
	public static readonly List<string> queried = new List<string>();
	public static readonly List<string> purchaseAttempts = new List<string>();
	public static readonly List<string> consumed = new List<string>();
	public static readonly List<string> owned = new List<string>();

	public static void init(string publicKey) { GoogleIAB.publicKey = publicKey; }
	public static void queryInventory(string[] skus) { queried.AddRange(skus); }
	public static void purchaseProduct(string sku, string developerPayload) { purchaseAttempts.Add(sku); }
	public static void consumeProduct(string sku) { if (owned.Remove(sku)) consumed.Add(sku); }
}
