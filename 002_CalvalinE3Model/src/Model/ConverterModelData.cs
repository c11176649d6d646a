/*
 * Wraps the model root, handing its system functions out as converter wrappers that share the same
 * behavior constructor, and lets the unlock-preservation flag be written only when AllowSet is
 * true; otherwise the write is silently skipped.
 */
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Model
{
    public class ConverterModelData : IConverterModelData
    {
        private readonly IModel _model;
        private readonly IConverterBehaviorConstructor _behaviorConstructor;

        public ConverterModelData(IModel model, IConverterBehaviorConstructor behaviorConstructor)
        {
            _model = model;
            _behaviorConstructor = behaviorConstructor;
        }

        public IEnumerable<IConverterSystemFunctionData> SystemFunctions
        {
            get
            {
                // Lazy: every enumeration creates new system-function wrappers.
                return _model.SystemFunctions.Select(s => new ConverterSystemFunctionData(s, _behaviorConstructor));
            }
        }

        public IModelClass ModelClass { get { return _model.ModelClass; } }

        public bool PreserveBitFieldValuesAtUnlock
        {
            get
            {
                return _model.PreserveBitFieldValuesAtUnlock;
            }
            set
            {
                if(_behaviorConstructor.AllowSet)
                {
                    _model.PreserveBitFieldValuesAtUnlock = value;
                }
            }
        }
        /// <summary>
        /// Read-only here; the wrapper offers no way to change the upgrade state.
        /// </summary>
        public bool ModelUpgradeInProgress { get { return _model.ModelUpgradeInProgress; } }
    }
}
