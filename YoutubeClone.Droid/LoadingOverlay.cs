/*
 * Shows or hides the shared AndHUD loading dialog over the given context through one Visible flag.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidHUD;

namespace YoutubeClone.Droid
{
	public class LoadingOverlay
	{
		private readonly Context _context;

		public LoadingOverlay(Context context)
		{
			_context = context;
		}

		private bool visible;
		public bool Visible
		{
			get
			{
				return visible;
			}
			set
			{
				if (value)
				{
					AndHUD.Shared.Show(_context, "Loading...", -1, MaskType.Clear);
				}
				else if (AndHUD.Shared.CurrentDialog != null)
				{
					// Hiding cancels whatever dialog AndHUD currently holds, even one shown by
					// other code.
					AndHUD.Shared.CurrentDialog.Cancel();
				}

				// The flag records the request even when there was no dialog to cancel.
				visible = value;
			}
		}
	}
}
