/*
 * Contract for components that act on a command delivered as a Message.
 */
namespace Interfaces
{
	public interface ICommandProcessor
	{
		void Serve(Message command);
	}
}
