/*
 * Receives log output as a name paired with a message string.
 */
namespace Calvalin.Cmm.Interface.Interfaces
{
	public interface ILogConsumer
	{
		void Publish(string name, string message);
	}
}
