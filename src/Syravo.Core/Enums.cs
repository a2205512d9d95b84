/*
 * Named states and options: horizontal and vertical swipe directions, editor tool choices ending
 * with None, and four paint types, all using default sequential values from zero.
 */
namespace Syravo.Core
{
    public enum HorizontalSwipeStatus
    {
        None,
        Left,
        Right
    }

    public enum VerticalSwipeStatus
    {
        None,
        Bottom,
        Top
    }

    public enum EditorTool
    {
        Category,
        Color,
        Exotic,
        Material,
        Nature,
        Habijabi, 
        Clean, 
        Cities, 
        Lowpoly, 
        ColorConfig,
        None
    }

    public enum PaintTypes
    {
        PaintOne,
        PaintTwo,
        PaintThree,
        PaintFour
    }
}
