/*
 * Fills a RecyclerView with NewFeature entries, each shown as a title and a description.
 * OnCreateViewHolder inflates a row and looks up its two TextViews once, storing them in the
 * holder. OnBindViewHolder then only copies text into them.
 */
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Syravo.Auxiliary;

namespace Syravo.Settings
{
	public class FeaturesAdapter : RecyclerView.Adapter
	{
        public class FeaturesView : RecyclerView.ViewHolder
		{
			public View mainView;
			public TextView Title;
			public TextView Des;

			public FeaturesView(View view) : base(view)
			{
				mainView = view;
			}
		}

		/// <summary>
		/// Held by reference, so later changes to the caller's list show up in ItemCount and
		/// binding.
		/// </summary>
		List<NewFeature> _features;

		public FeaturesAdapter(List<NewFeature> features)
		{
			_features = features;
		}

		public override int ItemCount
		{
			get { return _features.Count; }
		}

		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
			// The cast holds because every holder comes from OnCreateViewHolder below, which
			// always sets Title and Des.
			var featuresView = holder as FeaturesView;
			var feature = _features[position];

			featuresView.Title.Text = feature.Title;
			featuresView.Des.Text = feature.Des;
		}

		public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
			// attachToRoot is false because the RecyclerView attaches rows itself.
			View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.whats_new_cell, parent, false);

            var title = itemView.FindViewById<TextView>(Resource.Id.title);
			var des = itemView.FindViewById<TextView>(Resource.Id.summary);

			return new FeaturesView(itemView)
			{
				Title = title,
                Des = des
			};
        }
	}
}
