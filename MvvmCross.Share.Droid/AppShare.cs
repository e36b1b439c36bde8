/*
 * Opens Android's share chooser with a plain-text subject and body, starting it from whichever
 * activity MvvmCross reports as the top one.
 */
using Android.Content;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Droid.Platform;
using Cirrious.CrossCore.Exceptions;

namespace MvvmCross.Share.Droid
{
    /// <summary>
    /// Shares plain text through the Android share sheet, opened over the top activity.
    /// </summary>
    public class AppShare : IShare
    {
        public void ShareContext(string subject, string text)
        {
            var topActivity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
            // Without a top activity there is nothing to start the chooser from, so the call
            // throws MvxException instead of failing later.
            if (topActivity == null)
            {
                throw new MvxException("Cannot get current top activity");
            }

            var intent = new Intent(Intent.ActionSend);
            intent.SetType("text/plain");
            intent.PutExtra(Intent.ExtraSubject, subject);
            intent.PutExtra(Intent.ExtraText, text);
            // Wrapping the send intent in a chooser makes Android list the target apps each time
            // instead of using a remembered default.
            topActivity.StartActivity(Intent.CreateChooser(intent, "Share via"));
        }
    }
}
