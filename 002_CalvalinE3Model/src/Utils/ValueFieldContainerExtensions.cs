using System.Linq;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model.Utils
{
    /// <summary>
    /// Finds the value fields of a rail, supply or sequencing control, by class or by class name
    /// (case-sensitive), and reads or writes their values.
    /// </summary>
    public static class ValueFieldContainerExtensions
    {
        public static Maybe<IValueField> FindValueField(this IValueFieldContainer c, IValueFieldClass vfc)
        {
            return c.ValueFields.MaybeFirst(vf => ReferenceEquals(vf.ModelClass, vfc));
        }

        public static Maybe<IValueField> FindValueField(this IValueFieldContainer c, string name)
        {
            return c.ValueFields.MaybeFirst(vf => name.Equals(vf.ModelClass.Name));
        }

        /// <summary>
        /// Empty when there is no field of that name or it holds another type than T.
        /// </summary>
        public static Maybe<IValueField<T>> FindValueField<T>(this IValueFieldContainer c, string name)
        {
            return c.FindValueField(name).OfType<IValueField<T>>();
        }

        public static T GetFirstOrDefaultValue<T>(this IValueFieldContainer c, string name)
        {
            return c.FindValueField<T>(name).Bind(vf => vf.MValue).FromMaybe(default(T));
        }

        public static void SetFieldValue<T>(this IValueFieldContainer c, string name, T value)
        {
            foreach (var vf in c.FindValueField<T>(name))
                vf.Value = value;
        }
    }

    /// <summary>
    /// Finds the members of an association by their model class.
    /// </summary>
    public static class AssociationExtensions
    {
        /// <summary>
        /// The one member of the class; empty when there is none or more than one.
        /// </summary>
        public static Maybe<T> FindSingle<T, TC>(this IAssociation<T> association, TC modelClass)
            where T : IModelHasClass<TC> where TC : IModelClassElement
        {
            return association.FindAll(modelClass).MaybeSingle();
        }

        public static System.Collections.Generic.IEnumerable<T> FindAll<T, TC>(this IAssociation<T> association, TC modelClass)
            where T : IModelHasClass<TC> where TC : IModelClassElement
        {
            return association.Where(m => ReferenceEquals(m.ModelClass, modelClass));
        }
    }

    public static class SocketExtensions
    {
        public static bool IsSource(this ISocket socket) => socket.ModelClass.Type.IsSource();

        public static bool IsSink(this ISocket socket) => socket.ModelClass.Type.IsSink();
    }

    public static class FieldExtensions
    {
        /// <summary>
        /// True when the field changed in the running transaction (IModelRoot.HasChanged).
        /// </summary>
        public static bool HasChanged(this IField field) => field.Root.HasChanged(field);
    }
}
