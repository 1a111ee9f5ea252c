/*
 * Reads length-prefixed packets from a TCP connection and hands each complete body to a game event
 * handler. Connect opens a PokeSocket asynchronously, and onConnected starts the first receive
 * into buffer A. OnUpdate is polled each frame and splits the received bytes into 8-byte headers
 * and bodies. Across calls it keeps a partial header at the front of the buffer and a partial body
 * in a memory stream, then issues the next receive. gameEventHanlder must be set before Connect,
 * because several paths call it without a null check.
 */
using System;
using System.Net.Sockets;
using System.IO;
namespace PokeSockets
{
	public class GameServerBase
	{
		public const uint MAX_MESSAGE_SIZE = 5000;
		
		private MemoryStream mRecivedMs = new MemoryStream();

		public PokeSocket mSocket;

		private int wptr = 0;


		private bool mIsBuffA = true;

		public GameServerEventHandler gameEventHanlder = null; 

		

		private byte[] mTempRecvBuffA;
		private byte[] mTempRecvBuffB;
	
     
		public delegate void uDebugEventHanlder(string msg);

        public uDebugEventHanlder mDebugCall = null;
		
		private bool mIsGameServer;


		/// <summary>
		/// 网关是否连接上
		/// </summary>
		public bool isGameServerConnect = false;



		/// <summary>
		/// 是否连接过
		/// </summary>
        public bool hasEverConnected = false;


       
        public  SocketAsyncEventArgs ce;


		

		public GameServerBase()
		{
			mTempRecvBuffA = new byte[MAX_MESSAGE_SIZE*2];
		}


		public bool Connect(string host , int port , bool isGameServer)
		{
			mIsGameServer = isGameServer;
			if(mDebugCall != null)
				mDebugCall("start connecting " + host + ":" + port );
			hasEverConnected = false;
			wptr = 0;
            
			try
			{
				mSocket = new PokeSocket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				mSocket.connectedEvent.Completed += new EventHandler<SocketAsyncEventArgs>(onConnected);
            
				
				// When the connect finished synchronously, Completed will not fire, so the
				// callback is run directly.
				if (!mSocket.Connect(host, port))
					onConnected(mSocket, mSocket.connectedEvent);

				gameEventHanlder(GameServerEvent.AddModal , null);
				
				return true;
			}
			catch(Exception e)
			{
				gameEventHanlder(GameServerEvent.ConnectedFail , null);
				throw e;
			}
		}

        private void onConnected(object sender, SocketAsyncEventArgs e)
        {
            // The flag is set even on failure: it tells Socket.Update that a result is ready in
            // ce, where SocketError is checked.
            ce = e;
            isGameServerConnect = true;
            if (e.SocketError != SocketError.Success)
                return;

            hasEverConnected = true;
          
            mSocket.Receive(mTempRecvBuffA, 0, mTempRecvBuffA.Length);

        }



		/// <summary>
		///  关闭连接 - 断开socket连接 
		/// </summary>
 		public void CloseConnect()
		{
			if(mDebugCall != null)
				mDebugCall("close socket ");
			theHead = 0;
			if(mSocket != null)
			{
				// A new delegate for the same method and target removes the one added in Connect.
				mSocket.connectedEvent.Completed -= new EventHandler<SocketAsyncEventArgs>(onConnected);
				mSocket.Close();
				mSocket = null;
			}
            gameEventHanlder = null;
            mTempRecvBuffA = new byte[MAX_MESSAGE_SIZE * 2];
		}

		

        private void sendJsonData(string data)
        {
            byte[] body;
            body = System.Text.Encoding.UTF8.GetBytes(data);

             int packLen = body.Length;
             byte[] packet = new byte[packLen +4];
             // The header is the body length with the highest byte first; the loop reverses
             // BitConverter's bytes, which assumes a little-endian machine. A length of 300 gives
             // 00 00 01 2C.
             byte[] lengthBytes = BitConverter.GetBytes(packLen);
             for (int i = 0; i < packet.Length; i++)
             {
                 if (i < 4)
                     packet[i] = lengthBytes[3 - i];
                 else
                     packet[i] = body[i - 4];
             }
           
            try
            {
                mSocket.Send(packet , packet.Length);
            }
            catch (Exception e)
            {
                gameEventHanlder(GameServerEvent.NoConnection, null);
                throw e;
            }


        }






		public void Send(byte[] buff)
		{  
            mSocket.Send(buff , buff.Length);
		}
		public int packHeadLen = 8;


		private int pos;
		private int theHead;




        public void OnUpdate()
		{
			if(mSocket == null)
				return;
			if(mSocket.Connected == true)
			{
				// Available counts the bytes of the last completed receive plus any saved header
				// bytes. Receive resets it to 0, so the loop continues only once that receive has
				// completed.
				while(mSocket.Available > 0)//当已接收的大于0
				{
					int bytesRead = mSocket.Available;
					int bpos = 0;
					int lastSaveLen = 0;
					while(bytesRead > 0)
					{
						if(theHead<=0)
						{
							// With fewer than 8 bytes, they are moved to the start of the buffer,
							// and lastSaveLen makes the next receive append after them.
							if(bytesRead < packHeadLen)
							{
								lastSaveLen = bytesRead;
								for(int k = 0 ; k < bytesRead; k ++)
								{
									mTempRecvBuffA[k] = mTempRecvBuffA[k + bpos];
								}
								break;
							}
							// The first 4 header bytes are skipped and the next 4 give the body
							// length, e.g. 00 00 00 10 gives 16.
							bpos += 4;
							bytesRead -= 4;

							theHead = ReadInt32(mTempRecvBuffA , bpos);
							bytesRead -= 4;
							bpos += 4;

							if(theHead < 0)
							{
								if(mDebugCall != null)
									mDebugCall("invalid packet length " + theHead);
								// The handler is saved first because CloseConnect clears
								// gameEventHanlder.
								GameServerEventHandler handler = gameEventHanlder;
								CloseConnect();
								if(handler != null)
									handler(GameServerEvent.NoConnection , null);
								return;
							}
              
				
						}
	
						if(bytesRead >= theHead)
						{
							// The stream may already hold the start of this body from earlier
							// reads. The rest is appended, the whole body is copied out, and the
							// stream is emptied for the next packet.
							mRecivedMs.Write(mTempRecvBuffA, bpos , theHead);
							mRecivedMs.Position = 0;
							
							byte[] msBuffer = new byte[mRecivedMs.Length];
							mRecivedMs.Read(msBuffer, 0, msBuffer.Length);

							mRecivedMs.Position = 0;
							mRecivedMs.SetLength(0);
							mRecivedMs.Flush();
                          
							bpos += theHead;
							bytesRead -= theHead;

							try
							{
								if(gameEventHanlder != null)
									gameEventHanlder(GameServerEvent.ReceiveMsg , msBuffer);
							}
							catch(Exception e)
							{
								CloseConnect();
								throw e;
							}
                          
                            theHead = 0;
            
						}
						else
						{
							// The body is incomplete: the remaining bytes are stored and theHead
							// keeps the count still owed, e.g. 16 owed minus 10 read leaves 6.
							int subLen = bytesRead;
							mRecivedMs.Write(mTempRecvBuffA,bpos , subLen);

							bytesRead -= subLen;
							bpos += subLen;
							theHead -= subLen;

                          
							break;					
						}
					}
					// The ReceiveMsg handler may have closed the connection; in that case no
					// further receive is issued.
					if(mSocket == null)
					{
                        if (gameEventHanlder != null)
                            gameEventHanlder(GameServerEvent.NoConnection , null);
						return;
					}
                   
					mSocket.Receive(mTempRecvBuffA , lastSaveLen ,mTempRecvBuffA.Length - lastSaveLen);
                   
				}

			}
			else
			{
				// PokeSocket closes itself on a failed or empty receive, and a connection that
				// once succeeded is then reported as lost.
				if(hasEverConnected == true)
				{
					mSocket.Close();
					mSocket = null;
                    gameEventHanlder(GameServerEvent.NoConnection, null);
				}
			}
                       
		}

      
          

        private byte[] recvBuffer
		{
			get{
				if(mIsBuffA)
					return mTempRecvBuffA;
				else
					return mTempRecvBuffB;

			}
		}



		private void StepUpBtyes(int startId ,int len)
		{
			wptr = len;
			if(len == 0)
				return;

			if(mIsBuffA)
			System.Array.Copy(mTempRecvBuffA,startId,mTempRecvBuffB , 0 , len);
			else
			System.Array.Copy(mTempRecvBuffB,startId,mTempRecvBuffA , 0 , len);

			mIsBuffA = !mIsBuffA;
		}

		/// <summary>
		/// Reads 4 bytes as a big-endian int: 00 00 01 2C gives 300. A first byte of 0x80 or more
		/// gives a negative value, which OnUpdate rejects.
		/// </summary>
		public static int ReadInt32(byte[] buff , int offset)
		{
			int ret = 0;
			for (int i = 0; i < 4; i++)
			{
				ret |= buff[i + offset] << (8 * (4 - i - 1));
			}
			return ret;
		}
	}
}
