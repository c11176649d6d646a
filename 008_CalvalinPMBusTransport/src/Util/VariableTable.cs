using Calvalin.PMBus.Transport.Interfaces.Command;
using Calvalin.Util;

namespace Calvalin.PMBus.Transport.Util
{
    /// <summary>
    /// Values of the variables a command tree reads into and uses. Set replaces the dictionary, so
    /// a clone keeps the values it had when it was taken.
    /// </summary>
    public class VariableTable : IVariableTable
    {
        private ImmutableDictionary<string, byte[]> _variables;

        public VariableTable() : this(new ImmutableDictionary<string, byte[]>())
        {
        }

        private VariableTable(ImmutableDictionary<string, byte[]> variables)
        {
            _variables = variables;
        }

        public byte[] Get(string name) => _variables[name];

        public bool Has(string name) => _variables.ContainsKey(name);

        public void Set(string name, byte[] data)
        {
            _variables = _variables.Insert(name, data);
        }

        public IVariableTable Clone() => new VariableTable(_variables);
    }
}
