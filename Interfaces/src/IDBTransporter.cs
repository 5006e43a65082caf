/*
 * Read-only bundle of a message, custom data and a response handler, which IDatabaseAccessor's
 * write methods accept.
 */
namespace Interfaces
{
	public interface IDBTransporter
	{
		Message Message {get;}
		object CustomData {get;}

		IDBAccessorResponseHandler ResponseHandler  {get;}
	}
}
