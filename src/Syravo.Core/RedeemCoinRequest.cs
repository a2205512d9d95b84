/*
 * Starts a coupon redemption on a fresh async task per call, run on the thread-pool executor so
 * several requests can overlap.
 */
using System;
using Android.OS;

namespace Syravo.Core
{
    public class RedeemCoinRequest : Java.Lang.Object
    {
		public event EventHandler<CompletedArgs> OnCompleted;
		public event EventHandler OnError;

		public void Start(string key)
		{
			RedeemRequestAsyncTask task = new RedeemRequestAsyncTask();
			// Copies the handlers subscribed so far; handlers added after Start are not invoked
			// for this request.
			task.OnCompleted += OnCompleted;
			task.OnError += OnError;
			task.ExecuteOnExecutor(AsyncTask.ThreadPoolExecutor, key);
		}

		public class CompletedArgs
		{
			public int Coins { get; set; }
		}
	}
}
