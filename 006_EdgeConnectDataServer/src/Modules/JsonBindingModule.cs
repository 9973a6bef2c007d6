namespace EdgeConnectDataServer.Modules
{
    using EdgeConnectDataServer.DataSources;
    using Nancy;

    /// <summary>
    /// Provides a Nancy modules use to bind all Json paths to methods.
    /// </summary>
    public class JsonBindingModule : NancyModule
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonBindingModule"/> class.
        /// </summary>
        public JsonBindingModule()
            : base("/jalsarex")
        {
            Nancy.Json.JsonSettings.RetainCasing = true;
            Get["/"] = _ => this.Response.AsJson(new { status = "up" });
        }
    }
}
