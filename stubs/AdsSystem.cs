// A plain stand-in for the advertising service: it shows no adverts, and records each placement
// hidden so that a caller can see it.
using System.Collections.Generic;

public class AdsSystem
{
    public static readonly AdsSystem Instance = new AdsSystem();

    public readonly List<string> Hidden = new List<string>();

    public void Hide(string placement) { Hidden.Add(placement); }
}
