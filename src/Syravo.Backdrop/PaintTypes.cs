/*
 * Custom is fixed at -1, and the other members count from 0.
 */
namespace Syravo.Backdrop
{
    public enum PaintTypes
    {
        Custom = -1,

        PaintOne,

        PaintTwo,

        PaintThree,

        PaintFour
    }
}
