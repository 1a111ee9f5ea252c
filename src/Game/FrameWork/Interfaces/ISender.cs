/*
 * Declares a single method that hands a notification to an observer.
 */
namespace Game.FrameWork.Interfaces
{
	public interface ISender
	{
		void NotifyObserver(INotification notification);
	}
}
