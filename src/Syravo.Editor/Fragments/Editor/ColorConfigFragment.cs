/*
 * Lets the user pick a color mode (preset, harmonic or fully random) with a radio group, and a
 * lightness with a spinner. Both choices are saved as ints in AppSettings. The lightness section
 * is visible only in harmonic mode. The UI is restored from settings before the radio group's
 * change handler is attached, so the restore does not write back through that handler. While the
 * fragment is started, the shared navigation Color view is hidden. LightnessSpinner only forwards
 * the three standard view constructors to AppCompatSpinner.
 */
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Syravo.Auxiliary;
using Syravo.Backdrop;
using Syravo.Core;

namespace Syravo.Editor.Fragments.Editor
{
    /// <summary>
    /// Adds no behaviour. Its constructors match the Context, attribute-set and style-attribute
    /// signatures that Android view inflation calls.
    /// </summary>
    public class LightnessSpinner : AppCompatSpinner
    {
        public LightnessSpinner(Android.Content.Context context) : base(context)
        {

        }

        public LightnessSpinner(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs)
        {

        }

        public LightnessSpinner(Android.Content.Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {

        }
    }

    public class ColorConfigFragment : EditorToolFragment
    {
        private RadioGroup colorModeRadioGroup;
        private RelativeLayout colorLightNessSection;
        /// <summary>
        /// Held as the base AppCompatSpinner type, so it works whatever spinner subclass the layout
        /// declares.
        /// </summary>
        private AppCompatSpinner lightnessSpinner;
        public override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            var rootView = inflater.Inflate(Resource.Layout.layout_color_config, container, false);

            colorModeRadioGroup = rootView.FindViewById<RadioGroup>(Resource.Id.radio_color_mode);
            colorLightNessSection = rootView.FindViewById<RelativeLayout>(Resource.Id.colorLightNessSection);
            lightnessSpinner = rootView.FindViewById<AppCompatSpinner>(Resource.Id.lightnessSelection);

            // The handler is attached before ModifyUi, so the spinner restore runs with it in
            // place.
            lightnessSpinner.ItemSelected += LightnessSpinner_ItemSelected;

            // This restores the saved mode and lightness before CheckedChange is subscribed, so
            // checking the saved radio button does not call SaveColorMode.
            ModifyUi();
            colorModeRadioGroup.CheckedChange += RadioGroup_CheckedChange;
            return rootView;
        }

        private void LightnessSpinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // Only the item position is stored, so what a saved value means depends on the order
            // of the spinner's entries.
            AppSettings.SaveInt(SettingKeys.ColorLightness, e.Position);
        }

        private void ModifyUi()
        {
            // The saved int is cast to ColorMode and mapped to a radio id. A value matching no
            // mode maps to -1, and Check(-1) clears the group, which leaves the lightness section
            // hidden below.
            var checkedId = ConvertBackColorModeId((ColorMode)AppSettings.RetriveInt(SettingKeys.ColorMode));
            colorModeRadioGroup.Check(checkedId);

            // The section's visibility is read from the group after Check, so it matches what the
            // radio buttons actually show.
            if (colorModeRadioGroup.CheckedRadioButtonId == Resource.Id.radio_color_mode_harmonic) { colorLightNessSection.Visibility = ViewStates.Visible; }
            else { colorLightNessSection.Visibility = ViewStates.Gone; }

            // The stored position is applied to the spinner as it is.
            lightnessSpinner.SetSelection(AppSettings.RetriveInt(SettingKeys.ColorLightness));
        }

        private void RadioGroup_CheckedChange(object sender, RadioGroup.CheckedChangeEventArgs e)
        {
            // Same visibility rule as ModifyUi, applied each time the selection changes; the new
            // mode is then saved.
            if (e.CheckedId == Resource.Id.radio_color_mode_harmonic)
            {
                colorLightNessSection.Visibility = ViewStates.Visible;
            }
            else
            {
                colorLightNessSection.Visibility = ViewStates.Gone;
            }
            SaveColorMode(e.CheckedId);
        }

        private void SaveColorMode(int id)
        {
            ColorMode mode = ConvertColorModeId(id);
            AppSettings.SaveInt(SettingKeys.ColorMode, (int)mode);
        }

        /// <summary>
        /// Maps a radio id to ColorMode. Any id that matches no button, including -1 from a cleared
        /// group, becomes Preset.
        /// </summary>
        private static ColorMode ConvertColorModeId(int id)
        {
            var mode = ColorMode.Preset;
            if (id == Resource.Id.radio_color_mode_preset) { mode = ColorMode.Preset; }
            else if (id == Resource.Id.radio_color_mode_harmonic) { mode = ColorMode.Harmonic; }
            else if (id == Resource.Id.radio_color_mode_random) { mode = ColorMode.FullyRandom; }
            return mode;
        }

        /// <summary>
        /// The reverse of ConvertColorModeId. Modes without a case return -1.
        /// </summary>
        private static int ConvertBackColorModeId(ColorMode colorMode)
        {
            int id = -1;
            switch (colorMode)
            {
                case ColorMode.Preset:
                    id = Resource.Id.radio_color_mode_preset;
                    break;

                case ColorMode.Harmonic:
                    id = Resource.Id.radio_color_mode_harmonic;
                    break;

                case ColorMode.FullyRandom:
                    id = Resource.Id.radio_color_mode_random;
                    break;
            }

            return id;
        }

        public override void OnStart()
        {
            base.OnStart();
            // Passes an explicit title string along with the tool.
            Singleton.EditorNavigation.ChangeTitle(EditorTool.ColorConfig, "Color mode");
            // The shared Color view is hidden while this tool is started and shown again in
            // OnStop.
            Singleton.EditorNavigation.Color.Visibility = ViewStates.Invisible;
        }

        public override void OnStop()
        {
            base.OnStop();
            Singleton.EditorNavigation.Color.Visibility = ViewStates.Visible;
        }
    }
}
