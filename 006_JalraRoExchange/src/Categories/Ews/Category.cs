using System;
using System.Xml.Linq;

namespace JalraRo.Exchange.Categories.Ews
{
    /// <summary>
    /// One category element of the mailbox's master category list. Attributes this class does not
    /// know are kept as they are.
    /// </summary>
    public class Category
    {
        internal XElement Element { get; }

        public Category(string name, CategoryColor color)
        {
            Element = new XElement(MasterCategoryList.Namespace + "category",
                new XAttribute("name", name),
                new XAttribute("color", (int)color),
                new XAttribute("guid", Guid.NewGuid().ToString("B")));
        }

        internal Category(XElement element)
        {
            Element = element;
        }

        public string Name => (string)Element.Attribute("name");

        public CategoryColor Color
        {
            get { return (CategoryColor)((int?)Element.Attribute("color") ?? (int)CategoryColor.None); }
            set { Element.SetAttributeValue("color", (int)value); }
        }
    }
}
