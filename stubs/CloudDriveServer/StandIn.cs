// Part of the daemon stand-in: builds the web app that serves the Blazor app and the gRPC-Web service.
using CloudDriveServer.Services;
using Grpc.AspNetCore.Web;

namespace CloudDriveServer
{
    public static partial class StandIn
    {
        /// <summary>
        /// Builds the stand-in without starting it. Settings: --urls (the address to bind, e.g.
        /// http://127.0.0.1:0) and StorageRoot (the folder where the clouds live).
        /// </summary>
        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions
            {
                Args = args,
                ApplicationName = typeof(StandIn).Assembly.GetName().Name
            });
            // The app's files come from the referenced project's build output in every environment.
            builder.WebHost.UseStaticWebAssets();
            builder.Services.AddGrpc();
            builder.Services.AddSingleton<StandInState>();

            var app = builder.Build();
            app.UseBlazorFrameworkFiles();
            app.UseStaticFiles();
            app.UseRouting();
            app.UseGrpcWeb(new GrpcWebOptions { DefaultEnabled = true });
            app.MapGrpcService<CloudDriveFileService>();
            MapEndpoints(app);
            app.MapFallbackToFile("index.html");
            return app;
        }

        /// <summary>Other parts of the stand-in map their own endpoints here.</summary>
        static partial void MapEndpoints(WebApplication app);
    }
}
