/*
 * Disposable component lifecycle: initialize, start and stop, with its current state readable.
 */
using System;
using DataTypes;

namespace Interfaces
{
	public interface IElement : IDisposable 
	{
		COMPONENTSTATE ElementState {get;}
		void Initialize();
		void Start();
		void Stop();
	}
}
