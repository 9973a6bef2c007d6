namespace EdgeConnectDataServer.Modules
{
    using Nancy;

    /// <summary>
    /// IndexModule: User point for the DataServer website
    /// </summary>
    public class IndexModule : NancyModule
    {
        public IndexModule()
        {
            Get["/"] = parameters =>
            {
                return this.Response.AsFile("Content/index.html", "text/html");
            };
        }
    }
}
