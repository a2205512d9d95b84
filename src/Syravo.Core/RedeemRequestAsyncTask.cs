/*
 * Redeems a coupon key over HTTP. RunInBackground fetches the server response off the UI thread
 * and stores it in a field, and OnPostExecute on the UI thread turns it into either OnCompleted
 * with the coin count or OnError. Both events are raised with a null sender.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Java.IO;
using Java.Lang;
using Java.Net;

namespace Syravo.Core
{
    public class RedeemRequestAsyncTask : AsyncTask<string, string, string>
    {
		private bool _isSuccess = false;
		private string data;
		
		public event EventHandler<RedeemCoinRequest.CompletedArgs> OnCompleted;
		public event EventHandler OnError;
		
		protected override void OnPreExecute()
		{
			base.OnPreExecute();
			Log.Debug("Web Request", "Web request background task will start soon");
		}

		protected override void OnPostExecute(string result)
		{
			base.OnPostExecute(result);			
			if(_isSuccess){
				// Parsing throws for a non-numeric body or for one outside -32768 to 32767.
				short coin = Convert.ToInt16(data.ToString());
				OnCompleted?.Invoke(null,new RedeemCoinRequest.CompletedArgs(){Coins = coin});
			}
			else
			{
				OnError?.Invoke(null, null);
			}
			
		}

		protected override string RunInBackground(params string[] @params)
		{
			string key = @params[0];
			URLConnection connection = null;
			BufferedReader reader = null;
			// The server base comes from settings, with a built-in default, and the key is
			// appended to the query string as given.
			string url = Auxiliary.AppSettings.RetriveString("CouponServer", "https://coupons.example") + "/api/coupon/redeemcoupon?key=" + key;
			string result = "";
			try
			{
				connection = new URL(url).OpenConnection();
				reader = new BufferedReader(new InputStreamReader(connection.InputStream));
				string line;
				while((line = reader.ReadLine())!=null)
				{
					// Lines are joined without separators, so line breaks in the body are dropped.
					result += line;
				}
			}
			catch
			{
				// Any exception during connect or read counts as failure.
				_isSuccess = false;
				return null;
			}
			finally
			{
				reader?.Close();
				connection?.Dispose();
			}

			// An empty body or exactly -1 counts as failure; anything else is passed on for
			// parsing.
			if (result != "-1" && result != "")
				_isSuccess = true;
			else
				_isSuccess = false;

			this.data = result;

			return null;
		}
	}
}
