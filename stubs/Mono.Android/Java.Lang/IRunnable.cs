// Stand-in for Java's Runnable interface.
namespace Java.Lang
{
    public partial interface IRunnable
    {
        void Run();
    }
}
