// Stand-in for the Google Play billing plug-in. No store is reached: every purchase is answered
// unpaid, so nothing is unlocked.
using System;

public static class GoogleIAB
{
	public static void purchaseProduct(string sku)
	{
		Console.WriteLine("Purchase requested: " + sku);
		Console.WriteLine("Purchase answered: not paid");
	}
}
