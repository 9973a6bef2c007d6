using Managed.IoT.Publishers;

namespace Managed.IoT.Publishers.MTConnect
{
	public interface IMTConnectAdapter : ISubscriber
	{
		void Start();
		void Stop();
	}
}
