// Stand-in for the ad service, which is not rebuilt: it shows no ad and only prints that one is shown.
using System;

public static class AdManager
{
	public static void showAdMob()
	{
		Console.WriteLine("ad shown");
	}
}
