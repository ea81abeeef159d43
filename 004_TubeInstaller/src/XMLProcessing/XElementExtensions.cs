using System.Linq;
using System.Xml.Linq;

namespace XMLProcessing
{
    static class XElementExtensions
    {
        /// <summary>
        /// The element's path from the root, such as "UserSettings/Lanes/Lane", with no position
        /// predicates, so that its last step can serve as an element name.
        /// </summary>
        public static string GetSimpleXPath(this XElement element)
        {
            return string.Join("/", element.AncestorsAndSelf().Reverse().Select(e => e.Name.LocalName));
        }
    }
}
