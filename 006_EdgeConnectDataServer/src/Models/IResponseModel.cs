/*
 * Declares response models that refresh through Update and expose their result as items. The five
 * plain interfaces only give each area its own type.
 */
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
        /// <summary>
        /// Hides the base items with a dynamic one. Callers that hold an IResponseModel still get
        /// the object-typed property.
        /// </summary>
        new dynamic items { get; }

        Task Update();
    }
    public interface ICncResponseModel : IResponseModel { }
    public interface ICuttingSystemResponseModel : IResponseModel { }
    public interface IJobResponseModel : IResponseModel { }
    public interface ISystemErrorResponseModel : IResponseModel { }
    public interface IToolResponseModel : IResponseModel { }
}
