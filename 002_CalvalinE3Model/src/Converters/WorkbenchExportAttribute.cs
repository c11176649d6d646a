using System;

namespace Calvalin.E3.Model.Converters
{
    /// <summary>
    /// Declares that a class is exported as an implementation of the given contract under a name
    /// and version. A class may be exported under several contracts.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class WorkbenchExportAttribute : Attribute
    {
        public WorkbenchExportAttribute(Type contract, string name, string version)
        {
            Contract = contract;
            Name = name;
            Version = version;
        }

        public Type Contract { get; }

        public string Name { get; }

        public string Version { get; }
    }
}
