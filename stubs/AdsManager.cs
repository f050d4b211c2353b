// Stand-in for the AppAdvisory ads service: no ad network is reachable here.
using System;

namespace AppAdvisory.Ads;

public class AdsManager
{
    public static AdsManager instance = new();
    public void ShowRewardedVideo(Action<bool> callback) => callback(false);
}
