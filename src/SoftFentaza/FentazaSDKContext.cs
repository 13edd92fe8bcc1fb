using System;
using System.Linq;
using System.Reflection;
using Fentaza.Framework;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;
using strange.extensions.signal.impl;

namespace SoftFentaza
{
	/// <summary>
	/// The SDK's StrangeIoC context. The constructor binds the SDK's models and services, the
	/// platform's ads, analytics and notification services under the names FentazaSDK injects,
	/// every signal as a singleton, and the signals to the commands. The platform may add its own
	/// listeners through injectionBinder before Launch injects the FentazaSDK component.
	/// </summary>
	public class FentazaSDKContext
	{
		public readonly IInjectionBinder injectionBinder = new InjectionBinder ();

		public FentazaSDKContext (IAdsService vmaxAds, IAdsService unityAds, IAnalyticsService amazonAnalytics, IAnalyticsService unityAnalytics, ITTNativeNotification nativeNotification)
		{
			ICommandBinder commandBinder = new SignalCommandBinder (injectionBinder);

			MethodInfo bind = typeof (IInjectionBinder).GetMethod ("Bind");
			foreach (Type signal in typeof (FentazaSDK).Assembly.GetTypes ().Where (t => t.Namespace == "Fentaza.Framework" && typeof (BaseSignal).IsAssignableFrom (t)))
				((IInjectionBinding)bind.MakeGenericMethod (signal).Invoke (injectionBinder, null)).ToSingleton ();

			injectionBinder.Bind<IFentazaSDKConfig> ().To<FentazaSDKConfig> ().ToSingleton ();
			injectionBinder.Bind<ITTPlayerProfile> ().To<TTPlayerProfile> ().ToSingleton ();
			injectionBinder.Bind<IAuthenticationToken> ().To<TTAuthenticationToken> ().ToSingleton ();
			injectionBinder.Bind<ISocialModel> ().To<TTSocialModel> ().ToSingleton ();
			injectionBinder.Bind<ITTLeaderboardRepositoryModel> ().To<TTLeaderboardRepositoryModel> ().ToSingleton ();
			injectionBinder.Bind<ITTPlayerFriends> ().To<TTPlayerFriends> ().ToSingleton ();
			injectionBinder.Bind<ITTMatchmakingRepositoryModel> ().To<TTMatchmakingRepositoryModel> ().ToSingleton ();
			injectionBinder.Bind<Fentaza.Framework.IIAPService> ().To<UnibillService> ().ToSingleton ();
			// Each request gets its own REST service.
			injectionBinder.Bind<ITTRestService> ().To<TTRestService> ();

			injectionBinder.Bind<IAdsService> ().ToValue (vmaxAds).ToName (AdsProvider.VMax);
			injectionBinder.Bind<IAdsService> ().ToValue (unityAds).ToName (AdsProvider.UnityAds);
			injectionBinder.Bind<IAnalyticsService> ().ToValue (amazonAnalytics).ToName (AnalyticsProvider.Amazon);
			injectionBinder.Bind<IAnalyticsService> ().ToValue (unityAnalytics).ToName (AnalyticsProvider.Unity);
			injectionBinder.Bind<ITTNativeNotification> ().ToValue (nativeNotification);

			commandBinder.Bind<InitIAPSignal> ().To<InitIAPCommand> ().Once ();
			commandBinder.Bind<GetLeaderboardInfoSignal> ().To<RequestLeaderboardInfoCommand> ();
			commandBinder.Bind<SubmitScoreSignal> ().To<SubmitScoreCommand> ();
			commandBinder.Bind<GetGlobalScoresSignal> ().To<RequestGlobalScoresCommand> ().To<RequestGlobalLeaderboardCompleteCommand> ().InSequence ();
			commandBinder.Bind<GetSocialScoresSignal> ().To<RequestPlayerFriendsCommand> ().To<RequestSocialScoresCommand> ()
				.To<RequestSocialLeaderboardCompleteCommand> ().InSequence ();
			commandBinder.Bind<GetLeaderboardScoresSignal> ().To<RequestGlobalScoresCommand> ().To<RequestScoreCompleteCommand> ().InSequence ();
		}

		/// <summary>
		/// Injects the SDK component (its [PostConstruct] Init runs), starts in-app purchase, then
		/// reports the init complete.
		/// </summary>
		public void Launch (FentazaSDK sdk)
		{
			injectionBinder.injector.Inject (sdk);
			injectionBinder.GetInstance<InitIAPSignal> ().Dispatch ();
			((FentazaSDKConfig)injectionBinder.GetInstance<IFentazaSDKConfig> ()).isInitComplete = true;
		}
	}
}
