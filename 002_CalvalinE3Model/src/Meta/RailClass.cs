/*
 * Describes a kind of rail for a product. Four composites, each created with this class passed in,
 * hold its rail function, pin strap, value field and socket classes. CreateInstance builds a Rail
 * from this class within a model context. SupportsFunction checks the rail function classes for a
 * given function type and version.
 */
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
namespace Calvalin.E3.Model.Meta
{
    public class RailClass : ModelClassElement, IRailClass
    {
        private readonly ClassComposite<IRailClass, IRailFunctionClass> _railFunctionClasses;
        private readonly ClassComposite<IRailClass, IPinStrapClass> _pinStrapClasses;
        private readonly ClassComposite<IRailClass, IValueFieldClass> _valueFieldClasses;
        private readonly ClassComposite<IRailClass, ISocketClass> _socketClasses;

        public IProduct Product { get; }

        public RailClass( IModelClass root, IProduct product )
            : base( root )
        {
            Product = product;
            _railFunctionClasses = new ClassComposite<IRailClass, IRailFunctionClass>(this);
            _pinStrapClasses = new ClassComposite<IRailClass, IPinStrapClass>(this);
            _valueFieldClasses = new ClassComposite<IRailClass, IValueFieldClass>(this);
            _socketClasses = new ClassComposite<IRailClass, ISocketClass>(this);
        }

        public IClassComposite<IRailFunctionClass> RailFunctionClasses => _railFunctionClasses;

        public IClassComposite<IPinStrapClass> PinStrapClasses => _pinStrapClasses;

        public IClassComposite<IValueFieldClass> ValueFieldClasses => _valueFieldClasses;

        public IClassComposite<ISocketClass> SocketClasses => _socketClasses;

        public bool SupportsFunction( IFunctionType type, int version )
        {
            // Both the type and the version must match on the same entry, and the type is compared
            // by reference. For example, a rail whose only entry is version 1 of a function
            // returns false when asked for version 2.
            return _railFunctionClasses.Any( rfc => ( rfc.Type == type ) && ( rfc.Version == version ) );
        }

        public IRail CreateInstance( IModel context )
        {
            return new Rail( this, context );
        }
    }
}
