using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.MyServices.Internal;

namespace PingSweep
{
	[GeneratedCode("MyTemplate", "11.0.0.0")]
	[StandardModule]
	[HideModuleName]
	internal sealed class MyProject
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[MyGroupCollection("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
		internal sealed class GroupCollection
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[DebuggerHidden]
			public GroupCollection()
			{
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			[DebuggerHidden]
			public override bool Equals(object o)
			{
				return base.Equals(RuntimeHelpers.GetObjectValue(o));
			}

			[DebuggerHidden]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public override int GetHashCode()
			{
				return base.GetHashCode();
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			[DebuggerHidden]
			internal Type GetClassType()
			{
				return typeof(GroupCollection);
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
				T result;
				if (instance == null)
				{
					result = Activator.CreateInstance<T>();
				}
				else
				{
					result = instance;
				}
				return result;
			}

			[DebuggerHidden]
			private void Dispose__Instance__<T>(ref T instance)
			{
				instance = default(T);
			}
		}

		[ComVisible(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		internal sealed class InstanceHolder<T0> where T0 : new()
		{
			private readonly ContextValue<T0> static_instance;

			[DebuggerHidden]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public InstanceHolder()
			{
				static_instance = new ContextValue<T0>();
			}

			[DebuggerHidden]
			internal T0 GetInstance()
			{
				T0 val = static_instance.Value;
				if (val == null)
				{
					val = (static_instance.Value = Activator.CreateInstance<T0>());
				}
				return val;
			}
		}

		private static readonly InstanceHolder<ComputerHost> m_ComputerObjectProvider = new InstanceHolder<ComputerHost>();

		private static readonly InstanceHolder<ApplicationHost> m_AppObjectProvider = new InstanceHolder<ApplicationHost>();

		private static readonly InstanceHolder<User> m_UserObjectProvider = new InstanceHolder<User>();

		private static readonly InstanceHolder<GroupCollection> m_MyFormsObjectProvider = new InstanceHolder<GroupCollection>();

		[DebuggerHidden]
		internal static ComputerHost GetComputer()
		{
			return m_ComputerObjectProvider.GetInstance();
		}

		[DebuggerHidden]
		internal static ApplicationHost GetApplication()
		{
			return m_AppObjectProvider.GetInstance();
		}

		[DebuggerHidden]
		internal static User GetUser()
		{
			return m_UserObjectProvider.GetInstance();
		}

		[DebuggerHidden]
		internal static GroupCollection GetGroupCollection()
		{
			return m_MyFormsObjectProvider.GetInstance();
		}
	}
}
