// Stand-in for the ad service that Control calls through ads.ad. It shows no ads and sells
// nothing: it keeps whether a banner is shown and counts the interstitials shown, so that a run
// can show them, and shows nothing while Control.noads is 1.
public class ads
{
    public static ads ad = new ads();

    public bool bannerShown;
    public int interstitialsShown;

    public void LoadBanner()
    {
        if (Control.noads != 1)
        {
            bannerShown = true;
        }
    }

    public void RemoveBanner()
    {
        bannerShown = false;
    }

    public void ShowInerAds()
    {
        if (Control.noads != 1)
        {
            interstitialsShown++;
        }
    }
}
