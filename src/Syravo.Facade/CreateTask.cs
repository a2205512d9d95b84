/*
 * Runs one wallpaper creation off the UI thread. DoInBackground calls the client's Create with the
 * stored options and keeps the response in a field. OnPostExecute then runs on the UI thread,
 * hands that response to OnComplete and disposes the task.
 */
using System;
using Android.OS;
using Android.Util;
using Syravo.Backdrop;
namespace Syravo.Facade
{
    public class CreateTask : AsyncTask
    {
        private readonly WallpaperOptions _options;
        private IWallpaperClient _client;
        private WallpaperCreationResponse _response;
        public Action<WallpaperCreationResponse> OnComplete;

        public CreateTask(IWallpaperClient client, WallpaperOptions options)
        {
            _client = client;
            _options = options;

        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // Clearing the callback means a disposed task keeps no reference to the handler.
            OnComplete = null;
            Log.Debug("CreateTast", "Task is disposed");
        }

        protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params)
        {
            _response = _client.Create(_options);
            return null;
        }

        protected override void OnPostExecute(Java.Lang.Object result)
        {
            base.OnPostExecute(result);
            Log.Debug("CreateTast", "Post exicute called");
            OnComplete?.Invoke(_response);
            base.Dispose();
        }
    }
}
