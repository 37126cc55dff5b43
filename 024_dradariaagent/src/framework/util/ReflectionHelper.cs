using System.Reflection;

namespace dradaria.agent.framework.util
{
    /// <summary>Calls a public member of an object whose type is known only at run time.</summary>
    public static class ReflectionHelper
    {
        public static object InvokeMember(object target, string name)
        {
            return InvokeMember(target, name, BindingFlags.InvokeMethod, null);
        }

        public static object InvokeMember(object target, string name, object[] args)
        {
            return InvokeMember(target, name, BindingFlags.InvokeMethod, args);
        }

        public static object InvokeMember(object target, string name, BindingFlags flags)
        {
            return InvokeMember(target, name, flags, null);
        }

        public static object InvokeMember(object target, string name, BindingFlags flags, object[] args)
        {
            return target.GetType().InvokeMember(name, flags | BindingFlags.Public | BindingFlags.Instance, null, target, args);
        }
    }
}
