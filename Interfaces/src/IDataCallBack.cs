/*
 * Callback contract that receives a sender and an untyped data object.
 */
namespace Interfaces
{
	public interface IDataCallBack
	{
		void Process (object sender, object data);
	}
}
