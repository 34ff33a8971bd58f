/*
 * Registers the login, password-reset and main forms and three interview container controls with
 * Autofac under their interfaces, so callers resolve them by interface only.
 */
using Autofac;
using SolvaRo.Forms;
using SolvaRo.Interfaces;

namespace SolvaRo
{
    public class SolvaRoModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<LoginForm>().As<ILoginForm>();
            builder.RegisterType<ResetPasswordForm>().As<IResetPasswordForm>();
            builder.RegisterType<MainForm>().As<IMainForm>();
            // The container controls are InstancePerDependency, so each resolve builds a new
            // control; the forms get Autofac's default lifetime, which is also per dependency.
            builder.RegisterType<OpenInterviewContainerControl>().As<IOpenInterviewContainerControl>().InstancePerDependency();
            builder.RegisterType<InterviewPartsContainerControl>().As<IInterviewPartsContainer>().InstancePerDependency();
            builder.RegisterType<InteviewPageContainerControl>().As<IInterviewPagesContainerControl>().InstancePerDependency();
        }
    }
}
