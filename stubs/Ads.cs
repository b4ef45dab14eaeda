// Stand-in for the ad banner service, which is not rebuilt: no ad is shown; the player prints
// where a banner would show or that it is hidden.
using UnityEngine;

public class DorbeVan
{
    public enum TeldetixAdPostion { BottomCenter, Bottom, DOWN_CENTER }

    public static void ShowAddBanner(TeldetixAdPostion position) => Engine.Say($"banner shown at {position}");

    public static void HideAddBanner() => Engine.Say("banner hidden");
}

/// <summary>The same service under another name.</summary>
public class TeldetixAli : DorbeVan { }
