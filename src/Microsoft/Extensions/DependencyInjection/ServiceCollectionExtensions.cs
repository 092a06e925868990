/*
 * Adds the proxy factory as a singleton alongside the Dapr actor runtime, and registers actor
 * classes under a type name that configuration can set.
 */
using System;
using BelteLin.Actors.Dapr;
using Dapr.Actors.Runtime;
using Microsoft.Extensions.Configuration;

namespace Microsoft.Extensions.DependencyInjection
{
    public static class ServiceCollectionExtensions
    {
        public static IServiceCollection AddJyActors(this IServiceCollection services, Action<ActorRuntimeOptions> configAction)
        {
            services.AddSingleton<ICreateActorProxyFactory, DefaultCreateActorProxyFactory>();
            services.AddActors(configAction);
            return services;
        }
         
        public static ActorRegistrationCollection RegisterJyActor<TActor>(this ActorRegistrationCollection actors,IConfiguration configuration) where TActor : Actor
        {
           var typeName=typeof(TActor).Name; 
           // Reads the same Actors:<name> key the proxy factory uses, but with the class name
           // unstripped, so a configured name changes both registration and proxy lookup.
           var actorType = configuration.GetValue("Actors:" + typeName, typeName);
           actors.RegisterActor<TActor>(actorType);
           return actors;
        }
    }
}
