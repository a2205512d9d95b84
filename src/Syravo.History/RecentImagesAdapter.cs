/*
 * Binds the history list to a two-column grid of Viewer cells. The list comes from
 * HistoryHelper.HistoryData. Position 0 and the last position are placeholders shrunk to
 * zero-width spacers, and SpaceImage entries keep a full-height empty slot. Every other entry
 * loads its backup image at the given cell size and, in SetPreview mode, opens the preview when
 * tapped. Image loads are cleared when a holder is recycled.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Syravo.Auxiliary;
using Syravo.Controls;
using Syravo.Core;
using Syravo.Preview;
using Android.Support.V7.Widget;
using Java.Lang;
using View = Android.Views.View;

namespace Syravo.History

{
    public class RecentImagesAdapter : RecyclerView.Adapter
    {
        public class RecentImageView : RecyclerView.ViewHolder
        {
            public Viewer ImagePreview;
            public View mainView;

            public RecentImageView(View view) : base(view)
            {
                mainView = view;
            }
        }

        private const int BaseMargin = 16;
        private const int FirstElementMargin = 50;

        /// <summary>
        /// Cell size in pixels, computed by HistoryActivity from the root width.
        /// </summary>
        private readonly int _height , _width;

        private List<RecentFile> _recents;

        public RecentImagesAdapter(List<RecentFile> recents, int width , int height)
        {
            _recents = recents;
            _width = width;
            _height = height;
        }

        public override int ItemCount => _recents?.Count ?? 0;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var img = (holder as RecentImageView).ImagePreview;

            var param = (StaggeredGridLayoutManager.LayoutParams)img.LayoutParameters;

            img.ShouldPreviewBytes = false;

            // The leading placeholder becomes a zero-width, 34 dp spacer, and binding stops before
            // any image or click handler is set.
            if (position == 0)
            {
                var middleHeight = Utility.DipToPixel(img.Context , 34);
                param.Width = 0;
                param.Height = middleHeight;
                return;
            }

            param.Width = _width;
            param.Height = _height;

            // The full size is set above so a reused holder does not keep a spacer's size; the
            // trailing placeholder then shrinks to a 10 px spacer.
            if (position == _recents.Count - 1)
            {
                param.Width = 0;
                param.Height = 10;
                return;
            }

            img.ImageName = _recents[position].Name;
            // SpaceImage keeps the full cell height but no width, which holds an empty slot in its
            // column.
            if (img.ImageName == "SpaceImage")
            {
                param.Width = 0;
                return;
            }

            img.TransitionName = string.Format("history_recent_{0}", position);
            // Decodes at 70% of the cell size, e.g. 366 x 641 for a 524 x 917 cell.
            ImageLoader.Loadhist(img.Context, img, _recents[position].Name, (int)(_width * 0.7f), (int)(_height * 0.7f));

            // Removing the handler before adding it keeps a rebound holder from stacking handlers;
            // only viewers in SetPreview mode get one.
            img.Click -= OnClicked;
            if (img.InterActionMode == Viewer.ClickAction.SetPreview)
                img.Click += OnClicked;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var mainView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.recent_image, parent, false);
            var img = mainView.FindViewById<Viewer>(Resource.Id.recentImageView);

            var vh = new RecentImageView(mainView)
            {ImagePreview = img};

            return vh;
        }

        public override void OnViewRecycled(Java.Lang.Object holder)
        {
            base.OnViewRecycled(holder);
            
            var img = ((RecentImageView) holder).ImagePreview;
            // Clears the viewer's image load before the holder is reused for another position.
            ImageLoader.ClearGlide(img.Context, img);
        }

        private void OnClicked(object sender, EventArgs e)
        {
            var imView = (Viewer)sender;
            var fakeShadow = imView.Resources.GetDimension(Resource.Dimension.imageShadow);

            // The callback passed to AnimateFake opens the preview, and the viewer's Context must
            // be the HistoryActivity or the cast throws.
            imView.AnimateFake(fakeShadow, 150, 0, null, (s, args) =>
            {

                var activity = (HistoryActivity) imView.Context;
                PreviewHelper.OpenPreview(new PreviewHelper.RequestOptions() {Activity = activity, Viewer = imView ,SharedTransitionDuration = 400 , RequstingActivity = 3});
            });
        }
    }
}
