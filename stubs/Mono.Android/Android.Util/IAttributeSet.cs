// Stand-in for Android's AttributeSet: the attributes of one element of a layout XML.
namespace Android.Util
{
    public partial interface IAttributeSet
    {
        int AttributeCount { get; }
        string GetAttributeName(int index);
        string GetAttributeValue(int index);
        string GetAttributeValue(string namespaceUri, string name);
    }
}
