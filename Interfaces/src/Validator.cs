/*
 * Abstract base whose subclasses check a Message and return an operation result.
 */
using Common;
namespace Interfaces
{
	public abstract class Validator
	{
		public abstract IOperationResult Validate(Message message);
	}
}
