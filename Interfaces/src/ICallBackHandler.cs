/*
 * Receives an operation result along with the request message and its response.
 */
using Common;

namespace Interfaces
{
	public interface ICallBackHandler
	{
		void HandleCallBack(IOperationResult result,Message requestMessage, Message response );
	}
}
