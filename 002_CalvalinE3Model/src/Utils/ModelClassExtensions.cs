using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model.Utils
{
  /// <summary>
  /// Provides additional methods for <see cref="IModelClass"/>.
  /// </summary>
  public static class ModelClassExtensions
  {
    /// <summary>
    ///   Gets the system function class of the specified <see cref="IModelClass"/> 
    ///   for a specific function type.
    /// </summary>
    /// <param name="model"><see cref="IModelClass"/>Model Class</param>
    /// <param name="type">The class function type.</param>
    /// <returns>
    ///   The best matching function class of the <see cref="IModelClass"/>,
    ///   for the specified function type,
    ///   or <see langword="null"/> if the function type is not allowed 
    ///   for the specified <see cref="IModelClass"/>.
    /// </returns>
    public static Maybe<ISystemFunctionClass> FindSystemFunctionClass(this IModelClass model, IFunctionType type)
    {
      // Only the first system function class whose function type equals the given type is
      // returned; later matches are ignored. An empty collection yields an empty Maybe.
      return model.SystemFunctionClasses.MaybeFirst(sfc => type.Equals(sfc.FunctionType));
    }
    
    /// <summary>
    ///   Gets the system function class of the specified <see cref="IModelClass"/> for a specific rail function class.
    /// </summary>
    /// <param name="model"><see cref="IModelClass"/>Model Class</param>
    /// <param name="rfc">The <see cref="IRailFunctionClass"/>.</param>
    /// <returns>
    ///   The best matching function class of the <see cref="IModelClass"/>, for the specified function type,
    ///   or <see langword="null"/> if the function type is not allowed for the specified <see cref="IModelClass"/>.
    /// </returns>
    public static Maybe<ISystemFunctionClass> FindSystemFunctionClass(this IModelClass model, IRailFunctionClass rfc)
    {
      // The rail function class is matched through its Type only, so two rail function classes of
      // the same type resolve to the same system function class.
      return model.SystemFunctionClasses.MaybeFirst(sfc => rfc.Type.Equals(sfc.FunctionType));
    }

    /// <summary>
    ///   Gets the system function class of the specified <see cref="IModelClass"/> 
    ///   for a specific function type name.
    /// </summary>
    /// <param name="model"><see cref="IModelClass"/>Model Class</param>
    /// <param name="name">The name of the function class.</param>
    /// <returns>
    ///   The best matching function class of the <see cref="IModelClass"/>,
    ///   for the specified function type,
    ///   or <see langword="null"/> if the function type is not allowed 
    ///   for the specified <see cref="IModelClass"/>.
    /// </returns>
    public static Maybe<ISystemFunctionClass> FindSystemFunctionClass(this IModelClass model, string name)
    {
      // Name matching uses string.Equals, so it is case-sensitive and ordinal. The first class
      // with that name wins.
      return model.SystemFunctionClasses.MaybeFirst(fc => fc.Name.Equals(name));
    }

    /// <summary>
    ///   Gets the connection class for the specified model class and connection name.
    /// </summary>
    /// <param name="model"><see cref="IModelClass"/>Model Class</param>
    /// <param name="name">The connection name.</param>
    /// <returns>The connection class.</returns>
    public static Maybe<IConnectionClass> FindConnectionClass(this IModelClass model, string name)
    {
      // The comparison is case-sensitive, and the first connection class with the given name is
      // returned. None yields an empty Maybe.
      return model.ConnectionClasses.MaybeFirst(cc => cc.Name.Equals(name));
    }

    /// <summary>
    ///   Gets the connection class for the specified model class and connection type.
    /// </summary>
    /// <param name="model"><see cref="IModelClass"/>Model Class</param>
    /// <param name="type">The <see cref="ConnectionType"/>.</param>
    /// <returns>The connection class.</returns>
    public static Maybe<IConnectionClass> FindConnectionClass(this IModelClass model, ConnectionType type)
    {
      // Only the first connection class of this type is returned, even if the model holds several.
      return model.ConnectionClasses.MaybeFirst(cc => type.Equals(cc.Type));
    }

    /// <summary>
    ///   Gets the connection class for the specified model class, connection name and
    ///   connection type.
    /// </summary>
    /// <param name="model"><see cref="IModelClass"/>Model Class</param>
    /// <param name="type">The <see cref="ConnectionType"/>.</param>
    /// <param name="name">The connection name.</param>
    /// <returns>The connection class.</returns>
    public static Maybe<IConnectionClass> FindConnectionClass(this IModelClass model, ConnectionType type, string name)
    {
      // Both the type and the name must match; name must not be null, since Equals is called on
      // it.
      return model.ConnectionClasses.MaybeFirst(cc => type.Equals(cc.Type) && name.Equals(cc.Name));
    }
  }
}
