/*
 * Registers the desktop application's presenters, interview part presenters and interview types
 * with an Autofac container. Login, password reset, the new-interview-type chooser, the default
 * view and the main presenter are single instances, so every resolve shares one object and its
 * event subscriptions. The other presenters have no lifetime call, which in Autofac means a new
 * instance for each dependency. Interview types are keyed by string name, so they are resolved by
 * name rather than by type.
 */
using Autofac;
using IxneRex.Context;
using AlmeTec.Interfaces;
using AlmeTec.InterviewTypes;
using AlmeTec.MajorPresenters;
using AlmeTec.SelectInterview;
using AlmeTec.SmallPresenters;
using SolvaRo.Forms;
using SolvaRo.Interfaces;

namespace AlmeTec
{
	/// <summary>
	/// Autofac calls Load when this module is added to a ContainerBuilder, for example through
	/// RegisterModule.
	/// </summary>
	public class AlmeTecModule : Module
	{
		protected override void Load(ContainerBuilder builder)
		{
			// Because this is one shared instance, LoginPresenter.Login detaches its handlers
			// before attaching them again on each call.
			builder.RegisterType<LoginPresenter>().As<ILoginPresenter>().SingleInstance();
			builder.RegisterType<ResetPasswordPresenter>().As<IResetPasswordPresenter>().SingleInstance();

			builder.RegisterType<ChooseNewInterviewType>().As<IChooseNewInterviewType>().SingleInstance();
			// Shared with MainPresenter, which calls Init and DeInit on it each time it swaps the
			// default view in or out.
			builder.RegisterType<DefaultViewPresenter>().As<IxneRex.Presenter.IDefaultViewPresenter>().SingleInstance();
			builder.RegisterType<MainPresenter>().As<IMainWindowPresenter>().SingleInstance();
			// With no lifetime given, each component that depends on this interface gets its own
			// instance; the singleton MainPresenter keeps the one it received at construction.
			builder.RegisterType<OpenInterviewPresenter>().As<IxneRex.Presenter.IOpenInterviewPresenter>();
			builder.RegisterType<InterviewSignPresenter>().As<IxneRex.Presenter.IBeldevexInterviewSignPresenter>();
			builder.RegisterType<SelectInterviewToSendPresenter>().As<IxneRex.Presenter.ISelectInterviewToSendPresenter>();
			builder.RegisterType<SelectInterviewToExportPresenter>().As<IxneRex.Presenter.ISelectInterviewToExportPresenter>();
			// MainPresenter receives this container presenter once, and then reuses it for every
			// interview it shows.
			builder.RegisterType<WywiadMainPresenter>().As<IInterviewPartsContainerPresenter>();
			builder.RegisterType<ConfirmInterviewClosePresenter>().As<IxneRex.Presenter.IConfirmInterviewClosePresenter>();
			builder.RegisterType<SaveSummaryPresenter>().As<IxneRex.Presenter.ISaveInterviewSummaryPresenter>();

			//build interview parts presenter			
			builder.RegisterType<InterviewParts.Type1.InterviewPart1>().As<InterviewParts.Type1.InterviewPart1>().InstancePerDependency();
			// Each part is registered as its own concrete type, so it is resolved by class, not by
			// interface, and is created new on every resolve.
			builder.RegisterType<InterviewParts.Type1.InterviewPart2>().As<InterviewParts.Type1.InterviewPart2>().InstancePerDependency();
			builder.RegisterType<InterviewParts.Type1.InterviewPart3>().As<InterviewParts.Type1.InterviewPart3>().InstancePerDependency();
			builder.RegisterType<InterviewParts.Type1.InterviewPart4>().As<InterviewParts.Type1.InterviewPart4>().InstancePerDependency();
			builder.RegisterType<InterviewParts.Type1.InterviewPart5>().As<InterviewParts.Type1.InterviewPart5>().InstancePerDependency();
			builder.RegisterType<InterviewParts.Type1.InterviewPart6>().As<InterviewParts.Type1.InterviewPart6>().InstancePerDependency();

			// Type2 parts follow the same pattern as Type1: concrete registration, new instance
			// per resolve.
			builder.RegisterType<InterviewParts.Type2.InterviewPart1>().As<InterviewParts.Type2.InterviewPart1>().InstancePerDependency();
			builder.RegisterType<InterviewParts.Type2.InterviewPart2>().As<InterviewParts.Type2.InterviewPart2>().InstancePerDependency();
			builder.RegisterType<InterviewParts.Type2.InterviewPart3>().As<InterviewParts.Type2.InterviewPart3>().InstancePerDependency();
			builder.RegisterType<InterviewParts.Type2.InterviewPart4>().As<InterviewParts.Type2.InterviewPart4>().InstancePerDependency();

			builder.RegisterType<InterviewParts.Type3.InterviewPart1>().As<InterviewParts.Type3.InterviewPart1>().InstancePerDependency();
			builder.RegisterType<InterviewParts.Type3.InterviewPart2>().As<InterviewParts.Type3.InterviewPart2>().InstancePerDependency();

			builder.RegisterType<InterviewParts.Type4.InterviewPart1>().As<InterviewParts.Type4.InterviewPart1>().InstancePerDependency();
			builder.RegisterType<InterviewParts.Type4.InterviewPart2>().As<InterviewParts.Type4.InterviewPart2>().InstancePerDependency();

			builder.RegisterType<InterviewParts.Type7.InterviewPart1>().As<InterviewParts.Type7.InterviewPart1>().InstancePerDependency();
			builder.RegisterType<InterviewParts.Type7.InterviewPart2>().As<InterviewParts.Type7.InterviewPart2>().InstancePerDependency();
			builder.RegisterType<InterviewParts.Type7.InterviewPart3>().As<InterviewParts.Type7.InterviewPart3>().InstancePerDependency();

			//interview type
			builder.RegisterType<InterviewType1>().Named<IInterviewType>("1").InstancePerDependency();
			// Only the names "1", "2", "3", "4" and "7" are registered; resolving any other name
			// through ResolveNamed fails in Autofac.
			builder.RegisterType<InterviewType2>().Named<IInterviewType>("2").InstancePerDependency();
			builder.RegisterType<InterviewType3>().Named<IInterviewType>("3").InstancePerDependency();
			builder.RegisterType<InterviewType4>().Named<IInterviewType>("4").InstancePerDependency();
			builder.RegisterType<InterviewType7>().Named<IInterviewType>("7").InstancePerDependency();
		}
	}
}
