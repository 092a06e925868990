/*
 * Contract for creating a typed actor proxy from a string key.
 */
using Dapr.Actors;

namespace BelteLin.Actors.Dapr
{
    public interface ICreateActorProxyFactory
    {
        TActor CreateActorProxy<TActor>(string key) where TActor : IActor;
    }
}
