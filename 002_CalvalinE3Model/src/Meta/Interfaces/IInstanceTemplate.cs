/*
 * Generic contract to create elements of T and to test whether an element, or an XML element,
 * matches or can be converted.
 */
using System.Xml.Linq;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Meta.Interfaces
{
    public interface IInstanceTemplate<T>
    {
        bool IsInstance(T element);

        T CreateInstance(IModel context);

        bool IsConvertible(T element);

        bool XmlElementIsInstance(XElement element);
    }
}
