/*
 * Serves the API documentation under the jalsarex/docs prefix. The Swagger UI page and the OpenAPI
 * spec are returned as files from Content/docs. Requests for the bare prefix are redirected to the
 * Swagger route.
 */
namespace EdgeConnectDataServer.Modules
{
    using Nancy;
    using Nancy.Responses;

    /// <summary>
    /// DocsModule: documentation 'request pipeline' module
    /// </summary>
    public class DocsModule : NancyModule
    {
        public DocsModule()
            : base("jalsarex/docs")
        {
            // --[ SWAGGER UI endpoints ]-------------------------------------------------
            Get["Swagger UI", "/swagger"] = _ => this.Response.AsFile(@"Content/docs/index.html", "text/html");

            // --[ EMPTY ROOT REQUEST CHECK ]---------------------------------------------
            Get[""] = _ => this.Response.AsRedirect("/jalsarex/docs/swagger", RedirectResponse.RedirectType.SeeOther);

            // The route is registered both as empty and as a slash, so either form of the prefix
            // gets the same 303 redirect.
            Get["/"] = _ => this.Response.AsRedirect("/jalsarex/docs/swagger", RedirectResponse.RedirectType.SeeOther);

            // --[ OpenAPI Spec endpoint ]------------------------------------------------
            Get["OpenAPI Spec", "/openapi"] = _ => this.Response.AsFile(@"Content/docs/openapi.json", "application/json");
        }
    }
}
