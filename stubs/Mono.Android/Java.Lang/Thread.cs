// Stand-in for Java's Thread: named by the project's using lines only.
namespace Java.Lang
{
    public partial class Thread : Object
    {
    }
}
