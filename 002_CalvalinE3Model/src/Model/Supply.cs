/*
 * Power supply element that owns sockets and value fields and derives tolerance band defaults from
 * its output voltage. When a value field whose class name is VOUT is added, the supply subscribes
 * to its changes and queues a transaction finaliser at Priority.Field, both on addition and on
 * every later property change. That finaliser sets the defaults of the VOUT_MIN and VOUT_MAX
 * fields to 95 and 105 percent of VOUT. Description and ImageChecksum raise change notifications
 * with old and new values.
 */
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Event;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Model
{
    internal class Supply : ModelClassifier<ISupplyClass>, ISupply
    {
        private string _description;
        private string _imageChecksum;

        public IComposite<IValueField> ValueFields { get; private set; }
        public IComposite<ISocket> Sockets { get; private set; }
        public ConnectableType ConnectableType => ConnectableType.Supply;
        
        internal Supply(IModel root, ISupplyClass modelClass) : base(root, modelClass)
        {
            Sockets = new Composite<ISupply, ISocket>(this);
            ValueFields = new Composite<ISupply, IValueField>(this);

            ValueFields.MemberAdded += ValueFieldsOnMemberAdded;
        }
        
        private void ValueFieldsOnMemberAdded(IAssociation<IValueField> sender, MemberAddedEventArgs<IValueField> args)
        {
            // Only VOUT is watched, and it is cast to a double field, so a VOUT field of another
            // value type would make the cast throw.
            if ("VOUT".Equals(args.Member.ModelClassName))
            {
                var vf = (IValueField<double>) args.Member;
                args.Member.PropertyChanged += (s, e) =>
                {
                    // Any property change of VOUT, not only its value, queues a reevaluation.
                    Root.AddTransactionFinaliser(Priority.Field, () => ReevaluateMinMax(vf));
                };
                
                // Queued once on addition so the defaults match an initial VOUT that no change
                // event reports.
                Root.AddTransactionFinaliser(Priority.Field, () => ReevaluateMinMax(vf));
            }
        }
        
        private void ReevaluateMinMax(IValueField<double> vf)
        {
            // VOUT 5 gives a VOUT_MIN default of 4.75 and a VOUT_MAX default of 5.25.
            SetDefaultValue(vf, vf.ModelClassName + "_MIN", 0.95);
            SetDefaultValue(vf, vf.ModelClassName + "_MAX", 1.05);
        }

        private void SetDefaultValue(IValueField<double> vf, string name, double k)
        {
            foreach (var field in this.FindValueField<double>(name))
            {
                // Map keeps a missing VOUT value missing, so the default passed on is then empty
                // rather than zero.
                field.SetDefaultValue(vf.MValue.Map(vin => vin * k));
            }
        }

        public string Description
        {
            get => _description;
            set
            {
                var oldValue = _description;
                _description = value;
                OnPropertyChanged(nameof(Description), oldValue, _description, null);
            }
        }

        public string ImageChecksum
        {
            get => _imageChecksum;
            set
            {
                var oldValue = _imageChecksum;
                _imageChecksum = value;
                OnPropertyChanged(nameof(ImageChecksum), oldValue, _imageChecksum, null);
            }
        }
    }
}
