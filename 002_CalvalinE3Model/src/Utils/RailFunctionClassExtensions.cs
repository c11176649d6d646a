using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.Util;
using JetBrains.Annotations;

namespace Calvalin.E3.Model.Utils
{
  /// <summary>
  /// Provides additional methods for <see cref="IRailFunctionClass"/>.
  /// </summary>
  public static class RailFunctionClassExtensions
  {
    /// <summary>
    ///   Gets the <see cref="IParameterClass"/> of the <see cref="IRailFunctionClass"/>,
    ///   with the specified name.
    /// </summary>
    /// <param name="rfc">A <see cref="IRailFunctionClass"/>.</param>
    /// <param name="name">The name.</param>
    /// <returns>The <see cref="IParameterClass"/> with given name.</returns>
    [NotNull]
    public static Maybe<IParameterClass> FindParameterClass([NotNull] this IRailFunctionClass rfc, [NotNull] string name)
    {
      // Case-sensitive; if names repeat, only the first parameter class is found.
      return rfc.ParameterClasses.MaybeFirst(pc => name.Equals(pc.Name));
    }

    /// <summary>
    ///   Determines whether the specified <see cref="IRailFunctionClass"/> is analog.
    /// </summary>
    /// <param name="rfc">A <see cref="IRailFunctionClass"/>.</param>
    /// <returns>
    ///   <c>true</c> if the specified <see cref="IRailFunctionClass"/> instance is analog; otherwise, <c>false</c>.
    /// </returns>
    public static bool IsAnalog(this IRailFunctionClass rfc)
    {
      // Analog-ness comes from the product, so every rail function class of one product answers
      // alike.
      return ProductExtensions.IsAnalog(rfc.Product);
    }
  }
}
