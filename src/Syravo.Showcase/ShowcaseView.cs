/*
 * Covers the activity's root with a coloured layer that highlights one target view inside a circle
 * and places a title, description and button beside it. The constructor works out the target's
 * centre and a clamped radius in root coordinates. Show then builds the content, checks the
 * settings, attaches itself to that root, sets the background and focus-ring drawables and runs a
 * circular reveal. Calculate picks the side and alignment for the content, and the Create methods
 * chain the three children with relative-layout rules to match. Dismiss runs the reveal in
 * reverse, removes the view and raises Dismissed.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using static Android.Widget.RelativeLayout;
using Android.Animation;
using Syravo.Core;

namespace Syravo.Showcase
{
    /// <summary>
    /// A view which allows you to showcase a <see cref="View"/>.
    /// This view can be used to show features in your application.
    /// </summary>
    public class ShowcaseView : RelativeLayout
    {
        /// <summary>
        /// The content alignment.
        /// </summary>
        enum ContentAlignment
        {
            Left,
            Center,
            Right
        }

        /// <summary>
        /// The content translation.
        /// </summary>
        public enum ContentTranslation
        {
            X,
            Y
        }

        private readonly View _tragetView;
        /// <summary>
        /// Centre of the highlight circle in root coordinates; Show may move _posX when
        /// AlignRightToRoot is set.
        /// </summary>
        private float _posX;
        private float _posY;
        private float _rad;
        /// <summary>
        /// Radius of the circular reveal and dismiss animations: 70% of the root height, read at
        /// construction.
        /// </summary>
        private float _backRad;
        /// <summary>
        /// Axis on which TranslateForAnimation offset the content; AnimateContent reads it to slide
        /// the content back along the same axis.
        /// </summary>
        ContentTranslation _contentTranslation;
        ViewGroup _root;
        readonly float _viewWidth;
        readonly float _viewHeight;
        TextView _descriptionTextView;
        float _minWidth;
        float _translationValue;
        Button _okayButton;
        TextView _titleTextView;

        public bool PassEvent { get; set; }
        /// <summary>
        /// Set on the first touch inside the circle, so that OnTouchEvent closes the showcase only
        /// once.
        /// </summary>
        bool touchPassed;

        /// <summary>
        /// Occurs when on show case tapped.
        /// </summary>
        public event EventHandler OnShowCaseTapped;
        public ShowcaseView(Context context, View targetView, float widthAdjustment = 0) : base(context)
        {
            Inflate(Context, Resource.Layout.showcase_layout, this);

            var targetViewLocation = new int[2];
            // Window coordinates of the target's top-left corner, used to place the circle centre.
            targetView.GetLocationInWindow(targetViewLocation);

            _tragetView = targetView;
            _root = GetRoot();

            _viewWidth = targetView.Width;

            // A nonzero adjustment narrows the width used for the centre, the radius and the
            // captured bitmap.
            if (widthAdjustment != 0)
            {
                _viewWidth -= widthAdjustment;
            }

            _viewHeight = targetView.Height;

            _posX = targetViewLocation[0] + _viewWidth / 2;
            // Subtracts the status bar height to move from window coordinates to the root's; e.g.
            // a 100 px tall target at y=300 with a 60 px status bar gives _posY = 300 + 50 - 60 =
            // 290.
            _posY = targetViewLocation[1] + _viewHeight / 2 - ViewBoundInfos.StatusBarHeight(Context);
            _rad = CalculateRad();
            // Relies on the root already being laid out, since a zero height gives a zero reveal
            // radius.
            _backRad = _root.Height * 0.7f;

            // Stays invisible until RevealView makes it visible as the reveal starts.
            Visibility = ViewStates.Invisible;

            Click += ShowcaseView_Click;

            // Clears the ViewGroup default of not drawing, so that this view's own draw pass runs.
            SetWillNotDraw(false);
        }

        /// <summary>
        /// Disables the tapped view before closing, so repeated taps during the dismiss animation
        /// are ignored.
        /// </summary>
        private void TapTarget_Click(object sender, EventArgs e)
        {
            ((View)sender).Enabled = false;
            CloseOnTargetTap();
        }

        /// <summary>
        /// Close show case on the target is tapped.
        /// </summary>
        private void CloseOnTargetTap()
        {
            Dismiss();
            // Dismiss only starts the animation, so OnShowCaseTapped is raised before the view is
            // removed and before Dismissed.
            OnShowCaseTapped?.Invoke(this, null);
        }

        /// <summary>
        /// Clamps the target width between the min and max size dimensions; e.g. with min 48 and
        /// max 200, a width of 30 gives 48, 120 gives 120 and 300 gives 200. It also stores the min
        /// in _minWidth.
        /// </summary>
        private float CalculateRad()
        {
            _minWidth = Resources.GetDimension(Resource.Dimension.show_case_view_min_size);
            var maxWidth = Resources.GetDimension(Resource.Dimension.show_case_view_max_size);

            if (_viewWidth <= _minWidth)
            {
                return _minWidth;
            }

            if (_viewWidth <= maxWidth)
            {
                return _viewWidth;
            }

            return maxWidth;
        }

        private void ShowcaseView_Click(object sender, EventArgs e)
        {
            // A tap anywhere on the overlay closes it only when DismissOnTap is set.
            if (DismissOnTap)
            {
                Dismiss();
            }
        }

        /// <summary>
        /// Occurs when showcase view is dismissed.
        /// You can receive dismiss events asynchronously.
        /// </summary>
        public event EventHandler Dismissed;

        /// <summary>
        /// Gets or sets the rad.
        /// </summary>
        /// <value>The rad.</value>
        public float Rad
        {
            get { return _rad; }
            set { _rad = value; }
        }

        /// <summary>
        /// Determines whether to close the view on target click.
        /// if property is set to false and user clicks onto the
        /// target, showcase view will be dismissed anyways, but
        /// target's click will not be invoked.
        /// </summary>
        /// <value>
        /// <c>true</c> if close on target click; otherwise, <c>false</c>.
        /// </value>
        public bool CloseOnTargetClick { get; set; }

        /// <summary>
        /// Determines if the content should transition into
        /// view or not.
        /// </summary>
        /// <value>
        /// <c>true</c> if content transition; otherwise, <c>false</c>.
        /// </value>
        public bool ContentTransition { get; set; }

        /// <summary>
        /// Gets or sets the color of the background.
        /// </summary>
        /// <value>The color of the background.</value>
        public Color Color { get; set; }

        /// <summary>
        /// Determines if the reveal view should align right to root or not.
        /// </summary>
        /// <value>
        /// <c>true</c> if align right to root; otherwise, <c>false</c>.
        /// </value>
        public bool AlignRightToRoot { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the duration of the dismiss animation.
        /// This setting will override RevealDuration.
        /// This means; if this property is set, reveal settings will have 
        /// no effect for dismiss animations.
        /// </summary>
        /// <value>The dismiss duration.</value>
        public long DismissDuration { get; set; }

        /// <summary>
        /// Gets or sets the duration of the reveal animation.
        /// </summary>
        /// <value>The duration of the reveal.</value>
        public long RevealDuration { get; set; }

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>The title.</value>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the X off screen value.
        /// </summary>
        /// <value>The X off screen.</value>
        public int XOffScreen { get; set; }

        /// <summary>
        /// Gets or sets the Y off screen value.
        /// </summary>
        /// <value>The Y off screen.</value>
        public int YOffScreen { get; set; }

        /// <summary>
        /// Determines whether to dismiss the <see cref="ShowcaseView"/> or not.
        /// </summary>
        /// <value>
        /// <c>true</c> if dismiss on tap; otherwise, <c>false</c>.
        /// </value>
        public bool DismissOnTap { get; set; }

        /// <summary>
        /// Gets or sets the content transition duration.
        /// </summary>
        /// <value>The content transition duration.</value>
        public int ContentTransitionDuration { get; set; } = 450;

        /// <summary>
        /// Determines if cache bitmap is going to be drawn or not.
        /// </summary>
        /// <value>
        /// <c>true</c> if draw view cache; otherwise, <c>false</c>.
        /// </value>
        public bool DrawViewCache { get; set; } = true;


        /// <summary>
        /// Determines whether the target width does not exceed the minimum size.
        /// </summary>
        bool MinWidthApplicable
        {
            get
            {
                // Rereads the min size and refreshes _minWidth each time the property is read.
                _minWidth = Resources.GetDimension(Resource.Dimension.show_case_view_min_size);
                return _viewWidth <= _minWidth;
            }
        }

        public void CreateContent()
        {
            // Returns the vertical start edge for the content, whether it goes above the target,
            // and its horizontal alignment.
            var (_descriptionY, _isReverse, _alignment) = Calculate();

            var gravity = GravityFlags.Center;

            switch (_alignment)
            {
                case ContentAlignment.Left:
                    {
                        gravity = GravityFlags.Left;
                        break;
                    }
                case ContentAlignment.Center:
                    {
                        gravity = GravityFlags.Center;
                        break;
                    }
                case ContentAlignment.Right:
                    {
                        gravity = GravityFlags.Right;
                        break;
                    }
            }

            // Above the target, the chain is built bottom-up: the button's bottom edge is pinned
            // to the y limit, the description sits above it and the title above that. Below the
            // target, the title's top edge is pinned and the other two follow downward. Each
            // anchor must exist before the view that refers to its id is created.
            if (_isReverse)
            {
                _okayButton = CreateButton(LayoutRules.AlignParentBottom, gravity, yStart: _descriptionY);
                _descriptionTextView = CreateDescription(LayoutRules.Above, gravity, _okayButton.Id);
                _titleTextView = CreateTitle(LayoutRules.Above, gravity, _descriptionTextView.Id);
            }
            else
            {
                _titleTextView = CreateTitle(LayoutRules.AlignParentTop, gravity, yStart: _descriptionY);
                _descriptionTextView = CreateDescription(LayoutRules.Below, gravity, _titleTextView.Id);
                _okayButton = CreateButton(LayoutRules.Below, gravity, _descriptionTextView.Id);
            }

            // Offsets each child now, so that RevealContents can slide it back to zero after the
            // reveal.
            if (ContentTransition)
            {
                TranslateForAnimation(_titleTextView, _alignment, _isReverse);
                TranslateForAnimation(_descriptionTextView, _alignment, _isReverse);
                TranslateForAnimation(_okayButton, _alignment, _isReverse);
            }
        }

        public void Dismiss()
        {
            // Shrinks the reveal circle from _backRad to 0 around the target centre.
            var animator = ViewAnimationUtils.CreateCircularReveal(this, (int)_posX, (int)_posY, _backRad, 0);
            // DismissDuration is used when it is nonzero; otherwise RevealDuration is reused.
            animator.SetDuration(DismissDuration != 0 ? DismissDuration : RevealDuration);
            animator.AnimationEnd += (object sender, EventArgs e) =>
            {
                _root.RemoveView(this);
                Dismissed?.Invoke(this, null);
                // Subscribers are dropped after the first raise, so a later dismissal does not
                // call them again.
                Dismissed = null;
            };
            animator.Start();
        }

        public void Show()
        {
            // Moves the centre so the circle's right edge touches the root's right edge; e.g. a
            // root width of 1080 and a rad of 96 give _posX 984.
            if (AlignRightToRoot)
            {
                _posX = _root.Width - _rad;
            }

            CreateContent();
            CreateTapTarget();

            // Runs after the children are created but before attaching, so a failed check throws
            // before the overlay is added to the root.
            Validate();

            _root.AddView(this);
            // Captures the target's current rendering at the possibly adjusted size, for use by
            // the background drawable.
            var bitmap = Util.CreateBitmap(_tragetView, (int)_viewWidth, (int)_viewHeight);

            Background = new ShowcaseDrawable(Color, _rad, _backRad, _posX, _posY, bitmap, DrawViewCache);
            // The ring uses the same centre and radius as the circle; RevealComplete starts it
            // once the reveal ends.
            Foreground = new AnimatedFocusDrawable(_posX, _posY, _rad);

            RevealView();

            if (ContentTransition)
            {
                RevealContents();
            }
        }

        /// <summary>
        /// Creates tap target for closing view.
        /// </summary>
        void CreateTapTarget()
        {
            // The tap area is 1.5 times the radius wide, e.g. rad 100 gives 150 px, and the
            // offsets below centre it on the circle.
            var diameter = (int)(_rad * 1.5f);

            if (CloseOnTargetClick)
            {
                View tapTarget = new View(Context)
                {
                    LayoutParameters = new RelativeLayout.LayoutParams(diameter, diameter),
                    Clickable = true
                };
                // With PassEvent set, OnTouchEvent detects taps on the circle instead, so no click
                // handler is attached here.
                if (!PassEvent)
                {
                    tapTarget.Click += TapTarget_Click;
                    AddView(tapTarget);
                }
                tapTarget.SetX(_posX - diameter / 2);
                tapTarget.SetY(_posY - diameter / 2);
            }
        }

        void AnimateContent(View view, int delay = 0)
        {
            // Animates back to 0 after half the reveal duration plus the per-view delay; e.g.
            // RevealDuration 600 with a delay of 30 starts at 330 ms.
            if (_contentTranslation == ContentTranslation.X)
            {
                view.AnimateXTranslation(0, ContentTransitionDuration,
                    (int)(RevealDuration * 0.5f) + delay, new Android.Views.Animations.AccelerateDecelerateInterpolator());
            }
            else
            {
                view.AnimateYTranslation(0, ContentTransitionDuration,
                    (int)(RevealDuration * 0.5f) + delay, new Android.Views.Animations.AccelerateDecelerateInterpolator());
            }

        }

        (float _descriptionY, bool _isReverse, ContentAlignment _alignment) Calculate()
        {
            var _isReverse = false;
            var _descriptionY = 0f;

            // _restY is the space above the centre and _startY the space below it.
            var _restY = _posY;
            var _startY = _root.Height - _restY;

            // Content goes on the side with more room, and a tie puts it below. E.g. with a root
            // height of 2000 and _posY 1500, there is 1500 above against 500 below, so the content
            // goes above, at _posY - _rad - margin, in reversed order.
            if (_restY <= _startY)
            {
                _descriptionY = _posY + _rad + Resources.GetDimension(Resource.Dimension.show_case_view_content_start_margin);
                _isReverse = false;
            }
            else if (_restY > _startY)
            {
                _descriptionY = _posY - _rad - Resources.GetDimension(Resource.Dimension.show_case_view_content_start_margin);
                _isReverse = true;
            }

            var _alignment = ContentAlignment.Center;

            var _startX = _posX;
            var _restX = _root.Width - _posX;

            // A centre in the left half aligns left, one in the right half aligns right, and an
            // exact centre aligns centre.
            if (_startX == _restX)
            {
                _alignment = ContentAlignment.Center;
            }
            else if (_startX < _restX)
            {
                _alignment = ContentAlignment.Left;
            }
            else if (_startX > _restX)
            {
                _alignment = ContentAlignment.Right;
            }

            return (_descriptionY, _isReverse, _alignment);
        }

        /// <summary>
        /// Creates the okay button for dismissing view.
        /// </summary>
        Button CreateButton(LayoutRules rule, GravityFlags gravity, int anchirId = -1, float yStart = -1)
        {
            var okayButton = (Button)View.Inflate(Context, Resource.Layout.showcase_button, null);

            var layoutParam = new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);

            // An anchor of -1 means the rule is relative to the parent.
            if (anchirId == -1)
            {
                layoutParam.AddRule(rule);
            }
            else
            {
                layoutParam.AddRule(rule, anchirId);
            }

            var margin = (int)Resources.GetDimension(Resource.Dimension.show_case_view_button_margin);
            layoutParam.SetMargins(margin, 0, margin, 0);

            // Sets the bottom margin so the button's bottom edge lands at yStart, measured from
            // the root top; e.g. a root height of 2000 and a yStart of 1300 give 700.
            if (yStart != -1)
            {
                layoutParam.BottomMargin = _root.Height - (int)yStart;
            }

            switch (gravity)
            {
                case GravityFlags.Left:
                    {
                        layoutParam.AddRule(LayoutRules.AlignParentLeft);
                        break;
                    }
                case GravityFlags.Center:
                    {
                        layoutParam.AddRule(LayoutRules.CenterInParent);
                        break;
                    }
                case GravityFlags.Right:
                    {
                        layoutParam.AddRule(LayoutRules.AlignParentRight);
                        break;
                    }
                default:
                    {
                        // CreateContent passes only Left, Center or Right; any other gravity
                        // throws.
                        throw new Exception();
                    }
            }

            // When closing on target click, the button gets no click handler and a height of 1. It
            // is still added, so the description and title anchored to its id keep their
            // positions.
            if (!CloseOnTargetClick)
            {
                okayButton.LayoutParameters = layoutParam;
                okayButton.Click += OnOkayClicked;
                AddView(okayButton);
            }
            else
            {
                layoutParam.Height = 1;
                okayButton.LayoutParameters = layoutParam;
                AddView(okayButton);
            }

            return okayButton;
        }

        /// <summary>
        /// Creates the description TextView.
        /// </summary>
        /// <returns>The description.</returns>
        TextView CreateDescription(LayoutRules rule, GravityFlags gravity, int id = -1)
        {
            var descriptionTextView = (TextView)View.Inflate(Context, Resource.Layout.showcase_description, null);

            descriptionTextView.Gravity = gravity;
            descriptionTextView.Text = Description;

            var layoutParam = new LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);

            if (id == -1)
            {
                layoutParam.AddRule(rule);
            }
            else
            {
                layoutParam.AddRule(rule, id);
            }

            float start = 0;
            float end = 0;

            // Left alignment puts the start margin on the left and the reversed margin on the
            // right. Right alignment mirrors this, and centre uses the reversed margin on both
            // sides.
            if (gravity == GravityFlags.Left)
            {
                start = Resources.GetDimension(Resource.Dimension.show_case_view_content_start_margin);
                end = Resources.GetDimension(Resource.Dimension.show_case_view_content_start_margin_rev);
            }
            else if (gravity == GravityFlags.Right)
            {
                start = Resources.GetDimension(Resource.Dimension.show_case_view_content_start_margin_rev);
                end = Resources.GetDimension(Resource.Dimension.show_case_view_content_start_margin);
            }
            else if (gravity == GravityFlags.Center)
            {
                start = Resources.GetDimension(Resource.Dimension.show_case_view_content_start_margin_rev);
                end = Resources.GetDimension(Resource.Dimension.show_case_view_content_start_margin_rev);
            }
            layoutParam.SetMargins(
                (int)start,
                (int)Resources.GetDimension(Resource.Dimension.show_case_view_detail_margin),
                (int)end,
                (int)Resources.GetDimension(Resource.Dimension.show_case_view_button_def_margin));

            descriptionTextView.LayoutParameters = layoutParam;
            AddView(descriptionTextView);
            return descriptionTextView;
        }

        /// <summary>
        /// Creates the title TextView.
        /// </summary>
        /// <returns>The title.</returns>
        TextView CreateTitle(LayoutRules rule, GravityFlags gravity, int id = -1, float yStart = -1)
        {
            var titleTextView = (TextView)View.Inflate(Context, Resource.Layout.showcase_title, null);

            titleTextView.Gravity = gravity;
            titleTextView.Text = Title;

            var layoutParam = new LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);

            if (id == -1)
            {
                layoutParam.AddRule(rule);
            }
            else
            {
                layoutParam.AddRule(rule, id);
            }

            var margin = Resources.GetDimension(Resource.Dimension.show_case_view_content_start_margin);
            layoutParam.SetMargins((int)margin, 0, (int)margin, 0);

            // Pins the title's top edge at yStart when the content is built downward.
            if (yStart != -1)
            {
                layoutParam.TopMargin = (int)yStart;
            }

            titleTextView.LayoutParameters = layoutParam;
            AddView(titleTextView);
            return titleTextView;
        }

        ViewGroup GetRoot()
        {
            // Requires an Activity context; takes the grandparent of the activity's content frame
            // as the root that the overlay is added to.
            return ((Android.App.Activity)Context)
                             .FindViewById<ViewGroup>(global::Android.Resource.Id.Content)
                             .Parent.Parent as ViewGroup;
        }

        /// <summary>
        /// Disables the button first, so further taps during the dismiss animation do nothing.
        /// </summary>
        void OnOkayClicked(object sender, EventArgs e)
        {
            ((Button)sender).Enabled = false;
            Dismiss();
        }

        /// <summary>
        /// Starts the focus ring only after the reveal has finished.
        /// </summary>
        void RevealComplete(object sender, EventArgs e)
        {
            ((IAnimatable)Foreground).Start();
        }

        void RevealContents()
        {
            ViewStates state = ViewStates.Visible;

            _titleTextView.Visibility = state;
            _descriptionTextView.Visibility = state;
            _okayButton.Visibility = state;

            // The title moves first; the description and the button follow 30 ms later.
            AnimateContent(_titleTextView, 0);
            AnimateContent(_descriptionTextView, 30);
            AnimateContent(_okayButton, 30);
        }

        void RevealView()
        {
            var animator = ViewAnimationUtils.CreateCircularReveal(this, (int)_posX, (int)_posY, 0, _backRad);
            animator.SetDuration(RevealDuration);
            // The view becomes visible as the reveal begins, and RevealComplete then starts the
            // focus ring.
            Visibility = ViewStates.Visible;
            animator.AnimationEnd += RevealComplete;
            animator.Start();
        }

        void TranslateForAnimation(View view, ContentAlignment alighment, bool isReverse)
        {
            // The offset distance is the content start margin. Left content starts shifted left,
            // right content shifted right, and centred content shifted down, or up when it sits
            // above the target.
            _translationValue = Resources.GetDimension(Resource.Dimension.show_case_view_content_start_margin);

            switch (alighment)
            {
                case ContentAlignment.Left:
                    {
                        view.TranslationX = view.TranslationX - _translationValue;
                        _contentTranslation = ContentTranslation.X;
                        break;
                    }
                case ContentAlignment.Center:
                    {
                        // For reversed content the sign flips; from a zero translation and a 40 px
                        // margin this gives -40.
                        view.TranslationY = isReverse ? -(view.TranslationY + _translationValue) : view.TranslationY + _translationValue;
                        _contentTranslation = ContentTranslation.Y;
                        break;
                    }
                case ContentAlignment.Right:
                    {
                        view.TranslationX = view.TranslationX + _translationValue;
                        _contentTranslation = ContentTranslation.X;
                        break;
                    }
            }
        }

        /// <summary>
        /// Validate the values of the fields for program consistancy.
        /// </summary>
        void Validate()
        {
            // All four channels at zero is the default value of the Color struct, so an unset
            // Color fails this check.
            if (Color.A == 0 && Color.B == 0 && Color.G == 0 && Color.R == 0)
            {
                throw new InvalidColorException("Invalid Color Exception ! You should provide a color or the color you have given is not valid.");
            }

            if (RevealDuration == 0)
            {
                throw new InvalidValueException("You must provide a value for Reveal/Dissmiss duration");
            }

            if (string.IsNullOrEmpty(Title))
            {
                throw new InvalidValueException("Please provide a title for the showcase");
            }
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            Console.WriteLine("Touch passed to parent and is handled is.");
            // Without PassEvent, touches get the normal handling, which raises Click and so
            // reaches ShowcaseView_Click.
            if (!PassEvent)
            {
                return base.OnTouchEvent(e);
            }
            float x = e.GetX();
            float y = e.GetY();

            // Compares squared distances, which avoids a square root; e.g. for centre (500, 800),
            // rad 100 and a touch at (560, 870): 3600 + 4900 = 8500 < 10000, so the touch is
            // inside.
            double distanceSquared = Math.Pow((x - _posX), 2) + Math.Pow((y - _posY), 2);
            double radiusSquared = Math.Pow(_rad, 2);
            if (distanceSquared < radiusSquared && !touchPassed)
            {
                touchPassed = true;
                Console.WriteLine("Touch inside the circle");
                CloseOnTargetTap();
                // Returns false, so this view does not consume the touch.
                return false;
            }
            return base.OnTouchEvent(e);
        }
    }
}
