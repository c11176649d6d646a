using System.Linq;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.Util;
using JetBrains.Annotations;

namespace Calvalin.E3.Model.Utils
{
  /// <summary>
  /// Provides additional methods for <see cref="IRailClass"/>.
  /// </summary>
  public static class RailClassExtensions
  {
    /// <summary>
    ///   Gets the <see cref="IRailFunctionClass"/> of the given <see cref="IRailClass"/> if the rail class has a function
    ///   class of the specified function type - otherwise <see langword="null"/>.
    /// </summary>
    /// <param name="rc">A <see cref="IRailClass"/>.</param>
    /// <param name="type">The type.</param>
    /// <returns>
    ///   the <see cref="IRailFunctionClass"/> or <see langword="null"/> if the rail class does not have
    ///   a <see cref="IRailFunctionClass"/> of the given type.
    /// </returns>
    [NotNull]
    public static Maybe<IRailFunctionClass> FindRailFunctionClass([NotNull] this IRailClass rc, IFunctionType type)
    {
      // Equals is called on type, so type must not be null. The first rail function class of the
      // type wins.
      return rc.RailFunctionClasses.MaybeFirst(rfc => type.Equals(rfc.Type));
    }

    /// <summary>
    ///   Gets the parameter class of the given name, of the rail function class of the given function type.
    /// </summary>
    /// <param name="rc">A <see cref="IRailClass"/>.</param>
    /// <param name="type">The type.</param>
    /// <param name="name">The name.</param>
    /// <returns>
    ///   The <see cref="IParameterClass"/>, or <see langword="null" /> if the function type or the parameter class could
    ///   not be found.
    /// </returns>
    [NotNull]
    public static Maybe<IParameterClass> FindParameterClass(
      [NotNull] this IRailClass rc,
      [NotNull] IFunctionType type,
      [NotNull] string name
    )
    {
      // Empty if either the function type or the parameter name is missing.
      return rc.FindRailFunctionClass(type).Bind(rfc => rfc.FindParameterClass(name));
    }

    /// <summary>
    ///   Gets the <see cref="IRailFunctionClass"/> of the given <see cref="IRailClass"/> if the rail class has a function
    ///   class of the specified function type - otherwise <see langword="null"/>.
    /// </summary>
    /// <param name="rc"><see cref="IRailClass"/> model class.</param>
    /// <param name="name">The name.</param>
    /// <returns>
    ///   the <see cref="IRailFunctionClass"/> or <see langword="null"/> if the rail class does not have
    ///   a <see cref="IRailFunctionClass"/> of the given type.
    /// </returns>
    [NotNull]
    public static Maybe<IRailFunctionClass> FindRailFunctionClass([NotNull] this IRailClass rc, string name)
    {
      // Case-sensitive name match; the first matching class is returned.
      return rc.RailFunctionClasses.MaybeFirst(rfc => name.Equals(rfc.Name));
    }

    /// <summary>
    ///   Gets the Vout<see cref="IPinStrapClass"/> of the <see cref="IRailClass"/>.
    /// </summary>
    /// <param name="rc"><see cref="IRailClass"/> model class.</param>
    /// <returns>The Vout<see cref="IPinStrapClass"/>.</returns>
    [NotNull]
    public static Maybe<IPinStrapClass> GetVsetPinStrapClass(this IRailClass rc)
    {
      // The Vset strap is found by the fixed name "OUTPUT_VOLTAGE"; renaming it in the model
      // breaks this lookup.
      return rc.PinStrapClasses.MaybeFirst(psc => "OUTPUT_VOLTAGE".Equals(psc.Name));
    }

    /// <summary>
    ///   Gets the maximum number of parallel devices of a rail.
    /// </summary>
    /// <param name="rc"><see cref="IRailClass"/> model class.</param>
    /// <returns>The maximum number of parallels devices.</returns>
    public static int GetMaxNumberOfParallelDevices(this IRailClass rc)
    {
      // Without a current-sharing function the rail cannot run devices in parallel, so the count
      // is 1.
      var rfc = rc.RailFunctionClasses.FirstOrDefault(rfc0 => rfc0.Type == FunctionTypes.CurrentSharingFunction);
      if (rfc == null)
      {
        return 1;
      }

      // The parameter name must match exactly, with case.
      var maxNumberOfParallelDevices = rfc.FindParameterClass("MAX_NUMBER_OF_PARALLEL_DEVICES");
      // If the parameter class or its default is missing, 7 is used as the fallback.
      return maxNumberOfParallelDevices.Bind(pc => pc.GetDefaultValue<int>()).FromMaybe(7);
    }

    /// <summary>
    ///   Gets the Current Share Error of a rail.
    /// </summary>
    /// <param name="rc"><see cref="IRailClass"/> model class.</param>
    /// <returns>The Current Share Error of a rail.</returns>
    public static Maybe<double> GetCurrentShareError(this IRailClass rc)
    {
      // Empty unless the rail has a current-sharing function. No fallback value, unlike
      // GetMaxNumberOfParallelDevices.
      var rfc = rc.FindRailFunctionClass(FunctionTypes.CurrentSharingFunction);
      var pc = rfc.Bind(rfc0 => rfc0.FindParameterClass("IOUT_SHARE_ERROR"));
      // An empty result also comes back when the parameter class lacks a double default.
      return pc.Bind(pc0 => pc0.GetDefaultValue<double>());
    }
  }
}
