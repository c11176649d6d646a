/*
 * Reports, per field name, whether a field is input, output, both or neither.
 */
namespace Calvalin.E3.Model.Converters.Interface
{
    public interface IParameterFieldDirection
    {
        Direction GetFieldDirection(string name);
    }
}
