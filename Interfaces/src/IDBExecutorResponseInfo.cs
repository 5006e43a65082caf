/*
 * Outcome of a database request: an untyped query result and an operation result, plus ID and
 * return type fields.
 */
using Common;
using DataTypes;

namespace Interfaces
{
	public interface IDBExecutorResponseInfo
	{
		int ID {get;set;}
		RETURN_TYPE ReturnType  {get;set;}
		object QueryResult {get;set;}
		IOperationResult OperationResult {get;set;}
		object CustomData {get;set;}
	}
}
