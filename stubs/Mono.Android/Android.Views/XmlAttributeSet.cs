// Stand-in part of Android's layout inflation: the attributes of one layout XML element (by local name).
using System.Linq;
using System.Xml.Linq;
using Android.Util;

namespace Android.Views
{
    internal sealed partial class XmlAttributeSet : Java.Lang.Object, IAttributeSet
    {
        private readonly XAttribute[] _attributes;

        internal XmlAttributeSet(XElement element)
        {
            _attributes = element.Attributes().Where(a => !a.IsNamespaceDeclaration).ToArray();
        }

        public int AttributeCount => _attributes.Length;

        public string GetAttributeName(int index)
        {
            return _attributes[index].Name.LocalName;
        }

        public string GetAttributeValue(int index)
        {
            return _attributes[index].Value;
        }

        public string GetAttributeValue(string namespaceUri, string name)
        {
            return _attributes.FirstOrDefault(a => a.Name.LocalName == name && (namespaceUri == null || a.Name.NamespaceName == namespaceUri))?.Value;
        }

        // An attribute of the android namespace.
        internal string Android(string name)
        {
            return GetAttributeValue(Content.Res.ResourceTable.AndroidNs.NamespaceName, name);
        }
    }
}
