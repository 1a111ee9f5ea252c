using UnityEngine;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;
namespace Game.FrameWork.Core
{
	/// <summary>
	///作为对象的中介，保证类之间没有任何关系
	/// </summary>
	
	public class Facade : IFacade,INoticeDispatcher,ISender
	{
		/// <summary> 消息响应器表</summary> 
		private Dictionary<INoticeResponder, bool> mResponderMap;

		/// <summary> 通知表</summary>
		private Dictionary<string, IList<INoticeResponder>> mNotifyMap;
		
			/// <summary> 模型表</summary>
		private Dictionary<string, Model> mModelMap;
		

		public Facade()
		{
			mResponderMap = new Dictionary<INoticeResponder, bool>();
			mNotifyMap = new Dictionary<string, IList<INoticeResponder>>();
			mModelMap = new Dictionary<string, Model>();
		}
		#region ISender member functions

		/// <summary>
		/// Responders run in registration order. A type with no entry does nothing. The copy means
		/// responders added or removed by a handler only take effect from the next send.
		/// </summary>
		public void NotifyObserver(INotification notification)
		{
			if (mNotifyMap.ContainsKey(notification.Type))
			{
				IList<INoticeResponder> list = mNotifyMap[notification.Type];

				//Freeze the observers being notified
				IList<INoticeResponder> listCopy = new List<INoticeResponder>(list);

				//Notify observers of the incoming notification
				for (int i = 0; i < listCopy.Count; i++)
				{
					listCopy[i].NotifyHandler(notification);
				}
			}
		}

		#endregion

		#region INoticeDispatcher member function

		/// <summary>Register an INoticeResponder with the view
		/// <para>All INoticeResponders must implement
		/// NotificationList as well as NotifyHandler</para>
		/// 
		/// </summary>
		/// <param name="responder"></param>
		public void RegisterResponder(INoticeResponder responder)
		{
			/* check to see if any map entries are needed for this object */
			if (!mResponderMap.ContainsKey(responder))
			{
				mResponderMap[responder] = true;
			}
			else
			{
				// A responder may be registered only once. A second call throws before any
				// notification list is read.
				throw new System.Exception("消息响应者已经被注册");
			}
			IList<string> listeningNotifications = responder.NotificationList();
			if (listeningNotifications == null)
			{
				throw new System.Exception(responder.GetType().ToString() +
					":没有初始化侦听列表");
			}
			for (int i = 0; i < listeningNotifications.Count; i++)
			{
				// If the list names a type twice, RegisterObserver throws on the repeat. The types
				// before it stay registered.
				RegisterObserver(listeningNotifications[i], responder);
			}

		}


		/// <summary> Remove a notification response from the view
		/// 
		/// <para> This method scans all known NotificationResponder
		/// interests looking for notification response methods attached
		/// to the speciified instance.  When found, this instance if
		/// dettached fromm the corresponding notification pipe,and once all
		/// instances refrences to the named notifications are removed,
		/// the notification pipe itself is removed</para>
		/// </summary>
		/// <param name="responder"></param>
		public void RemoveResponder(INoticeResponder responder)
		{
			// This relies on NotificationList returning the same types it gave at registration. A
			// type no longer listed keeps this responder. Removing a responder that was never
			// registered only runs the lookups.
			mResponderMap.Remove(responder);
			IList<string> listNotifications = responder.NotificationList();
			for (int i = 0; i < listNotifications.Count; i++)
			{
				RemoveObserver(listNotifications[i], responder);
			}
			/* remove the mapping from the responder map */
			mResponderMap.Remove(responder);
		}

		public void SendNotification(string type)
		{
			NotifyObserver(new Notification(type));
		}

		public void SendNotification(string type, object body)
		{
			NotifyObserver(new Notification(type, body));
		}


		#endregion

		/// <summary> internal function for upon registering a responder</summary>
		/// <param name="notificationType">通知类型</param>
		/// <param name="responder">响应者</param>
		private void RegisterObserver(string notificationType, INoticeResponder responder)
		{
			if (!mNotifyMap.ContainsKey(notificationType))
			{
				mNotifyMap[notificationType] = new List<INoticeResponder>();
			}
			if (mNotifyMap[notificationType].Contains(responder))
			{
				throw new System.Exception("通知侦听者:" + responder + " 在通知（" + notificationType + "）上被重复注册");
			}
			mNotifyMap[notificationType].Add(responder);
		}

		/// <summary> Remove a responder from the specified notify pipe</summary>
		/// <param name="notificationType"> the name of the notification</param>
		/// <param name="responder">The responder to remove</param>
		private void RemoveObserver(string notificationType, INoticeResponder responder)
		{
			if (mNotifyMap.ContainsKey(notificationType))
			{
				IList<INoticeResponder> list = mNotifyMap[notificationType];
				// Nothing is removed if the responder is absent. The list is still dropped if it
				// is empty.
				if (list.Contains(responder))
				{
					list.Remove(responder);
				}
				// An emptied type is removed, so NotifyObserver skips it. RegisterObserver creates
				// it again when needed.
				if (list.Count == 0)
				{
					mNotifyMap.Remove(notificationType);
				}
			}
		}

		#region manage model
		/// <summary>
		/// 注册模型
		/// </summary>
		/// <param name="modelName">模型名字</param>
		/// <param name="model">模型</param>
		public void RegisterModel(string modelName, Model model)
		{
			// Model names are unique. Registering a name again throws instead of replacing the
			// model.
			if (!mModelMap.ContainsKey(modelName))
			{
				mModelMap.Add(modelName,model);
			}
			else
			{
				throw new System.Exception("model:" + modelName + " has been registed!!");
			}
		}

		/// <summary>
		/// 根据名字查找模型
		/// </summary>
		/// <param name="modelName"></param>
		/// <returns></returns>
		public  Model RetrieveModel(string modelName)
		{
			if (mModelMap.ContainsKey(modelName))
			{
				return mModelMap[modelName];
			}
			
			// An unknown name throws instead of returning null, so callers need no null check but
			// must register first.
			throw new System.Exception("你查找的model：" + modelName + "不存在");
		}
		#endregion
	}
}     // end namespace 
