using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Api;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model.Base.Serialisation
{
    /// <summary>
    /// Helper methods for the XML unserialisation of a model.
    /// Together with ModelElementSerialiser, these methods provide the basis
    /// for the serialisation of a model.
    /// 
    /// The methods are intended to be used by classes that implement each particular
    /// class of model element -- rather than the classes that mimic the model's
    /// composition of elements.
    /// 
    /// * The methods encapsulate the logic for understanding how the implementation 
    ///   classes expect the serialised data to be represented. Changes to these details 
    ///   can (to some extent) be implemented in these methods alone.
    /// * The methods provide a uniform approach to un-serialisation, rather than having
    ///   to implement the code in each instance class.
    /// 
    /// </summary>
    public abstract class ModelElementUnserialiser
    {
        #region Fields

        /// <summary>
        /// Table of model elements in the model. Used for resolving references via XML UIDs.
        /// </summary>
        private readonly Dictionary<string, IModelElement> _elementDictionary =
            new Dictionary<string, IModelElement>();

        /// <summary>
        /// Currently un-serialising XML element.
        /// </summary>
        private XElement _element;

        /// <summary>
        /// List of actions that must be run once the entire model has been
        /// un-serialised.
        /// </summary>
        private readonly List<Action> _deferredLinks = new List<Action>();

        #endregion

        #region Methods

        /// <summary>
        /// Unserialise an XML structure into an existing model.
        /// </summary>
        public void Unserialise(IModel model, XElement element)
        {
            // Uids from an earlier load must not resolve references in this one.
            this._elementDictionary.Clear();
            this._deferredLinks.Clear();
            this._element = element;
            this.Unserialise(model);

            // Runs only after the whole tree has been read, so forward references to elements that
            // appear later in the file can be linked.
            foreach (var la in this._deferredLinks)
                la();

            // Pin straps, registers and memory blocks are created last, after every reference has
            // been linked.
            foreach (var railGrp in model.RailGroups)
            {
                foreach (var dev in railGrp.Devices)
                {
                    ModelApi.InstantiateAllPinStraps(dev);
                    ModelApi.InstantiateAllRegisters(dev);
                    ModelApi.InstantiateAllMemoryBlocks(dev);
                }
            }
        }
        
        /// <summary>
        /// Unserialise the XML structure into the model. 
        /// </summary>
        protected abstract void Unserialise(IModel model);

        private void UnserialiseBase(IModelElement modelElement)
        {
            // A repeated uid overwrites the earlier entry, so references then resolve to the
            // element read last.
            foreach (var uid in this.AttributeString("uid"))
                this._elementDictionary[uid] = modelElement;
            foreach (var name in this.ElementString("name"))
                modelElement.Name = name;
        }

        /// <summary>
        /// Unserialise a composition hierarchy.
        /// </summary>
        /// <param name="containerName">The name of the XML container element to iterate over</param>
        /// <param name="elementName">The name of the XML element in the container</param>
        /// <param name="clsComposite">The associated meta class composite</param>
        /// <param name="composite">The composite to add all similar elements to the model</param>
        /// <param name="unserialiseElement">Optional method to call to unserialise the individual XML element</param>
        protected void Unserialise<TC, TE>(string containerName, string elementName, IClassComposite<TC> clsComposite, IComposite<TE> composite, Action<TE> unserialiseElement = null)
            where TC : IModelClassElement<TE>
            where TE : IModelHasClass<TC>
        {
            UnserialiseBase<TC, TE>(c => c.GetInstanceTemplates(), containerName, elementName, clsComposite, composite, unserialiseElement);
        }

        /// <summary>
        /// Unserialise a composition hierarchy with a context.
        /// </summary>
        /// <param name="containerName">The name of the XML container element to iterate over</param>
        /// <param name="elementName">The name of the XML element in the container</param>
        /// <param name="clsComposite">The associated meta class composite</param>
        /// <param name="composite">The composite to add all similar elements to the model</param>
        /// <param name="unserialiseElement">Optional method to call to unserialise the individual XML element</param>
        protected void Unserialise<TCtx, TC, TE>(string containerName, string elementName, IClassComposite<TC> clsComposite, IComposite<TE> composite, Action<TE> unserialiseElement)
            where TC : IModelClassElement<TCtx, TE>
            where TE : IModelHasClass<TC>
        {
            UnserialiseBase<TC, TE>(c => c.GetAllInstanceTemplates(), containerName, elementName, clsComposite, composite, unserialiseElement);
        }

        private void UnserialiseBase<TC, TE>(Func<TC, IEnumerable<IInstanceTemplate<TE>>> getInstanceTemplates, string containerName, string elementName, IClassComposite<TC> clsComposite, IComposite<TE> composite, Action<TE> unserialiseElement)
            where TC : IModelClassElement
            where TE : IModelHasClass<TC>
        {
            // _element is the shared cursor for all helpers; it is saved here and restored at the
            // end so nested calls leave it where the caller expects.
            var saveElem = this._element;
            var container = this._element.Element(containerName);
            if (container != null)
            {
                foreach (var elem in container.Elements(elementName))
                {
                    this._element = elem;
                    // The first template that recognises the XML element creates the instance;
                    // elements no template recognises are skipped without error.
                    foreach (var element in clsComposite.SelectMany(getInstanceTemplates).MaybeFirst(tmpl => tmpl.XmlElementIsInstance(elem)).Map(tmpl0 => tmpl0.CreateInstance(composite.Root)))
                    {
                        // The uid is registered before the per-element callback, so references
                        // inside the element to the element itself resolve at once.
                        this.UnserialiseBase(element);
                        if (unserialiseElement != null)
                        {
                            unserialiseElement(element);
                        }

                        // The element is added to the model only after it has been fully read.
                        composite.Add(element);
                    }
                }
            }
            this._element = saveElem;
        }

        /// <summary>
        /// Unserialise a simple composition hierarchy.
        /// </summary>
        /// <param name="containerName">The name of the XML container element to iterate over</param>
        /// <param name="elementName">The name of the XML element in the container</param>
        /// <param name="makeElement">Method to create the model element</param>
        /// <param name="unserialiseElement">Optional method to call to unserialise the individual XML element</param>
        protected void Unserialise<TE>(string containerName, string elementName, Func<XElement, TE> makeElement, Action<TE> addToModel, Action<TE> unserialiseElement)
            where TE : class, IModelElement
        {
            var saveElem = this._element;
            var container = this._element.Element(containerName);
            if (container != null)
            {
                foreach (var elem in container.Elements(elementName))
                {
                    this._element = elem;
                    var modelElement = makeElement(elem);
                    // A null from makeElement skips that XML element entirely.
                    if (modelElement != null)
                    {
                        this.UnserialiseBase(modelElement);
                        if (unserialiseElement != null)
                        {
                            unserialiseElement(modelElement);
                        }

                        addToModel(modelElement);
                    }
                }
            }
            this._element = saveElem;
        }

        protected void UnserialiseRef<TE>(string elementName, Action<TE> link)
        {
            var refElement = this._element.Element(elementName);
            if (refElement == null)
                return;
            // A missing ref attribute makes the Maybe empty, so nothing is linked.
            foreach (var uid in refElement.Attribute("ref").ToMaybe().Map(el => el.Value))
            {
                // Known targets link at once; unknown ones are retried after loading, and a uid
                // that is still unknown then is dropped without error.
                if (this._elementDictionary.ContainsKey(uid))
                    link((TE) this._elementDictionary[uid]);
                else
                    this._deferredLinks.Add(() =>
                    {
                        if (this._elementDictionary.ContainsKey(uid))
                            link((TE) this._elementDictionary[uid]);
                    });
            }
        }

        protected void UnserialiseRefs<TE>(string containerName, string elementName, IAssociation<TE> association)
            where TE : IModelElement
        {
            this.UnserialiseRefs<TE>(containerName, elementName, association.Add);
        }

        protected void UnserialiseRefs<TE>(string containerName, string elementName, Action<TE> link) where TE : IModelElement
        {
            var container = this._element.Element(containerName);
            if (container == null)
                return;
            foreach (var refElement in container.Elements(elementName))
            {
                foreach (var uid in refElement.Attribute("ref").ToMaybe().Map(el => el.Value))
                {
                    if (this._elementDictionary.ContainsKey(uid))
                        link((TE) this._elementDictionary[uid]);
                    else
                        this._deferredLinks.Add(() =>
                        {
                            if (this._elementDictionary.ContainsKey(uid))
                                link((TE) this._elementDictionary[uid]);
                        });
                }
            }
        }

        protected Maybe<string> AttributeString(string attributeName)
        {
            // An empty attribute is treated the same as a missing one.
            return this._element.Attribute(attributeName).ToMaybe().Map(a => a.Value).Filter(s => !String.IsNullOrEmpty(s));
        }

        protected Maybe<XElement> Element(string elementName)
        {
            return this._element.Element(elementName).ToMaybe();
        }

        protected Maybe<string> ElementString(string elementName)
        {
            return this.Element(elementName).Map(e => e.Value).Filter(s => !String.IsNullOrEmpty(s));
        }

        protected Maybe<byte[]> ElementBytes(string elementName)
        {
            return this.ElementString(elementName).Map(Conv.ParseHexBytes);
        }

        protected Maybe<int> ElementInt(string elementName)
        {
            // Convert.ToInt32 throws FormatException on text that is not a number.
            return this.ElementString(elementName).Map(Convert.ToInt32);
        }

        protected Maybe<bool> ElementBool(string elementName)
        {
            // Convert.ToBoolean accepts only "True" or "False" in any case; other text throws.
            return this.ElementString(elementName).Map(Convert.ToBoolean);
        }
        #endregion
    }
}
