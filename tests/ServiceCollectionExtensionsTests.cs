/*
 * Builds a container with AddJyActors and checks how the Actors:CounterActor configuration entry
 * sets the registered actor type name. It also checks that a proxy made by the container's factory
 * targets that same type and keeps the given id.
 */
using System.Collections.Generic;
using BelteLin.Actors.Dapr;
using Dapr.Actors.Client;
using Dapr.Actors.Runtime;
using Example;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Xunit;

namespace BelteLin.Actors.Dapr.Tests
{
    public class ServiceCollectionExtensionsTests
    {
        // Unset, the class name is used; the proxy's interface drops its leading "I" to match it.
        [Theory]
        [InlineData(null, "CounterActor")]
        [InlineData("Tally", "Tally")]
        public void RegisteredTypeAndProxyTypeFollowActorsSetting(string setting, string expected)
        {
            // A null value still adds the key, so this case covers an entry with no setting.
            var configuration = new ConfigurationBuilder()
                .AddInMemoryCollection(new Dictionary<string, string> { ["Actors:CounterActor"] = setting })
                .Build();
            var provider = new ServiceCollection()
                .AddLogging()
                .AddSingleton<IConfiguration>(configuration)
                .AddJyActors(options => options.Actors.RegisterJyActor<CounterActor>(configuration))
                .BuildServiceProvider();

            // The cast exposes ActorType and ActorId, and it throws if the factory returns some
            // other proxy type.
            var proxy = (ActorProxy)provider.GetRequiredService<ICreateActorProxyFactory>().CreateActorProxy<ICounterActor>("a");
            // Assert.Single also fails the test unless exactly one actor is registered.
            var registration = Assert.Single(provider.GetRequiredService<IOptions<ActorRuntimeOptions>>().Value.Actors);

            Assert.Equal(expected, registration.Type.ActorTypeName);
            Assert.Equal(expected, proxy.ActorType);
            Assert.Equal("a", proxy.ActorId.GetId());
        }
    }
}
