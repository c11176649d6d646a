using System;

namespace Calvalin.E3.Model.Model.Interfaces
{
    /// <summary>
    /// Maps an enum member to the column header text and column number it has in imported CSV files.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class ImportCsvMappingAttribute : Attribute
    {
        public ImportCsvMappingAttribute(string name, int column)
        {
            Name = name;
            Column = column;
        }

        public string Name { get; }

        public int Column { get; }
    }
}
