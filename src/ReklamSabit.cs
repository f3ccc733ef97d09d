using GoogleMobileAds.Api;
using UnityEngine;

public class ReklamSabit : MonoBehaviour
{
  
    // Start is called before the first frame update
    void Start()
    {
        RequestBanner();
    }

    private void RequestBanner()
    {
        string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";

        // The view is held only in a local, so nothing in this class can later hide or destroy the
        // banner.
        BannerView bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);
        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
    }

   
}
