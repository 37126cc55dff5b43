/*
 * Gives the program lazily created shared access points to the application, computer, user and
 * web-service host objects. Each getter hands off to a SingleInstance<T0> holder, which builds its
 * object on first request and returns that same object afterwards. Because the holder's storage is
 * marked ThreadStatic, every thread gets its own object of each type. MailChecker2 reaches the
 * parsed command line through GetApplication.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MailChecker
{
	[StandardModule, GeneratedCode("MyTemplate", "10.0.0.0"), HideModuleName]
	internal sealed class AppServices
	{
		[DebuggerHidden]
		internal static ComputerHost GetComputer()
		{
			return computerInstance.GetInstance();
		}
		[DebuggerHidden]
		internal static MyApplication GetApplication()
		{
			return applicationInstance.GetInstance();
		}
		[DebuggerHidden]
		internal static User GetUser()
		{
			return userInstance.GetInstance();
		}
		[DebuggerHidden]
		internal static AppServices.WebServiceHost GetWebServices()
		{
			return webServicesInstance.GetInstance();
		}
		/// <summary>
		/// The four holders are created once when the class initialises, but the objects they
		/// return are created only on the first Get call on each thread.
		/// </summary>
		private static readonly AppServices.SingleInstance<ComputerHost> computerInstance = new AppServices.SingleInstance<ComputerHost>();
		private static readonly AppServices.SingleInstance<MyApplication> applicationInstance = new AppServices.SingleInstance<MyApplication>();
		private static readonly AppServices.SingleInstance<User> userInstance = new AppServices.SingleInstance<User>();
		private static readonly AppServices.SingleInstance<AppServices.WebServiceHost> webServicesInstance = new AppServices.SingleInstance<AppServices.WebServiceHost>();

		/// <summary>
		/// Only the default members exist here; Equals, GetHashCode and ToString just pass through
		/// to object.
		/// </summary>
		[MyGroupCollection("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		internal sealed class WebServiceHost
		{
			[DebuggerHidden, EditorBrowsable(EditorBrowsableState.Never)]
			public WebServiceHost()
			{
			}

			[EditorBrowsable(EditorBrowsableState.Never), DebuggerHidden]
			public override bool Equals(object a)
			{
				return base.Equals(RuntimeHelpers.GetObjectValue(a));
			}

			[EditorBrowsable(EditorBrowsableState.Never), DebuggerHidden]
			public override int GetHashCode()
			{
				return base.GetHashCode();
			}

			[EditorBrowsable(EditorBrowsableState.Never), DebuggerHidden]
			public override string ToString()
			{
				return base.ToString();
			}
		}

		[ComVisible(false), EditorBrowsable(EditorBrowsableState.Never)]
		internal sealed class SingleInstance<T0> where T0 : new()
		{
			/// <summary>
			/// The static field belongs to the closed generic type, so all SingleInstance&lt;T0&gt;
			/// holders with the same T0 share it, but each thread has its own copy.
			/// </summary>
			[ThreadStatic]
			private static T0 instance;

			[DebuggerHidden, EditorBrowsable(EditorBrowsableState.Never)]
			public SingleInstance()
			{
			}

			[DebuggerHidden]
			internal T0 GetInstance()
			{
				// The first call on a thread finds null and builds the object with T0's
				// parameterless constructor; later calls on that thread return the same object.
				if (SingleInstance<T0>.instance == null)
				{
					SingleInstance<T0>.instance = Activator.CreateInstance<T0>();
				}
				return SingleInstance<T0>.instance;
			}
		}
	}
}
