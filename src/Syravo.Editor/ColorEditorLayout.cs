/*
 * Makes a vertical layout that switches between a collapsed and an expanded height, both taken
 * from dimension resources, according to ColorEditorState. Setting State to a new value rebuilds
 * the layout params and applies the matching height. It also copies whether the state is Expanded
 * into Singleton.EditorNavigation.IsColorEditEnabled and then raises StateChanged. Construction
 * publishes that flag once for the initial default state, without touching the layout params.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Syravo.Editor
{
    public class ColorEditorLayout : LinearLayout
    {
        private FrameLayout.LayoutParams _collapsedParams;
        private FrameLayout.LayoutParams _expanedParams;
        /// <summary>
        /// Holds the enum default until State is first set to a different value.
        /// </summary>
        private ColorEditorState _state;

        public ColorEditorLayout(Context context) : base(context)
        {
            Init();
        }

        public ColorEditorLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public ColorEditorLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Init();
        }

        public ColorEditorState State
        {
            get
            {
                return _state;
            }

            set
            {
                // Assigning the current value does nothing: no layout update and no event.
                if (_state != value)
                {
                    _state = value;
                    // The layout and flag are updated before the event, so listeners see the new
                    // height.
                    UpdateParams();
                    StateChanged?.Invoke(this, new ColorEditorStateChangedArgs()
                    {
                        NewValue = value
                    });
                }
            }
        }

        public event EventHandler<ColorEditorStateChangedArgs> StateChanged;

        /// <summary>
        /// Only Expanded counts as enabled; every other state turns colour editing off.
        /// </summary>
        private bool IsEditorEnabled => _state == ColorEditorState.Expanded;

        public void Init()
        {
            this.Orientation = Orientation.Vertical;
            Singleton.EditorNavigation.IsColorEditEnabled = IsEditorEnabled;
        }

        public void UpdateParams()
        {
            // GetDimension returns pixels as a float; the cast truncates.
            int collapsedValue = (int)Context.Resources.GetDimension(Resource.Dimension.editor_selection_section_height);
            int expandedValue = (int)Context.Resources.GetDimension(Resource.Dimension.editor_selection_section_height_expanded);
            // Width always fills the parent; only the height differs between the two params.
            _collapsedParams = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, collapsedValue);
            _expanedParams = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, expandedValue);
            LayoutParameters = (_state == ColorEditorState.Expanded) ? _expanedParams : _collapsedParams;
            Singleton.EditorNavigation.IsColorEditEnabled = IsEditorEnabled;
        }
    }

    public class ColorEditorStateChangedArgs : EventArgs
    {
        public ColorEditorState NewValue { get; set; }
    }
}
