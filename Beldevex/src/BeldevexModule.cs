/*
 * Registers the app core, notifier and dependency injection service as single instances, so the
 * Notifier injected into BeldevexAppCore is the object it assigns to Notifier.Instance.
 */
using Autofac;
using IxneRex.Services;
using AlmeTec;
using AlmeTec.Interfaces;
using EvsaliaModel.Tools;

namespace Beldevex
{
    internal class BeldevexModule: Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<BeldevexAppCore>().SingleInstance();
            builder.RegisterType<Notifier>().SingleInstance();
            builder.RegisterType<DependencyInjectionService>().As<DependencyInjectionService>().
                As<IDependencyInjectionService>().SingleInstance();
        }
    }
}
