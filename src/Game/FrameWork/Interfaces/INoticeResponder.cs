/*
 * A responder lists the notice types it handles and receives those notices in NotifyHandler.
 */
using System.Collections.Generic;
namespace Game.FrameWork.Interfaces
{
	public interface INoticeResponder
	{
		IList<string> NotificationList();
		void NotifyHandler(INotification note);
	}
}
