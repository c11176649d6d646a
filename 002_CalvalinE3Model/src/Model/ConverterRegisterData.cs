/*
 * Wraps a register, exposing its bit fields as converter wrappers that share the behavior
 * constructor, and exposing its raw byte value, which can be written only when AllowSet is true.
 */
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Model
{
    public class ConverterRegisterData : IConverterRegisterData
    {
        private readonly IRegister _register;
        private readonly IConverterBehaviorConstructor _behaviorConstructor;

        public ConverterRegisterData(IRegister register, IConverterBehaviorConstructor behaviorConstructor)
        {
            _register = register;
            _behaviorConstructor = behaviorConstructor;
        }

        public IEnumerable<IConverterBitFieldData> BitFields
        {
            // Lazily projected, so each enumeration yields new wrappers.
            get { return _register.BitFields.Select(b => new ConverterBitFieldData(b, _behaviorConstructor)); }
        }
        public IRegisterClass ModelClass { get { return _register.ModelClass; } }
        public IRegisterAddress Address { get { return _register.Address; } }
        public byte[] Value
        {
            get { return _register.Value; }
            set
            {
                // When AllowSet is false the assignment is dropped without any error, so callers
                // cannot tell it was refused.
                if (_behaviorConstructor.AllowSet)
                {
                    _register.Value = value;
                }
            }
        }
    }
}
