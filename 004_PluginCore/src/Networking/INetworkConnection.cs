using System.IO;

namespace FOKFJKMPJOFKCAEAHEHAJMLOAMLFKGDLKAIC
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
