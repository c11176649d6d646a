/*
 * Tests whether an element is classified by a given model class, by comparing that class with the
 * element's ModelClass through Equals.
 */
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Utils
{
    public static class ModelClassElementExtensions
    {
        public static bool IsInstance<TC, TE>(this TC cls, TE el)
            where TC : IModelClassElement
            where TE : IModelClassifier<TC>
        {
            return cls.Equals(el.ModelClass);
        }
    }
}
