/*
 * Exposes one rail function to converter behaviour code: its class and product, its enclosing rail
 * and system function, and its parameters. Each of these is wrapped with the shared behaviour
 * constructor. Lock changes are gated by that constructor's AllowSet flag. Parameter lookups by
 * name feed the min, max and enum queries.
 */
using System.Linq;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Model
{
    public class ConverterRailFunctionData : IConverterRailFunctionData
    {
        private readonly IRailFunction _railFunction;
        private readonly IConverterBehaviorConstructor _behaviorConstructor;

        public ConverterRailFunctionData(IRailFunction railFunction, IConverterBehaviorConstructor behaviorConstructor)
        {
            _railFunction = railFunction;
            _behaviorConstructor = behaviorConstructor;
        }

        public Meta.Interfaces.IRailFunctionClass ModelClass => _railFunction.ModelClass;

        public Meta.Interfaces.IProduct Product => _railFunction.ModelClass.Product;

        /// <summary>
        /// Returns null when the rail function has no system function; otherwise every read builds
        /// a new wrapper.
        /// </summary>
        public IConverterSystemFunctionData SystemFunction {
            get {
                if(_railFunction.SystemFunction == null){
                    return null;
                }else{
                    return new ConverterSystemFunctionData(_railFunction.SystemFunction, _behaviorConstructor);
                }
            }
        }

        public bool SupportsParameter(string parameterName)
        {
            return _railFunction.SupportsParameter(parameterName);
        }

        /// <summary>
        /// Walks up to the nearest IRail ancestor and returns null when there is none.
        /// </summary>
        public IConverterRailData Rail {
            get {
                Maybe<IRail> maybeRail = _railFunction.GetAncestor<IRail>();
                if(maybeRail.HasValue){
                    return new ConverterRailData(maybeRail.Value, _behaviorConstructor);
                }else{
                    return null;
                }
            }
        }

        public Maybe<IConverterParameterData<T>> GetParameter<T>(string parameterName)
        {
            return _railFunction.GetParameter<T>(parameterName).Map((IParameter<T> p) => {
                return (IConverterParameterData<T>)new ConverterParameterData<T>(p, _behaviorConstructor);
            });
        }

        public void ParameterSetLock(bool isLocked, string parameterName)
        {
            // When the behaviour constructor forbids setting, lock changes are silently dropped.
            if(!_behaviorConstructor.AllowSet){
                return;
            }
            foreach(IParameter parameter in _railFunction.GetParameter(parameterName)){
                parameter.LocksFields = isLocked;
            }
        }

        public T GetMinValue<T>(string parameterName)
        {
            // Takes the first parameter found by that name, so an empty lookup makes First throw;
            // a parameter class with no minimum gives default(T), such as 0 for int.
            return _railFunction.GetParameter(parameterName).First().ModelClass.GetMinValue<T>().FromMaybe(default);
        }

        public T GetMaxValue<T>(string parameterName)
        {
            return _railFunction.GetParameter(parameterName).First().ModelClass.GetMaxValue<T>().FromMaybe(default);
        }

        public string GetEnumValue(string parameterName)
        {
            // Bind chains the name lookup into the enum value, so a missing parameter and a
            // parameter without an enum value take the same path to ToObject.
            return _railFunction.GetParameter(parameterName).Bind((IParameter p) => p.GetEnumValue()).ToObject();
        }

        public bool RailFunctionEquals(IConverterRailFunctionData railFunction)
        {
            // Compares the wrapped rail functions by reference, because wrappers are built anew on
            // each access; null or another implementation gives false.
            var rf = railFunction as ConverterRailFunctionData;
            return rf != null && _railFunction == rf._railFunction;
        }
    }
}
