/*
 * Unity component that owns one GameServerBase connection and drives it from the main thread.
 * Connect requires a game event handler and no existing connection, and Close tears the connection
 * down so Connect can run again. Update turns the connect result, recorded by the async callback,
 * into a ConnectedFail event or into RemoveModal followed by GSConnected. It then pumps OnUpdate
 * each frame to deliver received packets.
 */
using System;
using System.Net.Sockets;
using UnityEngine;





/*
 * 底层建立socket连接，为后续的高层通信打下基础。
 * description:1.建立socket底层连接；
 *             2.接收端按<包头，包体>循环读取完整的字节流，包头指明包体的长度；
 */
namespace PokeSockets
{
	public class Socket : MonoBehaviour
	{
		/// <summary>
		/// 底层匿通信对象
		/// </summary>
		public GameServerBase mGameserver = null;
	

	    private GameServerEventHandler mGameEventHanlder;


	    public GameServerEventHandler gameEventHanlder
	    {
	        get { return mGameEventHanlder; }
            set { mGameEventHanlder = value; }

	    }



        /// <summary>
        /// 显示调试信息
        /// </summary>
        /// <param name="msg"></param>
		private void debugCall(string msg)
		{
            UnityEngine.Debug.Log(msg);
		}
		public Socket()
		{
			// The constructor calls the virtual RegisterDecoder, so a subclass override runs
			// before the subclass's own constructor body.
			init ();
		}

		private void init()
		{
			RegisterDecoder();
		}


        /// <summary>
        /// 注册解码函数
        /// </summary>
		public virtual void RegisterDecoder()
		{
		    
		}

		
		

		#region Fnuctions

        /// <summary>
        /// 关闭连接
        /// </summary>
		public void Close()
		{
			if(mGameserver == null)
				return;
			mGameserver.CloseConnect();
			// Detaching the debug callback and dropping the instance lets the next Connect pass
			// its null check.
			mGameserver.mDebugCall = null;
			mGameserver = null;
		}

		
		public bool isConnected
		{
			get{
				if(mGameserver == null)
					return false;
				if(mGameserver.mSocket == null)
					return false;
				return mGameserver.mSocket.Connected;
			}
		}



		/// <summary>
		/// 连接服务器
		/// </summary>
		/// <param name="host">the server's ip</param>
		/// <param name="port">the server's port</param>
		/// <param name="isGameServer">是否是网关</param>
		public bool Connect(string host,int port , bool isGameServer)
		{
			if(mGameserver != null)
			{
				throw new System.Exception("Instance of GameServerBase muse be null before connect");
			}
            if (gameEventHanlder == null)
            {
                UnityEngine.Debug.LogError("You must set a game event handler function");
                return false;
            }
            
            mGameserver = new GameServerBase();
			mGameserver.mDebugCall = new GameServerBase.uDebugEventHanlder(debugCall);
		
			// The handler is copied at connect time, so setting gameEventHanlder later does not
			// reach the running connection.
			mGameserver.gameEventHanlder = mGameEventHanlder;
			return mGameserver.Connect(host,port , isGameServer);
		}
		
	
		/// <summary>
		/// 发送字节流
		/// </summary>
		/// <param name="buff"></param>
		protected void Send(byte[] buff)
		{
			mGameserver.Send(buff);
		}

		#endregion


        /// <summary>
        /// 每帧检查连接结果并处理收到的数据
        /// </summary>
		private void Update()
		{
			if(mGameserver == null)
				return;
			// The connect callback sets this flag and may run off the main thread; clearing it
			// here reports the result only once.
			if(mGameserver.isGameServerConnect)
			{
				UnityEngine.Debug.Log(mGameserver.ce.SocketError);
				mGameserver.isGameServerConnect = false;
				if(mGameserver.ce.SocketError != SocketError.Success)
				{
					gameEventHanlder(GameServerEvent.ConnectedFail, null);
					return;
				}
				gameEventHanlder(GameServerEvent.RemoveModal, null);
				gameEventHanlder(GameServerEvent.GSConnected, null);
			}
			mGameserver.OnUpdate();
		}
		
	}
}
