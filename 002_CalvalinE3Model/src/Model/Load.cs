/*
 * Models a load whose inputs sit in input groups and can be regrouped by a chosen power
 * consolidation scheme. The constructor wires handlers to the load's model events and to the input
 * lists of its groups. Adding or removing an input then updates IsMultiInput, can clear the scheme
 * and refreshes input filter settings. Setting a scheme, or a model change to a scheme element,
 * runs ApplyPowerConsolidationScheme, which builds new groups by voltage. Dimensions come from the
 * load package when one is set and otherwise from the load's own fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Api;
using Calvalin.E3.Model.Model.Event;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Model {

    public class Load : ModelClassifier<ILoadClass>, ILoad
    {

        private readonly Composite<ILoad, IPowerConsolidationScheme> _powerConsolidationSchemes;

        /// <summary>
        /// True only while ApplyPowerConsolidationScheme is regrouping inputs. It blocks re-entry
        /// and tells GroupLoadInputsOnMemberAdded to keep the current scheme.
        /// </summary>
        private bool _updatingScheme;
        private IPowerConsolidationScheme _powerConsolidationScheme;
        private ILoadPackage _loadPackage;
        private double _height;
        private double _length;
        private double _width;
        private string _description;
        private string _imageChecksum;

        public IComposite<ILoadInputGroup> LoadInputGroups { get; }
        public int DeviceGroupId { get; set; }
        public Load(IModel root, ILoadClass modelClass) : base(root, modelClass)
        {
            LoadInputGroups = new Composite<ILoad, ILoadInputGroup>(this);
            _powerConsolidationSchemes = new Composite<ILoad, IPowerConsolidationScheme>(this);

            ModelChanged += LoadOnModelChanged;
            ModelClassChanged += LoadOnModelClassChanged;
            LoadInputGroups.MemberAdded += LoadInputGroupsOnMemberAdded;
            LoadInputGroups.MemberRemoved += LoadInputGroupsOnMemberRemoved;

            foreach (ILoadInputGroup loadInputGroup in LoadInputGroups)
            {
                loadInputGroup.LoadInputs.MemberAdded += GroupLoadInputsOnMemberAdded;
                loadInputGroup.LoadInputs.MemberRemoved += GroupLoadInputsOnMemberRemoved;
            }

            // A load with no template counts as generic; otherwise the template type must begin
            // with "generic" in any letter case.
            IsGenericLoad = modelClass.LoadTemplate?.Type.ToLower().StartsWith("generic") ?? true;
        }

        private void LoadOnModelClassChanged(
            ModelClassChangedEventArgs<IModelClassifier<ILoadClass>, ILoadClass> evt)
        {
            ((IModelRoot<IModelClass>) Root).AddTransactionFinaliser(Priority.ViewModel, () =>
            {
                // These run in a view-model priority finaliser, so the three dimension
                // notifications are raised when the transaction finishes rather than partway
                // through it.
                OnPropertyChanged(nameof(Height), Height);
                OnPropertyChanged(nameof(Width), Width);
                OnPropertyChanged(nameof(Length), Length);
            });
        }

        private void LoadOnModelChanged(IModelChangedEvent evt)
        {
            // Only changes to power consolidation scheme elements matter here.
            if (!(evt.Element is IPowerConsolidationScheme))
            {
                return;
            }

            // If the selected scheme is no longer in this load's collection, the selection is
            // dropped, and the setter's apply step returns at once for null. Otherwise the scheme
            // is reapplied by a field-priority finaliser when the transaction completes.
            if (!PowerConsolidationSchemes.Contains(PowerConsolidationScheme))
            {
                PowerConsolidationScheme = null;
                OnPropertyChanged(nameof(PowerConsolidationSchemes), PowerConsolidationSchemes);
                return;
            }

            ((IModelRoot<IModelClass>) Root).AddTransactionFinaliser(Priority.Field, ApplyPowerConsolidationScheme);
        }

        private void GroupLoadInputsOnMemberRemoved(IAssociation<ILoadInput> sender,
            MemberRemovedEventArgs<ILoadInput> args)
        {
            // Skipped while unserialising or during undo/redo, so those operations trigger neither
            // notifications nor new filter settings.
            if (Root.UnserialisationInProgress || Root.UndoRedoInProgress)
                return;

            OnPropertyChanged(nameof(IsMultiInput), IsMultiInput);
            // Filter settings are added only for a load with a positive DeviceGroupId, and only
            // when the changed list belongs to an input group.
            if (DeviceGroupId < 1 || !(sender.Owner is ILoadInputGroup group))
                return;

            ModelApi.AddInputFilterSettings(this, group);
        }
        private void GroupLoadInputsOnMemberAdded(IAssociation<ILoadInput> sender,
            MemberAddedEventArgs<ILoadInput> args)
        {
            if (Root.UnserialisationInProgress || Root.UndoRedoInProgress)
                return;

            OnPropertyChanged(nameof(IsMultiInput), IsMultiInput);
            // An input added outside scheme application makes the chosen scheme stale, so it is
            // cleared. Inputs moved by ApplyPowerConsolidationScheme arrive while _updatingScheme
            // is set, so the scheme is kept.
            if (!_updatingScheme)
            {
                PowerConsolidationScheme = null;
            }

            if (DeviceGroupId < 1 || !(sender.Owner is ILoadInputGroup group))
                return;

            ModelApi.AddInputFilterSettings(this, group);
        }

        private void LoadInputGroupsOnMemberAdded(IAssociation<ILoadInputGroup> loadInputGroups,
            MemberAddedEventArgs<ILoadInputGroup> args)
        {
            args.Member.LoadInputs.MemberAdded += GroupLoadInputsOnMemberAdded;
            args.Member.LoadInputs.MemberRemoved += GroupLoadInputsOnMemberRemoved;
        }

        private void LoadInputGroupsOnMemberRemoved(IAssociation<ILoadInputGroup> loadInputGroups,
            MemberRemovedEventArgs<ILoadInputGroup> args)
        {
            args.Member.LoadInputs.MemberAdded -= GroupLoadInputsOnMemberAdded;
            args.Member.LoadInputs.MemberRemoved -= GroupLoadInputsOnMemberRemoved;
        }

        public IEnumerable<ILoadInput> LoadInputs => LoadInputGroups.SelectMany(lig => lig.LoadInputs);

        public IComposite<IPowerConsolidationScheme> PowerConsolidationSchemes => _powerConsolidationSchemes;

        public bool IsMultiInput => LoadInputs.Count() > 1;

        public IPowerConsolidationScheme PowerConsolidationScheme
        {
            get => _powerConsolidationScheme;
            set
            {
                // Assigning the same instance again does nothing; otherwise the new scheme is
                // applied before listeners hear of the change.
                if (ReferenceEquals(_powerConsolidationScheme, value)) return;
                IPowerConsolidationScheme oldValue = _powerConsolidationScheme;
                _powerConsolidationScheme = value;
                ApplyPowerConsolidationScheme();
                OnPropertyChanged(nameof(PowerConsolidationScheme), oldValue, _powerConsolidationScheme);
            }
        }

        public bool IsGenericLoad { get; }

        public ILoadPackage LoadPackage
        {
            // The dimension getters read from the package when one is present, so all three are
            // re-notified with whatever value they now return.
            get => _loadPackage; set
            {
                _loadPackage = value;
                OnPropertyChanged(nameof(Height), Height);
                OnPropertyChanged(nameof(Length), Length);
                OnPropertyChanged(nameof(Width), Width);

            }
        }
        public double Height
        {
            get => LoadPackage?.Height ?? _height;
            set
            {
                // While a package supplies the dimensions, setting one is ignored without notice.
                if (LoadPackage != null)
                {
                    return;
                }
                var oldVal = _height;
                _height = value;
                OnPropertyChanged(nameof(Height), oldVal, _height);
            }
        }
        public double Length
        {
            get => LoadPackage?.Length ?? _length;
            set
            {
                if (LoadPackage != null)
                {
                    return;
                }
                var oldVal = _length;
                _length = value;
                OnPropertyChanged(nameof(Length), oldVal, _length);
            }
        }
        public double Width
        {
            get => LoadPackage?.Width ?? _width;
            set
            {
                if (LoadPackage != null)
                {
                    return;
                }
                var oldVal = _width;
                _width = value;
                OnPropertyChanged(nameof(Width), oldVal, _width);
            }
        }

        public string Description
        {
            get => _description;
            set
            {
                var oldVal = _description;
                _description = value;
                OnPropertyChanged(nameof(Description), oldVal, _description);
            }
        }

        public string ImageChecksum
        {
            get => _imageChecksum;
            set
            {
                var oldVal = _imageChecksum;
                _imageChecksum = value;
                OnPropertyChanged(nameof(ImageChecksum), oldVal, _imageChecksum);
            }
        }

        private void ApplyPowerConsolidationScheme()
        {
            // There is nothing to do without a scheme that has groups, while regrouping is already
            // running, or during undo/redo and unserialisation.
            if (_updatingScheme ||
                _powerConsolidationScheme == null ||
                EnumerableExtensions.IsEmpty(_powerConsolidationScheme.Groups) ||
                Root.UndoRedoInProgress ||
                Root.UnserialisationInProgress)
            {
                return;
            }

            _updatingScheme = true;

            // Maps target group numbers, counted from 1, to the names of the inputs that belong in
            // each new group.
            IDictionary<int, IList<string>> inputNamesByGroup = new Dictionary<int, IList<string>>();
            int tgtGrp = 1;
            // Scheme groups are taken in order of ID. Each one yields one or more target groups,
            // holding its matching inputs sorted by their VIN value, where a missing VIN counts as
            // 0.
            foreach (var group in _powerConsolidationScheme.Groups.OrderBy(gr => gr.ID))
            {
                List<ILoadInput> inputs = LoadInputs.Where(li => group.LoadInputs.Contains(li.ModelClass.Name)).
                                                     OrderBy(inp => inp.GetParameterValue<double>("VIN").FromMaybe(0)).ToList();
                // Scheme groups that match none of this load's inputs are skipped and use up no
                // target number.
                if (inputs.IsEmpty())
                {
                    continue;
                }

                double lastVoltage = 0;
                inputNamesByGroup[tgtGrp] = new List<string>();
                foreach (var input in inputs)
                {
                    var inVoltage = input.GetParameterValue<double>("VIN").FromMaybe(0);

                    // A new target group starts whenever the voltage differs from the previous
                    // input's, and the first input of a scheme group never splits. For example,
                    // inputs at 12, 5 and 12 sort to 5, 12, 12, giving target 1 = [5] and target 2
                    // = [12, 12].
                    if (!inputNamesByGroup[tgtGrp].IsEmpty() && !(inVoltage.Equals(lastVoltage)))
                    {
                        inputNamesByGroup[++tgtGrp] = new List<string>();
                    }

                    inputNamesByGroup[tgtGrp].Add(input.Name);
                    lastVoltage = inVoltage;
                }
                // The next scheme group starts in a fresh target group, so equal voltages from
                // different scheme groups are never merged.
                tgtGrp++;
            }

            foreach (var targetGrp in inputNamesByGroup.Keys)
            {
                // Each target gets a newly created input group, and its inputs are moved in by
                // name. The group takes the name of the first input moved into it if it has no
                // name yet.
                var newLoadInputGroup = ModelApi.CreateAndAddLoadInputGroup(Root, this);
                foreach (var liName in inputNamesByGroup[targetGrp])
                {
                    // MaybeFirst yields at most one match, so only the first input with that name
                    // is moved.
                    foreach (var li in LoadInputs.Where(li => liName.Equals(li.Name)).MaybeFirst())
                    {
                        ModelApi.MoveLoadInput(li, newLoadInputGroup);
                        if (newLoadInputGroup.Name == null)
                        {
                            newLoadInputGroup.Name = li.Name;
                        }
                    }
                }
            }

            _updatingScheme = false;
        }
    }
}
