using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model.Base.Serialisation
{
    /// <summary>
    /// Helper methods for the implementation of the serialisation of a model.
    /// Together with ModelElementUnserialiser, these methods provide the basis
    /// for the serialisation of a model.
    /// 
    /// The methods are intended to be used by classes that implement each particular
    /// class of model element -- rather than the classes that mimic the model's
    /// composition of elements.
    /// 
    /// </summary>
    public abstract class ModelElementSerialiser
    {
        #region Fields

        /// <summary>
        /// The stack of XML elements that represent the currently active model elements.
        /// </summary>
        private readonly Stack<XElement> _elementStack = new Stack<XElement>();

        #endregion

        #region Methods

        /// <summary>
        /// Serialise an element in a composite hierarchy.
        /// The serialisation consists of:
        /// 
        /// * creating the appropriate container element in the XML tree;
        /// * creating element for each element in the collection; and
        /// * invoking the serialiseElement method for each element.
        /// </summary>
        /// <param name="containerName">The name of the container element in the XML tree (under which the elements will be added as sub-elements)</param>
        /// <param name="elementName">The name of the elements in the XML tree</param>
        /// <param name="composite">The collection of elements to add to the XML tree</param>
        /// <param name="serialiseElement">Method to call to serialise each element of the collection</param>
        protected void Serialise<T>(string containerName, string elementName, IComposite<T> composite, Action<T> serialiseElement) where T : IModelHasClass<IModelClassElement>
        {
            // Each container goes under whatever element is on top of the stack, so the XML
            // nesting follows the order of Start and End calls.
            var containerElement = new XElement(containerName);
            if (_elementStack.Any())
                _elementStack.Peek().Add(containerElement);
            // Pushed so that StartElement nests each item under this container; it is popped again
            // at the end of the method.
            _elementStack.Push(containerElement);

            foreach (var element in composite)
            {
                this.StartElement(elementName, element);
                serialiseElement(element);
                // Each StartElement must be matched by an EndElement, or later elements end up
                // nested under the wrong parent.
                EndElement();
            }

            _elementStack.Pop();
        }

        /// <summary>
        /// Serialise references in an association.
        /// </summary>
        protected void SerialiseRefs<T>(string name, string refName, IAssociation<T> association)
            where T : IModelElement
        {
            var container = new XElement(name);
            if (_elementStack.Any())
                _elementStack.Peek().Add(container);
            _elementStack.Push(container);

            foreach (var e in association)
            {
                var assocElement = new XElement(refName);
                // Only the UID is written; the unserialiser resolves it back to the element, so
                // the target must carry the same uid attribute.
                assocElement.SetAttributeValue("ref", e.UID);
                container.Add(assocElement);
            }

            _elementStack.Pop();
        }

        /// <summary>
        /// Serialise a reference to another model element.
        /// </summary>
        protected void SerialiseRef(string name, IModelElement modelElement)
        {
            var container = new XElement(name);
            if (_elementStack.Any())
                _elementStack.Peek().Add(container);
            _elementStack.Push(container);
            // The ref attribute is set directly on the container, so a reference is a single empty
            // element that carries only the UID.
            container.SetAttributeValue("ref", modelElement.UID);
            _elementStack.Pop();
        }

        protected void StartElement(string name)
        {
            var element = new XElement(name);
            if (_elementStack.Any())
                _elementStack.Peek().Add(element);
            _elementStack.Push(element);
        }

        protected void StartElement(string name, IModelHasClass<IModelClassElement> modelElement)
        {
            var element = new XElement(name);
            if (_elementStack.Any())
                _elementStack.Peek().Add(element);
            _elementStack.Push(element);

            // Writes uid, name and class before the caller's own values, since loading matches the
            // class and registers the uid from these.
            SerialiseBase(modelElement);
        }

        protected XElement EndElement()
        {
            return _elementStack.Pop();
        }
        
        private void SerialiseBase(IModelHasClass<IModelClassElement> modelElement)
        {
            SetAttributeValue("uid", modelElement.UID);
            SetElementValue("name", modelElement.Name);
            SetAttributeValue("class", modelElement.ModelClass.Name);
        }

        protected void SetText(string value)
        {
            // A null or empty string writes nothing, so on load it reads back as absent rather
            // than as an empty string.
            if (!String.IsNullOrEmpty(value))
                _elementStack.Peek().SetValue(value);
        }

        protected void SetText(double value)
        {
            // Numbers are written even when zero, unlike the string setters.
            _elementStack.Peek().SetValue(value);
        }

        protected void SetAttributeValue(XName name, string value)
        {
            if (!String.IsNullOrEmpty(value))
                _elementStack.Peek().SetAttributeValue(name, value);
        }

        protected void SetElementValue(XName name, Maybe<byte[]> value)
        {
            this.SetElementValue(name, value.Map(Conv.ToHexString));
        }

        protected void SetElementValue(XName name, Maybe<string> value)
        {
            // Maybe is iterated: an empty Maybe writes nothing and a present value writes once.
            foreach (var str in value)
                _elementStack.Peek().SetElementValue(name, str);
        }

        protected void SetElementValue(XName name, string value)
        {
            if (!String.IsNullOrEmpty(value))
                _elementStack.Peek().SetElementValue(name, value);
        }

        protected void SetElementValue(XName containerName, XName name, IEnumerable<string> values)
        {
            // The container element is added even when it has no items, so an empty list still
            // appears as an empty element.
            var containerElement = new XElement(containerName);
            foreach (var value in values)
            {
                if (!String.IsNullOrEmpty(value))
                    containerElement.Add(new XElement(name, value));
            }
            _elementStack.Peek().Add(containerElement);
        }

        protected void SetElementValue(XName name, bool value)
        {
            _elementStack.Peek().SetElementValue(name, value);
        }

        protected void SetElementValue(XName name, int value)
        {
            _elementStack.Peek().SetElementValue(name, value);
        }

        protected void SetElementValue(XName name, double value)
        {
            _elementStack.Peek().SetElementValue(name, value);
        }

        protected void SetElementValue(XName name, XElement value)
        {
            // Adds a new child wrapping the value, so calling this twice with the same name gives
            // two elements rather than replacing one.
            _elementStack.Peek().Add(new XElement(name, value));
        }

        #endregion
    }
}
