/*
 * Lists the wallpaper's UI colors in a horizontal list and lets the user edit them. When the
 * ColorEditorLayout root expands, list selection and the color picker turn on; picking a color
 * rewrites the selected item, saves its hex under the color's key, and flags a color refresh.
 * Between OnCreateView and OnDestroyView the list follows WallpaperClient.UIColorChanged. On first
 * use a chain of showcase overlays runs, each one started from the previous one's Dismissed
 * handler. The chain ends by marking the tutorial shown and clicking the navigation's next button.
 */
using Android.Graphics;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Syravo.Auxiliary;
using Syravo.Backdrop;
using Syravo.Controls;
using Syravo.Core;
using Syravo.Core.Models;
using Syravo.Showcase;
using System;
using System.Threading.Tasks;

namespace Syravo.Editor.Fragments.Editor
{
    public class ColorFragment : EditorToolFragment
    {
        #region private fields

        private ColorsAdapter _adapter;

        private ColorPickerView _colorPicker;

        private RecyclerView _colorRecyclerView;

        /// <summary>
        /// The color being edited: its value, its settings key and its index in the adapter.
        /// OnSelectedColorChanged sets all three; the picker overwrites only Color.
        /// </summary>
        private (Color Color, string Key, int ListIndex) _currentEditableColor;

        private Button _editColorsBtn;

        private ImageButton _editColorConfigsBtn;

        private ToggleCell _keepColors;

        private RecyclerView.LayoutManager _layoutManager;

        private ColorEditorLayout _rootView;

        /// <summary>
        /// Alpha out of 255 given to the showcase colors, so the overlay is slightly see-through.
        /// </summary>
        private readonly byte showcaseAlpha = 230;

        #endregion private fields

        #region public methods

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The cast needs the layout's root element to be a ColorEditorLayout, or it throws
            // InvalidCastException.
            _rootView = (ColorEditorLayout)inflater.Inflate(Resource.Layout.editor_color, container, false);
            _keepColors = _rootView.FindViewById<ToggleCell>(Resource.Id.keep_colors);
            _editColorsBtn = _rootView.FindViewById<Button>(Resource.Id.color_edit_button);
            _editColorConfigsBtn = _rootView.FindViewById<ImageButton>(Resource.Id.color_config_button);
            _colorPicker = _rootView.FindViewById<ColorPickerView>(Resource.Id.editor_color_picker);
            _keepColors.Toggled += KeepColorCheckChanged;
            _editColorsBtn.Click += _editColorsBtn_Click;
            _editColorConfigsBtn.Click += _editColorConfigsBtn_Click;
            _rootView.StateChanged += _rootView_StateChanged;
            _colorPicker.ColorChanged += OnColorChanged;

            // This static client event is unsubscribed in OnDestroyView, so each created view adds
            // exactly one handler.
            EditorActivity.WallpaperClient.UIColorChanged += WallpaperClient_UIColorChanged;
            PrepareViews();
            // This must come after PrepareViews, because PrepareViews is what creates _adapter.
            _adapter.ItemSelectionChanged += OnSelectedColorChanged;
            return _rootView;
        }

        private void _editColorConfigsBtn_Click(object sender, EventArgs e)
        {
            Singleton.EditorNavigation.Navigate(EditorTool.ColorConfig);
        }

        public override void OnStart()
        {
            base.OnStart();
            Singleton.EditorNavigation.ChangeTitle(EditorTool.Color);
            // The shared Color view is hidden while this tool is started and restored in OnStop.
            Singleton.EditorNavigation.Color.Visibility = ViewStates.Invisible;
        }

        public override void OnStop()
        {
            base.OnStop();
            Singleton.EditorNavigation.Color.Visibility = ViewStates.Visible;
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            EditorActivity.WallpaperClient.UIColorChanged -= WallpaperClient_UIColorChanged;
        }

        #endregion public methods

        #region private methods

        private void _editColorsBtn_Click(object sender, EventArgs e)
        {
            Singleton.EditorNavigation.EnterColorEditMode();
        }

        /// <summary>
        /// Expanded enters edit mode; every other state exits it.
        /// </summary>
        private void _rootView_StateChanged(object sender, ColorEditorStateChangedArgs e)
        {
            if (e.NewValue == ColorEditorState.Expanded)
            {
                EnterEditMode();
            }
            else
            {
                ExitEditMode();
            }
        }

        private void ColorBubleShowCase_OnShowCaseTapped(object sender, EventArgs e)
        {
            // Tapping the color-bubble showcase selects the item at index 1, the same item that
            // showcase highlights.
            _adapter.ChangeItemSelection(1);
        }

        /// <summary>
        /// Returns early when keep-colors is already on or when EditorOpenHowToShown is false.
        /// Otherwise it puts the activity in tutorial mode, waits 1 s, then highlights the
        /// keep-colors toggle with a radius equal to the toggle's height.
        /// </summary>
        private async void ColorEditorTutorial(Color col)
        {
            if (_keepColors.IsChecked || !HowToStatus.EditorOpenHowToShown)
                return;

            ((EditorActivity)Activity).EnterTutorialMode();
            await Task.Delay(1000);

            var sc = new ShowcaseView(Context, _keepColors, 0f)
            {
                Title = "Save Current Colors",
                Description = "You  can save current colors by turning this on",
                Color = col,
                ContentTransition = true,
                DrawViewCache = false,
                RevealDuration = 500,
                CloseOnTargetClick = true,
                AlignRightToRoot = true,
                Rad = _keepColors.Height
            };
            // Tapping the highlight toggles keep-colors. Dismissing it starts the next step.
            sc.OnShowCaseTapped += KeepColorsShowCase_OnShowCaseTapped;
            sc.Show();
            sc.Dismissed += KeepColorsShowCase_Dismissed;



        }

        /// <summary>
        /// Second step. The toggle is disabled during the 500 ms wait until this showcase is shown,
        /// then enabled again.
        /// </summary>
        private async void KeepColorsShowCase_Dismissed(object sender, System.EventArgs e)
        {
            _keepColors.Enabled = false;
            var col = Color.ParseColor("#5c6bc0");
            col.A = showcaseAlpha;
            await Task.Delay(500);
            var sc = new ShowcaseView(Context, _editColorsBtn, 0f)
            {
                Title = "Open color editor",
                Description = "Click here to open color editor",
                Color = col,
                ContentTransition = true,
                DrawViewCache = false,
                RevealDuration = 500,
                CloseOnTargetClick = true,
            };
            sc.Show();
            _keepColors.Enabled = true;
            sc.Dismissed += EidColorButtonShowCase_Dismissed;
        }

        /// <summary>
        /// Third step. It opens color edit mode, waits 1.5 s, then targets the list's second child
        /// view, GetChildAt(1).
        /// </summary>
        private async void EidColorButtonShowCase_Dismissed(object sender, System.EventArgs e)
        {
            Singleton.EditorNavigation.EnterColorEditMode();
            await Task.Delay(1500);
            var col = Color.ParseColor("#5c6bc0");
            col.A = showcaseAlpha;
            var sc = new ShowcaseView(Context, _colorRecyclerView.GetChildAt(1), 0f)
            {
                Title = "Select a color",
                Description = "Tap to select a color to edit",
                Color = col,
                ContentTransition = true,
                DrawViewCache = false,
                RevealDuration = 500,
                CloseOnTargetClick = true,
            };
            sc.OnShowCaseTapped += ColorBubleShowCase_OnShowCaseTapped;
            sc.Show();
            sc.Dismissed += ColorBubleShowCase_Dismissed;
        }

        /// <summary>
        /// Fourth step. Overlay touch handling is removed and PassEvent is set, so taps reach the
        /// picker; ColorPanelWidth is passed as the highlight size.
        /// </summary>
        private void ColorBubleShowCase_Dismissed(object sender, EventArgs e)
        {
            ((EditorActivity)Activity).RemoveTouchEventFromOverlay();
            var col = Color.ParseColor("#5c6bc0");
            col.A = showcaseAlpha;
            var sc = new ShowcaseView(Context, _colorPicker, _colorPicker.ColorPanelWidth)
            {
                Title = "Pick a color",
                Description = "Tap the spectrum to select a color",
                Color = col,
                ContentTransition = true,
                DrawViewCache = false,
                RevealDuration = 500,
                PassEvent = true,
                CloseOnTargetClick = true
            };

            sc.Show();
            sc.Dismissed += Colorpickershowcase_Dismissed;
        }

        /// <summary>
        /// Last step. Overlay touch is restored and the next button is highlighted. On dismissal it
        /// sets ColorHowToShown, leaves tutorial mode and clicks NextButton to refresh the
        /// wallpaper.
        /// </summary>
        private async void Colorpickershowcase_Dismissed(object sender, EventArgs e)
        {
            ((EditorActivity)Activity).AddTouchEventToOverlay();
            var col = Color.ParseColor("#5c6bc0");
            col.A = showcaseAlpha;
            await Task.Delay(500);
            var sc = new ShowcaseView(Context, Singleton.EditorNavigation.NextButton, 0f)
            {
                Title = "Refresh colors",
                Description = "Click here to refresh wallpaper with new colors",
                Color = col,
                ContentTransition = true,
                DrawViewCache = false,
                RevealDuration = 500,
                CloseOnTargetClick = true
            };
            sc.Show();
            sc.Dismissed += (s, args) =>
            {
                HowToStatus.ColorHowToShown = true;
                ((EditorActivity)Activity).ExitTutorialmode();
                Singleton.EditorNavigation.NextButton.CallOnClick();
            };

        }

        /// <summary>
        /// Selects item 0 and redraws it, so the picker always starts with a selected color.
        /// </summary>
        private void EnterEditMode()
        {
            _keepColors.Visibility = ViewStates.Gone;
            _editColorsBtn.Visibility = ViewStates.Gone;
            _colorPicker.Visibility = ViewStates.Visible;
            _adapter.SelectedIndex = 0;
            _adapter.NotifyItemChanged(0);
            _adapter.SelectionEnabled = true;
        }

        /// <summary>
        /// The old index is saved before it is cleared to -1, so that exact row can redraw without
        /// its selection.
        /// </summary>
        private void ExitEditMode()
        {
            _keepColors.Visibility = ViewStates.Visible;
            _editColorsBtn.Visibility = ViewStates.Visible;
            _colorPicker.Visibility = ViewStates.Gone;
            var lastIndex = _adapter.SelectedIndex;
            _adapter.SelectedIndex = -1;
            _adapter.NotifyItemChanged(lastIndex);
            _adapter.SelectionEnabled = false;
        }

        /// <summary>
        /// With keep-colors on, the edit button shows and the config button is gone. With it off,
        /// the edit button becomes Invisible (it keeps its space) and the config button shows.
        /// </summary>
        private void KeepColorCheckChanged(object sender, ToggledArgs e)
        {
            _editColorsBtn.Visibility = e.NewValue ? ViewStates.Visible : ViewStates.Invisible;
            _editColorConfigsBtn.Visibility = !e.NewValue ? ViewStates.Visible : ViewStates.Gone;
        }

        private void KeepColorsShowCase_OnShowCaseTapped(object sender, EventArgs e)
        {
            _keepColors.Toggle();
        }

        private void OnColorChanged(object sender, ColorChangedEventArgs e)
        {
            // The tuple must be updated first, because UpdateEditedColor reads this value.
            _currentEditableColor.Color = e.NewColor;
            UpdateEditedColor();
            RefreshManager.IsColorRefreshNeeded = true;
        }

        private void OnSelectedColorChanged(object sender, ColorSelectionChangedArgs e)
        {
            if (e.NewIndex == -1)//Value of -1 but 0 or any other positive integers are valid
            {
                return;
            }
            // Saves the selection so later picker changes write to this key and row; the picker
            // then shows the selected color.
            _currentEditableColor = (e.SelectedColor.Color, e.SelectedColor.Key, e.NewIndex);
            _colorPicker.SetColor(_currentEditableColor.Color);
        }

        private void PrepareViews()
        {
            _colorRecyclerView = _rootView.FindViewById<RecyclerView>(Resource.Id.colors_rv);
            // The adapter starts from the client's current UIColors.
            _adapter = new ColorsAdapter(this.Context, EditorActivity.WallpaperClient.UIColors);
            _colorRecyclerView.SetAdapter(_adapter);

            _layoutManager = new LinearLayoutManager(Context, (int)Android.Widget.Orientation.Horizontal, false);
            _colorRecyclerView.SetLayoutManager(_layoutManager);

            var decor = new HorizontalRecyclerViewDecor(Utility.DipToPixel(Context, 16));
            _colorRecyclerView.AddItemDecoration(decor);

            // Applies KeepColorCheckChanged's visibility rule to the toggle's starting state.
            _editColorsBtn.Visibility = _keepColors.IsChecked ? ViewStates.Visible : ViewStates.Invisible;
            _editColorConfigsBtn.Visibility = !_keepColors.IsChecked ? ViewStates.Visible : ViewStates.Gone;

            var col = Color.ParseColor("#5c6bc0");
            col.A = showcaseAlpha;
            // The tutorial chain starts only while ColorHowToShown is false; its last step sets it
            // to true.
            if (!HowToStatus.ColorHowToShown)
                ColorEditorTutorial(col);
        }

        /// <summary>
        /// Replaces the adapter item at ListIndex with a new StupColor and saves the color's hex
        /// string under that color's own key.
        /// </summary>
        private void UpdateEditedColor()
        {
            var stupColor = new StupColor()
            {
                Color = _currentEditableColor.Color,
                Key = _currentEditableColor.Key
            };
            _adapter.ChangeItem(stupColor, _currentEditableColor.ListIndex);
            var hex = _currentEditableColor.Color.ToHexString();
            AppSettings.SaveString(_currentEditableColor.Key, hex);
        }

        private void WallpaperClient_UIColorChanged(object sender, System.EventArgs e)
        {
            // Reloads every item from the client's current UIColors.
            _adapter.RefreshEverything(EditorActivity.WallpaperClient.UIColors);
        }

        #endregion private methods
    }
}
