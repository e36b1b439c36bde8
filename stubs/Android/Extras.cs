// Stand-ins for AndHUD (AndroidHUD: the loading dialog, which the device shows as its loading overlay) and the Google
// Mobile Ads banner (Android.Gms.Ads: a view holding its ad unit id; it loads nothing). Only the members the app calls.
using Android.App;
using Android.Content;
using Android.Views;
using AndroidDevice;

namespace AndroidHUD
{
    public enum MaskType
    {
        Clear
    }

    public class AndHUD
    {
        private static readonly AndHUD SharedHud = new AndHUD();

        public static AndHUD Shared
        {
            get { return SharedHud; }
        }

        public Dialog CurrentDialog
        {
            get { return Phone.Current.Hud; }
        }

        public void Show(Context context, string status, int progress, MaskType maskType)
        {
            Phone.Current.Hud = new Dialog(context) { Message = status };
        }
    }
}

namespace Android.Gms.Ads
{
    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdView : View
    {
        public AdView(Context context) : base(context)
        {
        }

        public string AdUnitId { get; set; }
        public AdSize AdSize { get; set; }

        public void LoadAd(AdRequest request)
        {
        }
    }
}
