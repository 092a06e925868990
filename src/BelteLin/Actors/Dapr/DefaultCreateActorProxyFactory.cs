/*
 * Builds Dapr actor proxies from a string key and looks up the actor type name in configuration,
 * so callers only need the actor interface.
 */
using Dapr.Actors;
using Dapr.Actors.Client;
using Microsoft.Extensions.Configuration;

namespace BelteLin.Actors.Dapr
{
    public class DefaultCreateActorProxyFactory : ICreateActorProxyFactory
    {
        private readonly IActorProxyFactory _actorProxyFactory;
        private readonly IConfiguration _configuration;

        public DefaultCreateActorProxyFactory(IActorProxyFactory actorProxyFactory, IConfiguration configuration)
        {
            _actorProxyFactory = actorProxyFactory;
            _configuration = configuration;
        }

        public TActor CreateActorProxy<TActor>(string key) where TActor : IActor
        {
            var actorId = new ActorId(key);
            var typeName=typeof(TActor).Name;
            if(typeName.StartsWith('I')
            &&typeof(TActor).IsInterface){
                typeName=typeName.Substring(1);
            }
            // Reads Actors:CartActor, and when that key is absent the stripped name itself is the
            // actor type.
            var actorType = _configuration.GetValue("Actors:" + typeName, typeName);
            return _actorProxyFactory.CreateActorProxy<TActor>(actorId,actorType);
        }
    }
}
