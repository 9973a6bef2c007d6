/*
 * Declares the data source contracts: a JSON request string in, an untyped result out,
 * asynchronously. The tool station source adds a parameterless overload, and the five others only
 * give each data area its own type.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;

namespace EdgeConnectDataServer.DataSources
{
    public interface IDataSource
    {
        Task<Object> GetData(string jsonRequest);
    }
    public interface IToolStationDataSource : IDataSource
    {
        Task<Object> GetData();
    }
    public interface ICncDataSource : IDataSource { }
    public interface ICuttingSystemDataSource : IDataSource { }
    public interface IJobDataSource : IDataSource { }
    public interface ISystemErrorDataSource : IDataSource { }
    public interface IToolDataSource : IDataSource { }

}
