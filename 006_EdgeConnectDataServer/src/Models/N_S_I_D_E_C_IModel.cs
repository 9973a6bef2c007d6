using Newtonsoft.Json;
using System.Threading.Tasks;

namespace EdgeConnectDataServer.Models
{
    public interface IResponseModel
    {
        object items { get; }
        Task Update(string jsonRequest);
    }
    public interface IXprResponseModel : IResponseModel
    {

        Task Update();
    }
}
