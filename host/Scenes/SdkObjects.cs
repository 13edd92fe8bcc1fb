using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Facebook.Unity;
using Fentaza.Framework;
using Fentaza.Platform;
using SoftFentaza;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// Builds the SDK's persistent object: FentazaSDK launched by its context over the platform
	/// stand-ins, with the leaderboard server on 127.0.0.1 as its backend (Facebook, billing and the
	/// server start empty). Handlers on the facade's static events log what they get, as the game's
	/// would; `call SdkObjects Sdk Group.Method args...` calls a facade method with logging callbacks.
	/// </summary>
	public static class SdkObjects
	{
		public static FentazaSDKContext Context { get; private set; }
		static readonly List<(EventInfo, Delegate)> handlers = new List<(EventInfo, Delegate)>();

		public static void Build()
		{
			FB.StandIn.Reset();
			Unibiller.StandInReset();
			LeaderboardServer.Reset();
			TTRestService.BackendOverride = LeaderboardServer.Start();

			GameObject sdk = new GameObject("FentazaSDK");
			UnityEngine.Object.DontDestroyOnLoad(sdk);
			Context = new FentazaSDKContext(new AdsStandIn("VMax"), new AdsStandIn("UnityAds"), new AnalyticsStandIn("Amazon"), new AnalyticsStandIn("Unity"), new NativeNotificationStandIn());
			foreach (object standIn in new object[] { new LoginStandIn(), new ViewStandIn(), new CloudSaveStandIn(), new AchievementStandIn(),
				new MatchmakingStandIn(), new SocialStandIn(), new DeviceServicesStandIn(), new ServerTimeStandIn() })
				Context.injectionBinder.injector.Inject(standIn);

			foreach (var (e, handler) in handlers)
				e.RemoveEventHandler(null, handler);
			handlers.Clear();
			foreach (Type type in typeof(FentazaSDK).GetNestedTypes().Append(typeof(FentazaSDK)))
			{
				foreach (EventInfo e in type.GetEvents(BindingFlags.Public | BindingFlags.Static))
				{
					Delegate handler = Printer(e.EventHandlerType, type.Name + "." + e.Name);
					e.AddEventHandler(null, handler);
					handlers.Add((e, handler));
				}
			}
			Context.Launch(sdk.AddComponent<FentazaSDK>());
		}

		/// <summary>
		/// `Sdk("Leaderboard.GetGlobalScores", "lb1", "AllTime")`: the public static method of FentazaSDK
		/// (or of its nested class) whose arguments are given, callbacks left out: each callback logs
		/// what it gets; optional arguments not given take their defaults. Arguments convert as the
		/// host's do (JSON for objects, e.g. {"ObjectID":"bob"} for a TTPlayerModel).
		/// </summary>
		public static void Sdk(string method) { Call(method); }
		public static void Sdk(string method, string a) { Call(method, a); }
		public static void Sdk(string method, string a, string b) { Call(method, a, b); }

		static void Call(string name, params string[] args)
		{
			string[] parts = name.Split('.');
			Type type = parts.Length > 1 ? typeof(FentazaSDK).GetNestedType(parts[0]) : typeof(FentazaSDK);
			// The first overload whose given arguments convert (PostImage takes a texture or an address).
			foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Static).Where(m => m.Name == parts.Last()
				&& m.GetParameters().Count(p => !IsCallback(p.ParameterType)) >= args.Length))
			{
				object[] values;
				try
				{
					int next = 0;
					values = method.GetParameters().Select(p => IsCallback(p.ParameterType) ? Printer(p.ParameterType, name)
						: next < args.Length ? CommandRunner.Convert(args[next++], p.ParameterType) : p.DefaultValue).ToArray();
				}
				catch (Exception e) when (e is InvalidCastException || e is FormatException || e is Newtonsoft.Json.JsonException)
				{
					continue;
				}
				object result = method.Invoke(null, BindingFlags.DoNotWrapExceptions, null, values, null);
				if (method.ReturnType != typeof(void))
					Debug.Log("[" + name + "] = " + Format(result));
				return;
			}
			throw new ArgumentException("no FentazaSDK method " + name + " taking " + string.Join(", ", args));
		}

		/// <summary>The user taps the delivered local notification id.</summary>
		public static void TapNotification(int id)
		{
			NativeNotificationStandIn.Tap(id);
		}

		static bool IsCallback(Type type)
		{
			return typeof(Delegate).IsAssignableFrom(type);
		}

		/// <summary>A delegate of the given type that logs its arguments under the label.</summary>
		static Delegate Printer(Type type, string label)
		{
			ParameterExpression[] ps = type.GetMethod("Invoke").GetParameters().Select(p => Expression.Parameter(p.ParameterType)).ToArray();
			Expression values = Expression.NewArrayInit(typeof(object), ps.Select(p => Expression.Convert(p, typeof(object))));
			MethodInfo print = typeof(SdkObjects).GetMethod(nameof(Print), BindingFlags.NonPublic | BindingFlags.Static);
			return Expression.Lambda(type, Expression.Call(print, Expression.Constant(label), values), ps).Compile();
		}

		static void Print(string label, object[] values)
		{
			Debug.Log("[" + label + "] " + (values.Length > 0 ? string.Join(", ", values.Select(Format)) : "called"));
		}

		static string Format(object value)
		{
			if (value == null) return "null";
			if (value is IEnumerable list && !(value is string))
				return "[" + string.Join(", ", list.Cast<object>().Select(Format)) + "]";
			return System.Convert.ToString(value, CultureInfo.InvariantCulture);
		}
	}
}
