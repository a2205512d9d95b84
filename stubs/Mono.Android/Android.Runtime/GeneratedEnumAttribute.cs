// Stand-in for Xamarin's GeneratedEnumAttribute: marks a binding parameter typed as an enum; it does nothing.
using System;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed partial class GeneratedEnumAttribute : Attribute
    {
    }
}
