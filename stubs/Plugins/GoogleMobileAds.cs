// Stand-in for the mobile ads plug-in: the types that the ad client interfaces in src/ name.
namespace GoogleMobileAds.Api {
    public class AdRequest {
    }

    public class AdSize {
    }
}
