using System.Threading.Tasks;
using BelteLin.Actors.Dapr;
using Dapr.Actors;
using Dapr.Actors.Runtime;
using Example;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Stubs;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddJyActors(options => options.Actors.RegisterJyActor<CounterActor>(builder.Configuration));
var app = builder.Build();
// This must come before UseRouting, so the rewritten path is the one routing matches against the
// actor handlers.
app.UseDaprSidecarStandIn();
app.UseRouting();
app.MapActorsHandlers();
app.MapGet("/counters/{key}", (string key, ICreateActorProxyFactory factory) => factory.CreateActorProxy<ICounterActor>(key).Next());
app.Run();

namespace Example
{
    public interface ICounterActor : IActor
    {
        Task<int> Next();
    }

    public class CounterActor : Actor, ICounterActor
    {
        private int _count;

        public CounterActor(ActorHost host) : base(host)
        {
        }

        public Task<int> Next()
        {
            // Pre-increment makes the first call on an actor instance return 1, then 2, 3 and so
            // on.
            return Task.FromResult(++_count);
        }
    }
}
