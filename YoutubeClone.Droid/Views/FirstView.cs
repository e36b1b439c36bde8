/*
 * A plain MvvmCross activity that inflates the FirstView layout after the base OnCreate and sets
 * up no bindings in code.
 */
using Android.App;
using Android.OS;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Droid.Views;
using AppHelper;
using ViewModelShared.ViewModels;

namespace YoutubeClone.Droid.Views
{
    [Activity(Label = "")]
    public class FirstView : MvxActivity
    {
        public FirstView()
            : base()
        {

        }

        protected override void OnCreate(Bundle bundle)
        {
            // The base call attaches the view model before the layout is inflated.
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.FirstView);

        }
    }
}
