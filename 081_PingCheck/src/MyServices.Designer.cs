using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace PingCheck
{
	[GeneratedCode("MyTemplate", "10.0.0.0")]
	[StandardModule]
	[HideModuleName]
	internal sealed class MyServices
	{
		private static readonly ThreadStaticHolder<ComputerDevice> computerHolder = new ThreadStaticHolder<ComputerDevice>();

		private static readonly ThreadStaticHolder<ConsoleApplication> applicationHolder = new ThreadStaticHolder<ConsoleApplication>();

		private static readonly ThreadStaticHolder<Microsoft.VisualBasic.ApplicationServices.User> userHolder = new ThreadStaticHolder<Microsoft.VisualBasic.ApplicationServices.User>();

		private static readonly ThreadStaticHolder<WebServices> webServicesHolder = new ThreadStaticHolder<WebServices>();

		[DebuggerHidden]
		internal static ComputerDevice GetComputer()
		{
			return MyServices.computerHolder.GetInstance();
		}

		[DebuggerHidden]
		internal static ConsoleApplication GetApplication()
		{
			return MyServices.applicationHolder.GetInstance();
		}

		[DebuggerHidden]
		internal static Microsoft.VisualBasic.ApplicationServices.User GetUser()
		{
			return MyServices.userHolder.GetInstance();
		}

		[DebuggerHidden]
		internal static WebServices GetWebServices()
		{
			return MyServices.webServicesHolder.GetInstance();
		}

		[ComVisible(false), EditorBrowsable(EditorBrowsableState.Never)]
		internal sealed class ThreadStaticHolder<T> where T : new()
		{
			[ThreadStatic]
			private static T instance;

			[DebuggerHidden]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public ThreadStaticHolder()
			{
			}

			[DebuggerHidden]
			internal T GetInstance()
			{
				if (object.ReferenceEquals(MyServices.ThreadStaticHolder<T>.instance, null))
				{
					MyServices.ThreadStaticHolder<T>.instance = Activator.CreateInstance<T>();
				}
				return MyServices.ThreadStaticHolder<T>.instance;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never), MyGroupCollection("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
		internal sealed class WebServices
		{
			[EditorBrowsable(EditorBrowsableState.Never), DebuggerHidden]
			public WebServices()
			{
			}

			[EditorBrowsable(EditorBrowsableState.Never), DebuggerHidden]
			public override bool Equals(object other)
			{
				return base.Equals(RuntimeHelpers.GetObjectValue(other));
			}

			[DebuggerHidden]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public override int GetHashCode()
			{
				return base.GetHashCode();
			}

			[DebuggerHidden]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public override string ToString()
			{
				return base.ToString();
			}
		}
	}
}
