// Stand-in for the AdMob interstitial plug-in, an ad service that is not rebuilt: no ad is shown; the
// request is printed.
using System;

public class AdmobVNTIS_Interstitial
{
	public void showInterstitial() { Console.WriteLine("Interstitial ad requested"); }
}
