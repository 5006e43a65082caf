/*
 * Abstract disposable message base whose default Dispose is empty, so subclasses override it.
 */
using System;
using Interfaces;
using DataTypes;
namespace Interfaces
{
	public abstract class Message:  IDisposable
	{
        public virtual void Dispose()
        {

        }
	}
}
