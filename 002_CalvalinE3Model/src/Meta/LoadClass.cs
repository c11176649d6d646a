using System.Text.RegularExpressions;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Meta
{
    /// <summary>
    ///     Implements a <see cref="ILoadClass" />
    /// </summary>
    public class LoadClass : ModelClassElement, ILoadClass
    {
        /// <summary>
        /// Kept as raw text and compiled on each IsMatch call, so an invalid pattern surfaces only
        /// when a name is tested, not at construction.
        /// </summary>
        private readonly string _matchText;

        /// <summary>
        ///     Initializes a new instance of the <see cref="LoadClass" /> class.
        /// </summary>
        /// <param name="root">
        ///     The <see cref="IModelClass" /> which is the root of the
        ///     <see cref="IModelClassElement" /> forest that the <see cref="IModelClassElement" /> will be added to.
        /// </param>
        /// <param name="loadTemplate">
        ///     The <see cref="ILoadTemplate" />
        /// </param>
        /// <param name="match">
        ///     A string describing the regex that identifies the <see cref="ILoad" />.
        /// </param>
        public LoadClass(IModelClass root, ILoadTemplate loadTemplate, string match)
            : base(root)
        {
            LoadTemplate = loadTemplate;
            _matchText = match;
            // Each composite is created with this class as its owner, so child classes added later
            // hang under this load in the class forest.
            LoadInputGroupClasses = new ClassComposite<ILoadClass, ILoadInputGroupClass>(this);
            PowerConsolidationSchemeClasses = new ClassComposite<ILoadClass, IPowerConsolidationSchemeClass>(this);
            InputFilterSettingClasses = new ClassComposite<ILoadClass, IInputFilterSettingClass>(this);
            LoadPackageClasses = new ClassComposite<ILoadClass, ILoadPackageClass>(this);
            LoadFilterDeviceFamilyClasses = new ClassComposite<ILoadClass, ILoadFilterDeviceFamilyClass>(this);
            // Both sequence maps start empty rather than null; callers can add domains without a
            // null check, though the setters allow replacing them.
            DomainPowerUpSequence = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>();
            DomainPowerDownSequence = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>();
        }

        /// <inheritdoc />
        public ILoadTemplate LoadTemplate { get; }

        /// <inheritdoc />
        public IClassComposite<ILoadInputGroupClass> LoadInputGroupClasses { get; }

        /// <inheritdoc />
        public IClassComposite<IPowerConsolidationSchemeClass> PowerConsolidationSchemeClasses { get; }

        /// <inheritdoc />
        public IClassComposite<IInputFilterSettingClass> InputFilterSettingClasses { get; }

        /// <inheritdoc />
        public IClassComposite<ILoadPackageClass> LoadPackageClasses { get; }

        /// <inheritdoc />
        public IClassComposite<ILoadFilterDeviceFamilyClass> LoadFilterDeviceFamilyClasses { get; }
        /// <inheritdoc />
        public System.Collections.Generic.IDictionary<string, System.Collections.Generic.List<string>> DomainPowerUpSequence { get; set; }

        /// <inheritdoc />
        public System.Collections.Generic.IDictionary<string, System.Collections.Generic.List<string>> DomainPowerDownSequence { get; set; }

        /// <inheritdoc />
        public ILoad CreateInstance(IModel context)
        {
            // Every call returns a new Load bound to the given model; nothing is cached here.
            return new Load(context, this);
        }

        /// <inheritdoc />
        public bool IsMatch(string name)
        {
            // A null, empty or whitespace pattern never matches, and the regex is not checked
            // first. A null name with a non-blank pattern reaches Regex.Match, which throws
            // ArgumentNullException. Matching is unanchored: the pattern "VDD" matches "VDD_CORE".
            return !string.IsNullOrWhiteSpace(_matchText) && new Regex(_matchText).Match(name).Success;
        }
    }
}
