/*
 * Declares adding and removing notice responders, and sending a notice by type with an optional
 * body.
 */
namespace Game.FrameWork.Interfaces
{
	public interface INoticeDispatcher
	{
		void RegisterResponder(INoticeResponder responder);
		void RemoveResponder(INoticeResponder responder);
		void SendNotification(string type);
		void SendNotification(string type, object body);
	}
}
