using System;
using JetBrains.Annotations;

namespace Calvalin.Util.Interfaces
{
  /// <summary>
  /// Interface that must be implemented by all applications using the 
  /// DeploymentEngines library objects.
  /// Contains mostly constants
  /// </summary>  
  public interface IApplicationVersionInformation
  {
    [NotNull]
    string ApplicationName { get; }

    [NotNull]
    Uri ApplicationIcon { get; }

    [NotNull]
    string ProductCode { get; }

    [NotNull]
    string FileExtension { get; }

    [NotNull]
    string ApplicationUpdateUrl { get; }

    [NotNull]
    string FileDialogFilter { get; }

    [NotNull]
    string ProductName { get; }

    [NotNull]
    string ProductNumber { get; }

    [NotNull]
    EVersion Version { get; }

    [NotNull]
    string Copyright { get; }

    [NotNull]
    string AppDataDir { get; }

    [NotNull]
    string UserDataDir { get; }

    /// <summary>
    /// The oldest project file version that is accepted.
    /// </summary>
    int EarliestProjectFileVersion { get; }
  }
}
