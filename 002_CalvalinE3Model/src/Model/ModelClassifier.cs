using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Event;
using Calvalin.E3.Model.Model.Interfaces;
using System;

namespace Calvalin.E3.Model.Model
{
    /// <summary>
    /// Element whose meta class can be swapped at runtime, with listeners told of each real change.
    /// </summary>
    public abstract class ModelClassifier<T> : ModelElement, IModelClassifier<T>
            where T : class, IModelClassElement
    {
        /// <summary>
        /// Subscribe or unsubscribe event handler to update when a <b>IModelClassElement</b> will be loaded/changed
        /// </summary>
        public event ModelClassChangedEventHandler<IModelClassifier<T>, T> ModelClassChanged;

        /// <summary>
        /// Contruct a new ModelClassifier based on a IModel and a given Meta Class
        /// </summary>
        /// <param name="root"> The IModel class you want to use for this ModelClassifier</param>
        /// <param name="modelClass"> The Meta Class to use</param>
        /// <exception cref="System.ArgumentNullException">Thrown if <paramref name="modelClass"/> is null</exception>
        protected ModelClassifier(IModel root, T modelClass) : base(root)
        {
            // Enforced only here; SetModelClass accepts null.
            if (modelClass == null)
                throw new ArgumentNullException("modelClass");
            this.ModelClass = modelClass;
        }

        public T ModelClass { get; private set; }

        public void SetModelClass(T newClass)
        {
            var oldClass = ModelClass;
            ModelClass = newClass;

            // No event is raised on the first assignment from null or when the same instance is
            // set again; setting null after a class does raise one.
            if ((oldClass != null) && (ModelClass != oldClass))
                OnModelClassChanged(oldClass, ModelClass);
        }

        private void OnModelClassChanged(T oldValue, T newValue)
        {
            var e = new ModelClassChangedEventArgs<IModelClassifier<T>, T>(this, oldValue, newValue);
            ModelClassChanged?.Invoke(e);

            // Raised to ModelClassChanged subscribers first, then passed on as a general model
            // change.
            OnModelChanged(e);
        }

        public override string ToString()
        {
            return $"{GetType().Name}:{ModelClass.Name}:{Name}";
        }
    }
}
