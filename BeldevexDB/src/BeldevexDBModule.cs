/*
 * An Autofac module that registers the database and service types with their lifetimes. Most are
 * single instances shared across the container, while WywiadService and UserService get a new
 * instance on each resolve.
 */
using Autofac;
using Beldevex.DB.Contexts;
using Beldevex.DB.Services;
using IxneRex.Context;
using IxneRex.Models;
using IxneRex.Services;
using AlmeTec.Interfaces;

namespace Beldevex.DB
{
    public class BeldevexDBModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // Registered under both the concrete type and the interface with one shared instance,
            // so both resolve to the same object and the same open context.
            builder.RegisterType<DatabaseService>().As<DatabaseService>().As<IDatabaseService>().SingleInstance();

            builder.RegisterType<UserContext>().As<UserContext>().As<IUserContext>().SingleInstance();
            builder.RegisterType<InterviewContext>().As<InterviewContext>().As<IInterviewContext>().SingleInstance();


            builder.RegisterType<Settings>().As<Settings>().As<ISettings>().SingleInstance();

            // No lifetime is given, so Autofac's default applies and each resolve builds a new
            // object.
            builder.RegisterType<WywiadService>().As<IWywiadService>();

            builder.RegisterType<UserService>().As<IUserService>();

            builder.RegisterType<HeliosContext>().As<IHeliosContext>().SingleInstance();
            builder.RegisterType<SettingsService>().As<ISettingsService>().SingleInstance();

            builder.RegisterType<DictonaryService>().As<ICentralDictonaryService>().SingleInstance();
            builder.RegisterType<EmpatiaWebservice>().As<IEmpatiaWebservice>().SingleInstance();

        }

    }
}
