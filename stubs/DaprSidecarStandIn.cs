// Stand-in for the Dapr sidecar, which can't be had here: it hands a proxy's call,
// PUT /v1.0/actors/{type}/{id}/method/{method}, unchanged to this app's own actor handlers.
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace Stubs
{
    public static class DaprSidecarStandIn
    {
        public static IApplicationBuilder UseDaprSidecarStandIn(this IApplicationBuilder app)
        {
            return app.Use((context, next) =>
            {
                var match = Regex.Match(context.Request.Path.Value, "^/+v1\\.0(/actors/[^/]+/[^/]+/method/[^/]+)$");
                if (HttpMethods.IsPut(context.Request.Method) && match.Success)
                {
                    context.Request.Path = match.Groups[1].Value;
                }
                return next(context);
            });
        }
    }
}
