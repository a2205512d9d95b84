using System;
using Android.Content;
using Android.Content.Res;
using Android.Util;
using Android.Widget;
using Syravo.Auxiliary;

namespace Syravo.Controls
{
	/// <summary>
	/// A title and a switch bound to a bool setting (SettingsKey, from code or the layout's settingsKey).
	/// </summary>
	public class ToggleCell : LinearLayout
	{
		private readonly Switch _switch;
		private string _settingsKey;

		public ToggleCell(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			TypedArray ta = context.Theme.ObtainStyledAttributes(attrs, Resource.Styleable.ToggleCell, 0, 0);
			AddView(new TextView(context) { Text = ta.GetString(Resource.Styleable.ToggleCell_cellTitle) });
			// a tap on the switch goes to the cell, which saves the setting and raises Toggled
			_switch = new Switch(context) { Clickable = false };
			AddView(_switch);
			var key = ta.GetString(Resource.Styleable.ToggleCell_settingsKey);
			// Recycled after both strings are read; the TypedArray must not be used after this.
			ta.Recycle();
			// Without the attribute the key stays null until code sets SettingsKey.
			if (key != null)
				SettingsKey = key;
			Click += (s, e) => Toggle();
		}

		public event EventHandler<ToggledArgs> Toggled;

		public bool IsChecked => _switch.Checked;

		public string SettingsKey
		{
			get { return _settingsKey; }
			set
			{
				_settingsKey = value;
				// Setting a key shows its stored value at once; a key never saved reads false.
				_switch.Checked = AppSettings.RetriveBool(value);
			}
		}

		public void Toggle()
		{
			_switch.Checked = !_switch.Checked;
			// Saved before Toggled fires, so handlers that read the setting see the new value.
			AppSettings.SaveBool(_settingsKey, _switch.Checked);
			Toggled?.Invoke(this, new ToggledArgs { NewValue = _switch.Checked });
		}
	}

	public class ToggledArgs : EventArgs
	{
		public bool NewValue { get; set; }
	}
}
