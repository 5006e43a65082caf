/*
 * Takes a request message, a callback handler and a code string to process.
 */
using Common; 

namespace Interfaces
{	
	public interface IQuerySolver
	{
		void ProcessRequest( Message message, ICallBackHandler handler,string STPGATECode);
	}
}
