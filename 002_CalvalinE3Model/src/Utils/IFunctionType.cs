/*
 * Names and describes a function kind, compared by equality, and says whether it locks fields.
 */
using System;
using JetBrains.Annotations;

namespace Calvalin.E3.Model.Utils {
    public interface IFunctionType : IEquatable<IFunctionType> {
        string Name { get; }
        string FriendlyName { get; }

        bool LocksFields { get; }

        [NotNull]
        string Description { get; }
    }
}
