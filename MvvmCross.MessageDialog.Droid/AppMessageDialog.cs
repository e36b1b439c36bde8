/*
 * Shows Android alert dialogs with one, two or three buttons and reports which button the user
 * pressed as a DialogButton. Each public overload passes its labels to a shared helper. The helper
 * builds an AlertDialog on the current top activity and awaits a TaskCompletionSource that a
 * button handler completes with that button's index, 0, 1 or 2. The overload then maps the index
 * back to Button1, Button2 or Button3.
 */
using System;
using System.Threading.Tasks;
using Cirrious.CrossCore.Exceptions;
using Cirrious.CrossCore.Droid.Platform;
using Cirrious.CrossCore;
using Android.App;

namespace MvvmCross.MessageDialog.Droid
{
    public class AppMessageDialog : IAppMessageDialog
    {
        public AppMessageDialog()
        {
        }

        public async Task<DialogButton> ShowAppDialog(string message, string title, string button1Text = "OK")
        {
            await ShowAlert(title, message, button1Text);
            return DialogButton.Button1;
        }

        public async Task<DialogButton> ShowAppDialog (string message, string title, string button1Text, string button2Text)
		{
			var result = await ShowAlert (title, message, button1Text, button2Text);
			// Index 0 comes from the positive button; the only other result here is 1, from the
			// negative button.
			if (result == 0)
				return DialogButton.Button1;
			return DialogButton.Button2;
		}
		public async Task<DialogButton> ShowAppDialog(string message, string title, string button1Text, string button2Text, string button3Text)
		{
			var result = await ShowAlert(title, message, button1Text, button2Text, button3Text);
			switch (result) {
				case 0:
					return DialogButton.Button1;
				case 1:
					return DialogButton.Button2;
				// Index 2, from the neutral button, reaches this branch.
				default:
					return DialogButton.Button3;
			}
		}

        /// <summary>
        /// Labels are matched to buttons by position: the first to positive, the second to negative
        /// and the third to neutral. Any label after the third is ignored.
        /// </summary>
        private static async Task<int> ShowAlert(string title, string message, params string[] buttons)
        {
            var topActivityService = Mvx.Resolve<IMvxAndroidCurrentTopActivity>();
            var topActivity = topActivityService.Activity;
            // The builder needs the activity as its context, so with none the call fails with
            // MvxException before any dialog is shown.
            if (topActivity == null)
            {
                throw new MvxException("Cannot get current top activity");
            }

            // Every public overload passes one, two or three labels, so the else branch can always
            // read buttons[1].
            if (buttons.Length == 1)
            {
                var tcs = new TaskCompletionSource<int>();

                var builder1 = new global::Android.App.AlertDialog.Builder(topActivity)
                    .SetMessage(message)
                    .SetPositiveButton(buttons[0], (sender, args) =>
                        tcs.SetResult(0))
                    .SetTitle(title)
                    .SetCancelable(false);
                builder1.Show();

                // Completes only from a button handler, so the awaiting caller resumes after the
                // user presses a button; back and taps outside do not close the dialog.
                return await tcs.Task;
            }
            else
            {
                var tcs = new TaskCompletionSource<int>();
                
                var builder1 = new global::Android.App.AlertDialog.Builder(topActivity)
                    .SetMessage(message)
                    .SetPositiveButton(buttons[0], (sender, args) =>
                        tcs.SetResult(0))
                    .SetTitle(title)
                    .SetNegativeButton(buttons[1], (sender, args) => tcs.SetResult(1))
                    .SetCancelable(false);
                // The neutral button exists only when there is a third label; with two labels the
                // result is 0 or 1.
                if (buttons.Length > 2)
                    builder1.SetNeutralButton(buttons[2], (sender, args) => tcs.SetResult(2));
                builder1.Show();

                return await tcs.Task;
            }
        }


    }

}
