namespace EdgeConnectDataServer.Modules
{
    using System;
    using System.Text;
    using EdgeConnectDataServer.DataSources;
    using EdgeConnectDataServer.Models;
    using Nancy;
    using Nancy.Extensions;


    /// <summary>
    /// Provides a Nancy modules use to bind all Json paths to methods.
    /// </summary>
    public class ToolJsonBindingModule : JsonBindingModule
    {
        private static byte[] _toolNotFoundBytes = Encoding.UTF8.GetBytes("Requested tool does not exist.");

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolJsonBindingModule"/> class.
        /// </summary>
        /// <param name="response"> The tool response model to bind this model to. </param>
        public ToolJsonBindingModule(IToolResponseModel response)
            : base()
        {
            Nancy.Json.JsonSettings.RetainCasing = true;

            Get["/tool/{id:int}", runAsync: true] = async (parameters, ct) =>
            {
                await response.Update((string)parameters.id);

                if (response.items != null)
                {
                    var j = (Newtonsoft.Json.Linq.JObject)response.items;
                    var jsonBytes = Encoding.UTF8.GetBytes(j.ToString());

                    return new Response
                    {
                        ContentType = "application/json",
                        Contents = s =>
                        {
                            s.Write(jsonBytes, 0, jsonBytes.Length);
                        }
                    };
                }
                else
                {
                    return new Response
                    {
                        StatusCode = HttpStatusCode.NotFound,
                        ContentType = "text/plain",
                        Contents = s =>
                        {
                            s.Write(_toolNotFoundBytes, 0, _toolNotFoundBytes.Length);
                        }
                    };
                }
            };
        }
    }
}
