// Stand-in for the game's ad service (AdsManager and its ad types): it shows no ads, prints each
// call in one short line and keeps the interstitials asked for, so that a test can count them.
using System;
using System.Collections.Generic;

public enum AdsTypeAndDefaultSetting
{
    levelcomplete,
    Pause
}

public class AdsManager
{
    public static AdsManager Instance = new AdsManager();

    public List<AdsTypeAndDefaultSetting> interstitialsShown = new List<AdsTypeAndDefaultSetting>();

    public void ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting type)
    {
        interstitialsShown.Add(type);
        Console.WriteLine("ads: interstitial " + type);
    }

    public void ShowAdmobLargeBannerAtBottomLeft()
    {
        Console.WriteLine("ads: banner bottom-left shown");
    }

    public void HideAdmobLargeBannerAtBottomLeft()
    {
        Console.WriteLine("ads: banner bottom-left hidden");
    }

    public void HideAdmobLargeBannerAtBottomRight()
    {
        Console.WriteLine("ads: banner bottom-right hidden");
    }
}
