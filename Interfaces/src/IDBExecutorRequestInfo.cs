/*
 * Describes one database call: the stored procedure or query type, its parameter values, the
 * expected return type, caching and response flags, and the handler to notify.
 */
using DataTypes;

namespace Interfaces
{
	public interface IDBExecutorRequestInfo
	{
		int ID {get;set;}
		string StoredProcName {get;set;}
		IDBAccessorResponseHandler Sender {get;set;}
		object[] ParamValues {get;set;}
		bool IsResponseRequired {get;set;}
		RETURN_TYPE ReturnType  {get;set;}
		bool IsUseDirectStoredProc {get;set;}
		SQLQueryType QueryType {get;set;}
		bool IsReturnCachedResult {get;set;}
		Message Message {get;set;}
		/// <summary>
		/// IDBExecutorResponseInfo has a matching CustomData property of the same type.
		/// </summary>
		object CustomData {get;set;}
	}
}
