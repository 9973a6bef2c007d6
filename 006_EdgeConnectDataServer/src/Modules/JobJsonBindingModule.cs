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
    public class JobJsonBindingModule : JsonBindingModule
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JobJsonBindingModule"/> class.
        /// </summary>
        /// <param name="response"> The job response model to bind this model to. </param>
        public JobJsonBindingModule(IJobResponseModel response)
            : base()
        {
            Nancy.Json.JsonSettings.RetainCasing = true;

            Get["/job", runAsync: true] = async (x, ct) =>
            {
                await response.Update(Request.Body.AsString());
                var j = (Newtonsoft.Json.Linq.JObject)response.items;
                var jsonBytes = Encoding.UTF8.GetBytes(j.ToString(Newtonsoft.Json.Formatting.None));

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
