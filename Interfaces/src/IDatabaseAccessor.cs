/*
 * Contract for database access: reading into a DataSet or a SqlDataReader, writing from
 * transporter objects synchronously or otherwise, executing requests, and controlling the
 * connection, lifecycle and cache.
 */
using DataTypes;
using Common;
using System.Data;
using System.Data.SqlClient;

namespace Interfaces
{
	public interface IDatabaseAccessor
	{
		DataSet SelectMethod(string procName, object[] ValueArray, bool CacheFlag);
		SqlDataReader SelectReader(string message, object[] ValueArray);
		void CloseConnection();
		void WriteToDataBase(IDBTransporter message);
		void WriteToDataBaseSync(IDBTransporter message);
		/// <summary>
		/// The ref parameter lets the implementation pass back an operation result alongside the
		/// DataSet.
		/// </summary>
		DataSet WriteToDataBaseSyncReturnDataSet(IDBTransporter message, ref IOperationResult oResult);
		void Execute(IDBExecutorRequestInfo requestInfo);
		/// <summary>
		/// Overload taking separately the values that IDBExecutorRequestInfo bundles.
		/// </summary>
		void Execute(int id, string storedProcName,object[] paramValues, IDBAccessorResponseHandler sender,bool isReponseRequired, RETURN_TYPE returnType);
		void Initialize();
		void Start();
		bool Connect();
		bool ClearCache();
	}

}
