using System;
using System.Net.Sockets;

namespace NorneDor.Net
{
	/// <summary>
	/// Helpers for connecting to Usenet News servers.
	/// </summary>
	public class UsenetConnector
	{
		public UsenetConnector(string hostname, int port, int timeout_milliseconds)
		{
			_hostname = hostname;
			_port = port;
			_timeoutMilliseconds = timeout_milliseconds;
		}
		/// <summary>
		/// Connect to Usenet Nexts servers
		/// </summary>
		/// <returns>An instance of a TcpClient class that has made the connection.</returns>
		public System.Net.Sockets.TcpClient Connect()
		{
			System.Net.Sockets.TcpClient client = new System.Net.Sockets.TcpClient();

			// Start the TCP connection to the Usenet Server
			IAsyncResult result = client.BeginConnect(_hostname as string, _port, null, null);

			// Wait for up to specified milliseconds then timeout
			if (result.AsyncWaitHandle.WaitOne(_timeoutMilliseconds) == false)
			{
				client.Close();
				throw new System.Net.Sockets.SocketException((int)System.Net.Sockets.SocketError.TimedOut); // timeout.
			}
			else
			{
				try
				{
					client.EndConnect(result);
				}
				catch (Exception)
				{
					client.Close();
					throw;
				}

				if (client.Connected == false)
				{
					client.Close();
					throw new System.Net.Sockets.SocketException((int)System.Net.Sockets.SocketError.ConnectionRefused); // Connection refused.
				}
			}

			return client;
		}
		protected object _hostname;
		protected int _port;
		protected int _timeoutMilliseconds;
		protected object _asyncResult;
		protected bool _connected;
		protected object _connectException;

		protected void BeginConnect()
		{
		}
	}
	/// <summary>
	/// A connection to a server over TCP.
	/// </summary>
	public abstract class TcpConnection
	{
		public abstract System.IO.Stream GetStream();

		public abstract void Close();

		public abstract void SetSendTimeout(int timeout);

		public abstract void SetReceiveTimeout(int timeout);
	}

	/// <summary>
	/// Sometimes we want a TCP connection that's a little more!
	/// </summary>
	public class ExtendedTcpConnection : TcpConnection
	{
		public ExtendedTcpConnection(System.Net.Sockets.TcpClient client, System.IO.Stream stream)
		{
			_client = client;
			BaseStream = stream;
		}
		public System.TimeSpan Timeout;
		public object BaseStream;
		public override System.IO.Stream GetStream()
		{
			return BaseStream as System.IO.Stream;
		}
		public override void Close()
		{
			(BaseStream as System.IO.Stream)?.Close();
			(_client as TcpClient)?.Close();
		}
		public override void SetSendTimeout(int timeout)
		{
			TcpClient client = _client as TcpClient;
			if (client != null)
			{
				client.SendTimeout = timeout;
			}
		}
		public override void SetReceiveTimeout(int timeout)
		{
			TcpClient client = _client as TcpClient;
			if (client != null)
			{
				client.ReceiveTimeout = timeout;
			}
		}
		private object _client;
	}
}
