using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.CompilerServices;
namespace DnsBlacklistCheck
{
	[StandardModule]
	[HideModuleName]
	[GeneratedCode("MyTemplate", "11.0.0.0")]
	internal sealed class ServiceContainers
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[MyGroupCollection("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
		internal sealed class WebServiceFactory
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[DebuggerHidden]
			public override bool Equals(object a)
			{
				return base.Equals(RuntimeHelpers.GetObjectValue(a));
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			[DebuggerHidden]
			public override int GetHashCode()
			{
				return base.GetHashCode();
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			[DebuggerHidden]
			internal Type GetFactoryType()
			{
				return typeof(WebServiceFactory);
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			[DebuggerHidden]
			public override string ToString()
			{
				return base.ToString();
			}

			[DebuggerHidden]
			private static T Create__Instance__<T>(T instance) where T : new()
			{
				if (instance == null)
				{
					return new T();
				}
				return instance;
			}

			[DebuggerHidden]
			private void Dispose__Instance__<T>(ref T instance)
			{
				instance = default(T);
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			[DebuggerHidden]
			public WebServiceFactory()
			{
			}
		}

		[ComVisible(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		internal sealed class ThreadStaticHolder<T0> where T0 : new()
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[DebuggerHidden]
			public ThreadStaticHolder()
			{
			}

			[ThreadStatic]
			private static T0 instance;

			[DebuggerHidden]
			internal T0 GetInstance()
			{
				if (instance == null)
				{
					instance = new T0();
				}
				return instance;
			}
		}

		private static readonly ThreadStaticHolder<ComputerService> computerHolder = new ThreadStaticHolder<ComputerService>();

		private static readonly ThreadStaticHolder<ConsoleApp> applicationHolder = new ThreadStaticHolder<ConsoleApp>();

		private static readonly ThreadStaticHolder<User> userHolder = new ThreadStaticHolder<User>();

		private static readonly ThreadStaticHolder<WebServiceFactory> factoryHolder = new ThreadStaticHolder<WebServiceFactory>();

		[DebuggerHidden]
		internal static ComputerService GetComputer()
		{
			return computerHolder.GetInstance();
		}

		[DebuggerHidden]
		internal static ConsoleApp GetApplication()
		{
			return applicationHolder.GetInstance();
		}

		[DebuggerHidden]
		internal static User GetUser()
		{
			return userHolder.GetInstance();
		}

		[DebuggerHidden]
		internal static WebServiceFactory GetFactory()
		{
			return factoryHolder.GetInstance();
		}
	}
}
