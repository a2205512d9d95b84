// Stand-in for Android's RadioGroup: at most one of its RadioButtons is checked; checking one (a tap or
// Check(id)) unchecks the others and raises CheckedChange.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Util;

namespace Android.Widget
{
    public partial class RadioGroup : LinearLayout
    {
        private readonly HashSet<RadioButton> _hooked = new HashSet<RadioButton>();
        private EventHandler<CheckedChangeEventArgs> _checkedChange;

        public RadioGroup(Context context) : base(context)
        {
        }

        public RadioGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public int CheckedRadioButtonId => Buttons().FirstOrDefault(b => b.Checked)?.Id ?? -1;

        public event EventHandler<CheckedChangeEventArgs> CheckedChange
        {
            // Buttons are hooked only when Buttons runs (this add, Check or CheckedRadioButtonId),
            // unlike Android, which hooks each child as it is added; until then, checking one
            // leaves the others checked.
            add { Buttons(); _checkedChange += value; }
            remove { _checkedChange -= value; }
        }

        public void Check(int id)
        {
            foreach (var button in Buttons().Where(b => b.Id == id))
                button.Checked = true;
        }

        // The group's buttons, each listened to once.
        private List<RadioButton> Buttons()
        {
            var buttons = Children.OfType<RadioButton>().ToList();
            foreach (var button in buttons.Where(_hooked.Add))
                button.CheckedChange += (s, e) =>
                {
                    if (!e.IsChecked)
                        return;
                    foreach (var other in Children.OfType<RadioButton>().Where(b => b != button))
                        other.Checked = false;
                    _checkedChange?.Invoke(this, new CheckedChangeEventArgs(this, button.Id));
                };
            return buttons;
        }

        public partial class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(RadioGroup group, int checkedId)
            {
                Group = group;
                CheckedId = checkedId;
            }

            public RadioGroup Group { get; }
            public int CheckedId { get; }
        }
    }
}
