// Stand-in for the ad SDK (AdsModule). It shows no ads: it logs what the game asked for
// (Debug.Log) and keeps the state (banner shown or not, interstitials asked for).
using UnityEngine;

namespace AdsModule
{
    public enum BannerType
    {
        Banner
    }

    public class AdController
    {
        private static AdController instance;

        public static AdController Instance
        {
            get
            {
                if (instance == null)
                    instance = new AdController();
                return instance;
            }
        }

        public bool BannerShown { get; private set; }
        public BannerType ShownBannerType { get; private set; }
        public int InterstitialsShown { get; private set; }

        public void ShowBanner(BannerType type)
        {
            BannerShown = true;
            ShownBannerType = type;
            Debug.Log("[Ads] ShowBanner " + type);
        }

        public void HideBanner(BannerType type)
        {
            BannerShown = false;
            Debug.Log("[Ads] HideBanner " + type);
        }

        public void ShowInterstitalAd()
        {
            InterstitialsShown++;
            Debug.Log("[Ads] ShowInterstitalAd");
        }
    }
}
