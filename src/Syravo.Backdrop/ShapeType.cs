/*
 * Lists four shape kinds, valued 0 to 3 in order.
 */
namespace Syravo.Backdrop
{
    public enum ShapeType
    {
        Path,

        Polygon,

        Rect,

        Circle
    }
}
