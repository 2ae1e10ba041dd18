// Part of the daemon stand-in: serves the /static/... links the app builds to download and preview a cloud file.
using CloudDriveServer.Services;
using Grpc.Core;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.AspNetCore.StaticFiles;

namespace CloudDriveServer
{
    public static partial class StandIn
    {
        /// <summary>
        /// GET /static/{scheme}/{host}:{port}/{False|True}/{full path, escaped as one segment}: False
        /// sends the file as a download, True inline (preview). The links are opened by the browser
        /// itself, which sends no token, so they are served without one.
        /// </summary>
        static partial void MapEndpoints(WebApplication app)
        {
            var contentTypes = new FileExtensionContentTypeProvider();
            app.MapGet("/static/{scheme}/{host}/{preview}/{**path}", (HttpContext context, string preview, StandInState state) =>
            {
                // The raw target keeps the path as the app escaped it, so a name may hold any character.
                var raw = context.Features.Get<IHttpRequestFeature>()?.RawTarget ?? context.Request.Path.Value;
                var segments = raw.Split('?')[0].Split('/');
                var path = Uri.UnescapeDataString(string.Join("/", segments.Skip(5)));
                string local;
                try
                {
                    local = CloudDriveFileService.LocalPath(state, path);
                }
                catch (RpcException)
                {
                    return Results.BadRequest();
                }
                if (!File.Exists(local))
                    return Results.NotFound();
                var name = Path.GetFileName(local);
                var inline = string.Equals(preview, "True", StringComparison.OrdinalIgnoreCase);
                var file = state.Tasks.TrackDownload(path, File.OpenRead(local), context.Connection.RemoteIpAddress + " " + context.Request.Headers.UserAgent);
                return Results.File(file, contentTypes.TryGetContentType(name, out var type) ? type : "application/octet-stream",
                    inline ? null : name, enableRangeProcessing: true);
            });
        }
    }
}
