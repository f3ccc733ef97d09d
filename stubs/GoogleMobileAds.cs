// Stand-in for the Google Mobile Ads service: no ads are fetched or shown. A banner counts as shown,
// an interstitial or a rewarded video is "loaded" by LoadAd, and showing it raises the events the
// real service raises.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public enum AdPosition { Top }

    public class BannerView
    {
        readonly string adUnitId;
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { this.adUnitId = adUnitId; }
        public void LoadAd(AdRequest request) { Console.WriteLine("Banner shown: " + adUnitId); }
        public void Destroy() { Console.WriteLine("Banner removed: " + adUnitId); }
    }

    public class InterstitialAd
    {
        bool loaded;
        public event EventHandler<EventArgs> OnAdClosed;
        public InterstitialAd(string adUnitId) { }
        public void LoadAd(AdRequest request) { loaded = true; }
        public bool IsLoaded() => loaded;
        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Console.WriteLine("Interstitial shown");
            // OnAdClosed fires at once inside Show, while the real SDK raises it only after the
            // user dismisses the ad; LoadAd here never fails and no load or opening events are
            // raised.
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
        public void Destroy() { loaded = false; }
    }

    public class Reward : EventArgs
    {
        public string Type;
        public double Amount;
    }

    public class RewardBasedVideoAd
    {
        internal static RewardBasedVideoAd instance;
        public static RewardBasedVideoAd Instance => instance ?? (instance = new RewardBasedVideoAd());

        bool loaded;
        /// <summary>What a watched video gives.</summary>
        public string rewardType = "coins";
        public double rewardAmount = 1;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<Reward> OnAdRewarded;

        public void LoadAd(AdRequest request, string adUnitId) { loaded = true; }

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Console.WriteLine("Rewarded video shown");
            OnAdRewarded?.Invoke(this, new Reward { Type = rewardType, Amount = rewardAmount });
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
