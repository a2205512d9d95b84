/*
 * Inflates the history error panel into a given container, attaches it under a fixed Id, and fills
 * its title and description according to the requested Type. BuildTexts picks the strings before
 * they are written to the views, so the constructor is the only call needed, and GetView returns
 * the attached view.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Animation;
using Android.Graphics;
using Android.Net;
using Java.Lang;
using Object = Java.Lang.Object;
using View = Android.Views.View;

namespace Syravo.History
{
    public class HistoryErrorView
    {
        public enum Type
        {
            NoRecent, NoCurrent ,TurnedOff , Empty
        }

        /// <summary>
        /// Fixed id given to the inflated panel so it can be looked up in its container.
        /// </summary>
        public const int Id = 123545;

        /// <summary>
        /// These defaults remain only when the type matches no case in BuildTexts.
        /// </summary>
        private string _des = "History error des";

        private string _title = "History error title";
        
        private View view;

        public HistoryErrorView(LayoutInflater inflater, ViewGroup viewGroup, Type type)
        {
            // Inflating with attachToRoot false takes the container's layout params without adding
            // the view; AddView then attaches it explicitly.
            view = inflater.Inflate(Resource.Layout.history_norecent, viewGroup, false);
            viewGroup.AddView(view);
            view.Id = Id;

            var titleView = view.FindViewById<TextView>(Resource.Id.error_title);
            var desView = view.FindViewById<TextView>(Resource.Id.error_des);

            BuildTexts(type);

            titleView.Text = _title;
            desView.Text = _des;
        }

        public View GetView()
        {
            return view;
        }

        private void BuildTexts(Type type)
        {
            switch (type)
            {
                case Type.NoRecent:
                    _title = "History recent title";
                    _des = "History recent des";
                    break;
                case Type.NoCurrent:
                    _title = "History current title";
                    _des = "History current des";
                    break;
                case Type.TurnedOff:
                    _title = "History is turned off !";
                    _des = "Wallpaper history is turned off from the settings, please turn it on to keep history.";
                    break;
                case Type.Empty:
                    _title = "History is empty!";
                    _des = "You haven't created any wallpaper yet.";
                    break;
            }
        }
    }
}
