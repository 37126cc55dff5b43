/*
 * Hands out lazily created singletons of the computer, application, user and web-service factory
 * objects, one per context. Each static getter delegates to its own ContextHolder. GetOrCreate
 * reads a ContextValue slot and, when the slot is empty, builds a new instance with the
 * parameterless constructor and stores it back. Later calls in the same context get that same
 * object, while a different context starts with its own. No call order is needed, because the
 * first getter call in a context creates the object.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.Devices;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.MyServices.Internal;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace App.Impersonation
{
    [global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
    [global::Microsoft.VisualBasic.HideModuleName()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    internal static class MyProjectHelpers
    {
        /// <summary>
        /// There is one holder per exposed type, each created with the class and never replaced
        /// because the fields are readonly.
        /// </summary>
        private static readonly ContextHolder<MyComputer> computerHolder = new ContextHolder<MyComputer>();
        private static readonly ContextHolder<MyApplication> applicationHolder = new ContextHolder<MyApplication>();
        private static readonly ContextHolder<User> userHolder = new ContextHolder<User>();
        private static readonly ContextHolder<ServiceFactory> servicesHolder = new ContextHolder<ServiceFactory>();

        [DebuggerHidden()]
        internal static MyComputer GetComputer()
        {
            return computerHolder.GetOrCreate();
        }

        [DebuggerHidden()]
        internal static MyApplication GetApplication()
        {
            return applicationHolder.GetOrCreate();
        }

        [DebuggerHidden()]
        internal static User GetUser()
        {
            return userHolder.GetOrCreate();
        }

        [DebuggerHidden()]
        internal static ServiceFactory GetServices()
        {
            return servicesHolder.GetOrCreate();
        }

        /// <summary>
        /// The attribute names SoapHttpClientProtocol as the grouped base type and
        /// Create__Instance__ and Dispose__Instance__ as the group's method names; the class itself
        /// declares only object overrides.
        /// </summary>
        [global::Microsoft.VisualBasic.MyGroupCollectionAttribute("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        internal sealed class ServiceFactory
        {
            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public ServiceFactory()
            {
            }

            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override bool Equals(object obj)
            {
                // GetObjectValue returns a copy of a boxed value type and otherwise the same
                // reference, so comparison stays object's reference equality.
                return base.Equals(RuntimeHelpers.GetObjectValue(obj));
            }

            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerHidden()]
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override string ToString()
            {
                return base.ToString();
            }
        }

        [global::System.Runtime.InteropServices.ComVisible(false)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        internal sealed class ContextHolder<T0> where T0 : new()
        {
            private readonly ContextValue<T0> contextValue;

            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public ContextHolder()
            {
                this.contextValue = new ContextValue<T0>();
            }

            [global::System.Diagnostics.DebuggerHidden()]
            internal T0 GetOrCreate()
            {
                T0 value = this.contextValue.Value;
                // The cast to object lets an unconstrained T0 be null-checked, and an empty slot
                // means this context has not asked yet; the first GetUser call creates a User, and
                // later calls return it.
                if ((object)value == null)
                {
                    value = new T0();
                    this.contextValue.Value = value;
                }

                return value;
            }
        }
    }
}
