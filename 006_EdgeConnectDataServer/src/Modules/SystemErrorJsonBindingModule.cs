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
    public class SystemErrorJsonBindingModule : JsonBindingModule
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SystemErrorJsonBindingModule"/> class.
        /// </summary>
        /// <param name="response"> The system error response model to bind this model to. </param>
        public SystemErrorJsonBindingModule(ISystemErrorResponseModel response)
            : base()
        {
            Nancy.Json.JsonSettings.RetainCasing = true;

            Get["/systemerror", runAsync: true] = async (x, ct) =>
            {
                await response.Update(Request.Body.AsString());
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
            };
        }
    }
}
