/*
 * Contract for stored objects that expose a key object.
 */
using Interfaces;

namespace Interfaces
{
	public interface IStoreObject
	{
		object KeyObject {get;}
	}
}
