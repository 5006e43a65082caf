/*
 * Exposes, through a read-only property, the callback that receives a subscription's data.
 */
namespace Interfaces
{
    public interface IDataSubscription
    {
        IDataCallBack Subscribe {
            get;
        }
    }
}
