using GoogleMobileAds.Api;
using UnityEngine;

public class ReklamSabit : MonoBehaviour
{
    BannerView bannerView;
  
    // Start is called before the first frame update
    void Start()
    {
        RequestBanner();
    }

    private void RequestBanner()
    {
        string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";

        // The view is kept so that OnDestroy can destroy the banner when the scene goes away.
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);
        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
    }

    void OnDestroy()
    {
        bannerView?.Destroy();
    }

   
}
