// Stand-in for Android's ObjectAnimator: at its end it sets the target's property to the last value,
// by reflection ("alpha" -> Alpha, or else SetAlpha(float)).
using System.Reflection;
using Android.Util;

namespace Android.Animation
{
    public sealed partial class ObjectAnimator : ValueAnimator
    {
        Java.Lang.Object target;
        string propertyName;
        float value;

        /// <summary>
        /// Only the last of the values is kept and set when the animation ends, unlike Android,
        /// which moves the property through every value over the duration.
        /// </summary>
        public static ObjectAnimator OfFloat(Java.Lang.Object target, string propertyName, params float[] values)
        {
            var last = values[values.Length - 1];
            return new ObjectAnimator { target = target, propertyName = propertyName, value = last, EndValue = last };
        }

        public static ObjectAnimator OfFloat(Java.Lang.Object target, Property property, params float[] values)
        {
            return OfFloat(target, property.Name, values);
        }

        internal override void SetEndValues()
        {
            var name = char.ToUpperInvariant(propertyName[0]) + propertyName.Substring(1);
            var type = target.GetType();
            var property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            if (property != null && property.CanWrite)
                property.SetValue(target, System.Convert.ChangeType(value, property.PropertyType));
            else
                type.GetMethod("Set" + name, new[] { typeof(float) }).Invoke(target, new object[] { value });
            base.SetEndValues();
        }
    }
}
