/*
 * Describes the running app version as one static VersionInfo with its numbers, type and new
 * features, each feature a title and a description.
 */
using System.Collections.Generic;

namespace Syravo.Auxiliary
{
    public enum VersionType
    {
        Alpha,
        Debug
    }

    public class NewFeature
    {
        public string Title { get; set; }
        public string Des { get; set; }
    }

    /// <summary>
    /// The version of the app, and what is new in it.
    /// </summary>
    public class VersionInfo
    {
        /// <summary>
        /// Built once when the type is first used. Every caller shares this instance, and its
        /// properties and list can be changed, so a change reaches all callers.
        /// </summary>
        public static VersionInfo CurrentVersion { get; } = new VersionInfo
        {
            Version = 1,
            Number = "1.0",
            Type = VersionType.Alpha,
            NewFeatures = new List<NewFeature>
            {
                new NewFeature { Title = "Seven kinds of wallpaper", Des = "Exotic, Material, Nature, Cities, Habijabi, Clean and Lowpoly." },
                new NewFeature { Title = "Editor", Des = "Pick the kind and the colours of your wallpaper." },
                new NewFeature { Title = "History", Des = "Go back to the wallpapers you had before." }
            }
        };

        public int Version { get; set; }
        public string Number { get; set; }
        public VersionType Type { get; set; }
        public List<NewFeature> NewFeatures { get; set; }
    }
}
