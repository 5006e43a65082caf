/*
 * Builds database request info from a Message; the second overload also names the handler to
 * notify.
 */
namespace Interfaces
{
	public interface IDBMessageMapper
	{
		IDBExecutorRequestInfo GetDBExecutorRequest(Message message);
		IDBExecutorRequestInfo GetDBExecutorRequest(Message message, IDBAccessorResponseHandler notifyResponseTo);
	}
}
