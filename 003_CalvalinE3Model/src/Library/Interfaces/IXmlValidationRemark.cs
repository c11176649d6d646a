using System.Xml.Schema;

namespace Calvalin.E3.Model.Library.Interfaces
{
    /// <summary>
    /// One schema validation error or warning.
    /// </summary>
    public interface IXmlValidationRemark
    {
        string Message { get; }
        XmlSeverityType SeverityType { get; }
    }
}
