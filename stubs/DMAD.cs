// Stand-in for DMAD, the game's ad manager: it shows no ad; asking for an interstitial writes
// "Interstitial: <placement>" to the console.
using System;

public class DMAD
{
    public static DMAD Instance { get; } = new DMAD();

    public void ShowInterstitial(string placement)
    {
        Console.WriteLine("Interstitial: " + placement);
    }
}
