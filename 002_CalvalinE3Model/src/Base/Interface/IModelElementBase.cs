using Calvalin.Util;

namespace Calvalin.E3.Model.Base.Interface
{
    public interface IModelElementBase
    {
        string Name { get; set; }
        Maybe<T> Get<TK, T>();
        void Set<TK, T>(T value);
        bool Has<TK>();
        void Remove<TK, T>();
        /// <summary>The attribute keyed by its own type (key and value are one type).</summary>
        Maybe<T> Get<T>();
        void Set<T>(T value);
        void Remove<T>();
    }
}
