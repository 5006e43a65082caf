/*
 * Factory contract that produces a Message for a given message type.
 */
using DataTypes;
using Interfaces;

namespace Interfaces
{
	public interface IFactory
	{
		Message GetMessage(MessageType messageType);
	}
}
