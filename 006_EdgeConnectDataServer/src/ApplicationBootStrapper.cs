/*
 * Sets up the Nancy application that runs this server. It maps URL paths onto folders of static
 * files, and it binds interfaces to the concrete classes the container builds when modules and
 * their dependencies are resolved.
 */
namespace EdgeConnectDataServer
{
    using Nancy;
    using Nancy.Conventions;
    using Nancy.Serialization.JsonNet;
    using Nancy.TinyIoc;
    using EdgeConnectDataServer.Models;
    using EdgeConnectDataServer.DataSources;

    public class ApplicationBootStrapper : DefaultNancyBootstrapper
    {
        /// <summary>
        /// Add static resources.
        /// </summary>
        /// <param name="nancyConventions">The conventions being configured.</param>
        protected override void ConfigureConventions(NancyConventions nancyConventions)
        {
            // Add static documentation path
            nancyConventions.StaticContentsConventions.Add(
                StaticContentConventionBuilder.AddDirectory(
                    "/jalsarex/docs",
                    @"Content/docs"));

            // Add static content path
            nancyConventions.StaticContentsConventions.Add(
                StaticContentConventionBuilder.AddDirectory(
                    "/",
                    @"Content")
            );
        }

        protected override void ConfigureApplicationContainer(TinyIoCContainer container)
        {
            // The base call keeps Nancy's default container setup. The explicit registrations that
            // follow come after it, so they set which class each listed interface resolves to.
            base.ConfigureApplicationContainer(container);
            // Each line binds one data-source interface to one implementation. Replacing a class
            // here changes it for every constructor that asks for that interface.
            container.Register<ICuttingSystemDataSource, CuttingSystemDataSource>();
            container.Register<ICncDataSource, PhoenixCncDataSource>();
            container.Register<IToolStationDataSource, DirectXprDataSource>();
            container.Register<IJobDataSource, JobDataSource>();
            container.Register<ISystemErrorDataSource, SystemErrorDataSource>();
            container.Register<IToolDataSource, ToolDataSource>();
            // Gives ISerializer the Json.NET serializer when it is resolved from the container.
            container.Register<ISerializer, JsonNetSerializer>();
        }
    }
}
