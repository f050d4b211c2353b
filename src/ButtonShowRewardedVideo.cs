/*
 * A button that labels itself on Start and, when clicked, asks AdsManager for a rewarded video and
 * prints the callback's result.
 */
using AppAdvisory.Ads;
using UnityEngine;

public class ButtonShowRewardedVideo : ButtonBase
{
    void Start()
    {
        SetText("Show Rewarded Video");
    }

    public override void OnClicked()
    {
        AdsManager.instance.ShowRewardedVideo((success) => 
        {
            print("rewarded video success ? ===> " + success);
        });
    }
}
