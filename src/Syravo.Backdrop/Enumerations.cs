/*
 * Declares option enumerations for wallpaper styles, colour handling and scene pieces. None sets
 * explicit values, so members count from 0 in declaration order, and reordering changes any stored
 * or cast numbers.
 */
namespace Syravo.Backdrop
{
    public enum Luminosity
    {
        Bright,

        Light,

        Dark,

        Mixed
    }

    public enum ColorMode
    {
        Preset,

        Harmonic,

        FullyRandom
    }

    public enum ColorScheme
    {
        Random,

        Monochrome,

        Red,

        Orange,

        Yellow,

        Green,

        Blue,

        Purple,

        Pink
    }

    public enum HabijabiTypes
    {
        Circle,

        Polygon,

        Rect,

        Star
    }

    /// <summary>
    /// LowpolyTypes and CleanTypes share member names but are distinct types, so their values don't
    /// convert implicitly.
    /// </summary>
    public enum LowpolyTypes
    {
        Gradients,

        Others
    }

    public enum CleanTypes
    {
        Gradients,

        Others
    }

    public enum CitiesTypes
    {
        CityLine,

        CityOthers
    }

    public enum MaterialTypes
    {
        KeShaped,

        AmShaped,

        Stacked,

        Housy,

        EuShaped
    }

    public enum PointMoveDircetion
    {
        Forward,
        
        Backward
    }

    public enum MovePointTowards
    {
        Width,

        Height
    }

    public enum NatureTypes
    {
        Hills,

        Sea,

        Desert
    }

    public enum ExoticTypes
    {
        Glasses,

        Nature,

        Objects,

        PartedCircles,

        Techy
    }
}

namespace Syravo.Backdrop.Components
{
    /// <summary>
    /// These scene-element enumerations live in the Components namespace. SkyOrnamentType is the
    /// type of SkyOrnament.Type.
    /// </summary>
    public enum DiverType
    {
        BottomExploerer,

        TopExplorer
    }

    public enum CloudType
    {
        Scattered,

        Heavy
    }

    public enum SkyOrnamentType
    {
        Sun,

        Moon,

        Cloud,

        Ufo,

        Kite
    }

    public enum SeaTransportType
    {
        SmallShip,

        BigShip,

        FishingBoatSmall,

        FishingBoatBig,

        DivingBoat,

        CruiseShip
    }

    public enum SeaView
    {
        Ispmetric,

        Splited
    }

    public enum Fishes
    {
        Normal,

        Tang,

        Clay,

        JellyFish
    }
}
