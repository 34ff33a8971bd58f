/*
 * Registers HttpConnectionLayer with Autofac as the IConnectionLayer service, one instance shared
 * by every resolve in the container.
 */
using Autofac;
using Beldevex.WebService.ConnectionLayer;
using IxneRex.ConnectionLayer;

namespace Beldevex.WebService
{
    public class BeldevexWebServiceModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<HttpConnectionLayer>().As<IConnectionLayer>().SingleInstance();
        }
    }
}
