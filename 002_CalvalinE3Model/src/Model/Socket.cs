 /*
  * Connection point of a model element whose Connection property raises a change notification
  * carrying the old and new connection on every assignment.
  */
 using Calvalin.E3.Model.Meta.Interfaces;
 using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;

 namespace Calvalin.E3.Model.Model
{
    internal class Socket : ModelClassifier<ISocketClass>, ISocket
    {
        private IConnection _connection;
        
        public Socket(IModel root, ISocketClass modelClass) : base(root, modelClass)
        {
        }

        public IConnection Connection
        {
            get => _connection;
            set
            {
                var oldValue = _connection;
                _connection = value;
                // Notifies even when the same connection is assigned again, since no equality
                // check is made.
                OnPropertyChanged(nameof(Connection), oldValue, _connection, null);
            }
        }
    }
}
