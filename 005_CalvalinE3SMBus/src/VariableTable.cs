/*
 * Maps variable names to byte arrays. Set reassigns the field to the dictionary that Insert
 * returns, and Clone starts a new table on the current dictionary, so each table's field moves on
 * separately after cloning.
 */
using Calvalin.Util;

namespace Calvalin.E3.SMBus
{
    public class VariableTable
    {
        private ImmutableDictionary<string, byte[]> _variables;

        private VariableTable(ImmutableDictionary<string, byte[]> variables)
        {
            _variables = variables;
        }

        public VariableTable()
        {
            _variables = new ImmutableDictionary<string, byte[]>();
        }

        public byte[] Get(string name)
        {
            // Callers check Has before calling this; Variable does so on every evaluation.
            return _variables[name];
        }

        public bool Has(string name)
        {
            return _variables.ContainsKey(name);
        }

        public void Set(string name, byte[] data)
        {
            _variables = _variables.Insert(name, data);
        }

        public VariableTable Clone()
        {
            return new VariableTable(_variables);
        }
    }
}
