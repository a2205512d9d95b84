/*
 * An ImageView that reads a click mode and corner radius from layout attributes, clips its drawing
 * to its outline, and in preview mode becomes clickable with a ripple foreground. The
 * attribute-reading constructor fills the fields before calling Init, because Init branches on the
 * click mode. RoundedOutlineProvider shapes the outline from a radius.
 */
using System;
using Android.Content;
using Android.Animation;
using Android.Content.Res;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Syravo.Core;

namespace Syravo.Controls
{
	public class Viewer : ImageView
	{
		public bool ShouldPreviewBytes { get; set; } = true;

		private const int ClickDelay = 10;

		public bool TurnOffRootClickAction;
		public enum ClickAction { SetPreview, other};
		public bool RoundAllCorners;
		/// <summary>
		/// Set from the clickAction attribute; when the view is built from code alone it stays at
		/// its default, SetPreview.
		/// </summary>
		ClickAction _interactionMode;
		public ClickAction InterActionMode
		{
			get
			{
				return _interactionMode;
			}
		}
		


		public Viewer(Context context) : base(context)
		{
			Init();
		}

		public Viewer(Context context, IAttributeSet attrs) : this(context, attrs, 0)
		{
		}


		public Viewer(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			TypedArray ta = context.Theme.ObtainStyledAttributes(attrs, Resource.Styleable.Viewer, defStyle, 0);
			try
			{
				// A missing attribute yields 0, which casts to SetPreview.
				_interactionMode = (ClickAction)ta.GetInt(Resource.Styleable.Viewer_clickAction, 0);
				_conrnerRadius = (int)ta.GetDimension(Resource.Styleable.Viewer_cornerRadius, 0);
			}
			finally
			{
				// Returns the TypedArray to the framework; it must not be read after this.
				ta.Recycle();
			}
			Init();
		}

		int _conrnerRadius;
		public class RoundedOutlineProvider : ViewOutlineProvider
		{
			bool _roundAllCorners;
			int _radius;
			public RoundedOutlineProvider(bool roundAllCorners, int radius)
			{
				_roundAllCorners = roundAllCorners;
				_radius = radius;
			}
			public override void GetOutline(View view, Outline outline)
			{
				// When only the top corners should be round, the rect extends radius pixels below
				// the view, so the bottom corners fall outside it; height 100 with radius 16 gives
				// a 116-tall rect.
				outline.SetRoundRect(0, 0, view.Width, _roundAllCorners ? view.Height : view.Height + _radius, _radius);
			}
		}

		public void FadeOut(EventHandler action)
		{
			var accelerateInterpolator = new AccelerateInterpolator();
			// Target alpha 0 with an accelerating curve; action is passed on to AnimateFade.
			this.AnimateFade(0.0f, 150, 0, accelerateInterpolator, action);
		}

		public void FadeIn()
		{
			var decelerationIterpolator = new DecelerateInterpolator();
			this.AnimateFade(1.0f, 150, 0, decelerationIterpolator, null);
		}

		private void Init()
		{
			ClipToOutline = true;
			if (InterActionMode == ClickAction.SetPreview)
			{
				Clickable = true;
				Foreground = Context.GetDrawable(Resource.Drawable.round_ripple);
			}
		}
		public string ImageName { get; set; }
		public int CornerRadius
		{
			get
			{
				return _conrnerRadius;
			}
			set
			{
				_conrnerRadius = value;
			}
		}
	}
}
