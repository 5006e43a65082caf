/*
 * Callback signature that pairs an operation result with a request message and its response.
 */
using DataTypes;

namespace Interfaces
{
	public delegate void CallBackEventHandler(Common.IOperationResult result, Message requestMessage, Message response);
	
}
