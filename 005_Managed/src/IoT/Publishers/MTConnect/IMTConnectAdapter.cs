using Managed.IoT.Publishers;

namespace Managed.IoT.Publishers.MTConnect
{
	/// <summary>
	/// This is the interface for adapter publishing event data to the MTConnect adapter
	/// </summary>
	public interface IMTConnectAdapter : ISubscriber
	{
		/// <summary>
		/// Sets up and starts the adapter for publishing data to MTConnect agents. 
		/// </summary>
		void Start();

		/// <summary>
		/// Stops the service to ensure graceful shutdown. 
		/// </summary>
		void Stop();
	}
}
