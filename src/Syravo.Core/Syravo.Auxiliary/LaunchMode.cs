/*
 * Three launch modes with values 0, 1 and 2 in the declared order.
 */
namespace Syravo.Auxiliary
{
    public enum LaunchMode
    {
        Intro,
        MainApp,
        ChangeLog
    }
}
