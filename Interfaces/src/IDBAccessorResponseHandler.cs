/*
 * Receives the response record produced for a database executor request.
 */
using Common;
using DataTypes;

namespace Interfaces
{
	public interface IDBAccessorResponseHandler
	{
		void ProcessDBExecutorResponse (IDBExecutorResponseInfo responseInfo);
	}
}
