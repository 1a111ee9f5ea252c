/*
 * Socket subclass that wraps asynchronous connect, receive and send calls behind simple methods.
 * Connect must run before Receive, since it creates the receive event args. A completed receive
 * stores its byte count, which Available exposes for GameServerBase.OnUpdate to poll.
 */
using System.Net;
using System.Net.Sockets;
using System;
using System.Threading;


namespace PokeSockets
{
public class PokeSocket : System.Net.Sockets.Socket
{

	/// <summary>
	/// 结束事件
	/// </summary>
	private ManualResetEvent mClientDone;

	public SocketAsyncEventArgs connectedEvent = new SocketAsyncEventArgs();

	private SocketAsyncEventArgs mReceivedEvent;
	private SocketAsyncEventArgs mSendedEvent;

	private int mBytsReceived;
	private int mTempLen;
	
	private int mSendDone = 0;
	public PokeSocket(AddressFamily addressFamily, SocketType socketType, ProtocolType protocolType)
		: base(addressFamily, socketType, protocolType)
	{
		

		mClientDone = new ManualResetEvent(false);
		
	}
   
	// Returns false when the connect finished at once: connectedEvent.Completed is then not raised.
	public bool Connect(string host , int port)
	{

		
		mReceivedEvent = new SocketAsyncEventArgs();

		mSendedEvent = new SocketAsyncEventArgs();
		mReceivedEvent.Completed += new EventHandler<SocketAsyncEventArgs>(onReceived);
		connectedEvent.UserToken = this;
        IPEndPoint remoteEP = new IPEndPoint(IPAddress.Parse(host) , port);

		connectedEvent.RemoteEndPoint = remoteEP;
		return ConnectAsync(connectedEvent);
	}



	private void onReceived(object sender, SocketAsyncEventArgs e)
	{
		// A failed receive or 0 bytes (the peer closed): closing lets OnUpdate raise NoConnection.
		if (e.SocketError != SocketError.Success || e.BytesTransferred == 0)
		{
			Close();
			return;
		}
		// The count includes the offset the receive started at, so leftover header bytes kept at
		// the front of the buffer are counted: an offset of 3 and 100 new bytes give 103.
		mBytsReceived = e.BytesTransferred + mTempLen;

	}




	public void Receive(byte[] buffer, int offset, int length)
	{
		// Zeroing first means Available reads 0 while this receive is pending.
		mBytsReceived = 0;
		mTempLen = offset;
		mReceivedEvent.SetBuffer(buffer,offset,length);
		mReceivedEvent.UserToken = this;
         
		if (!ReceiveAsync(mReceivedEvent))
			onReceived(this, mReceivedEvent);

	}



	
    public void Send(byte[] buffer, int length)
    {
        // Each send uses fresh event args with their own Completed subscription, so overlapping
        // sends do not share a buffer.
        mSendedEvent = new SocketAsyncEventArgs();
        mSendedEvent.SetBuffer(buffer,0,length);
        mSendedEvent.UserToken = this;
        mSendedEvent.Completed += new EventHandler<SocketAsyncEventArgs>(onSended);

        this.SendAsync(mSendedEvent);
    }

    private void onSended(object sender, SocketAsyncEventArgs e)
    {
        mSendDone = 1;


    }




	/// <summary>
	/// Hides Socket.Available: it reports bytes from the last completed receive, not bytes queued
	/// by the operating system.
	/// </summary>
	public int Available
	{
		get {

		return mBytsReceived;
		}
	}

 
}
}
