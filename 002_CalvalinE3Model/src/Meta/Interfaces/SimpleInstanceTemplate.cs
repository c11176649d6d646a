/*
 * A template for model elements of one model class, with new elements built by a supplied factory.
 * IsInstance compares the class object with Equals. IsConvertible and XmlElementIsInstance compare
 * only the class name, so an element whose class differs but has the same name is convertible
 * without being an instance.
 */
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using System;
using System.Xml.Linq;
namespace Calvalin.E3.Model.Meta.Interfaces
{
    internal class SimpleInstanceTemplate<TC,TE> : IInstanceTemplate<TE> where
        TC : IModelClassElement where
        TE : IModelClassifier<TC>
    {
        private readonly TC _class;
        private readonly Func<IModel, TE> _createElement;

        public SimpleInstanceTemplate(TC cls, Func<IModel, TE> createElement)
        {
            this._class = cls;
            this._createElement = createElement;
        }

        public bool IsInstance(TE element)
        {
            return this._class.Equals(element.ModelClass);
        }

        public TE CreateInstance(IModel context)
        {
            return _createElement(context);
        }

        public bool IsConvertible(TE element)
        {
            return this._class.Name.Equals(element.ModelClass.Name);
        }

        public bool XmlElementIsInstance(XElement element)
        {
            // A missing class attribute casts to null, and null does not match any non-null class
            // name.
            return ((string)element.Attribute("class")) == this._class.Name;
        }
    }
}
