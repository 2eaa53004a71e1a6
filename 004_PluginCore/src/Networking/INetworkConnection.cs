/*
 * Network connection contract exposing a stream and connected state, with Close and settable send
 * and receive timeouts.
 */
using System.IO;

namespace Networking
{
	public interface INetworkConnection
	{
		Stream Stream
		{
			get;
		}

		bool IsConnected
		{
			get;
		}
		
		void Close();
		void SetSendTimeout(int timeout);
		void SetReceiveTimeout(int timeout);
	}
}
