using System;
using System.Collections.Generic;
using System.Reflection;

namespace TalraZo.System.Runtime.Serialization
{
    /// <summary>
    /// Registrations the binary formatter of this library reads: types it may serialize although they
    /// carry no Serializable attribute, and redirects from the assembly and type names found in older
    /// data to the types loaded now.
    /// </summary>
    public static class FormatterServices
    {
        private static readonly object SyncRoot = new object();
        private static readonly HashSet<Type> serializableTypes = new HashSet<Type>();
        private static readonly Dictionary<string, string> assemblyBindingRedirects = new Dictionary<string, string>();
        private static readonly Dictionary<string, Type> typeBindingRedirects = new Dictionary<string, Type>();
        private static readonly Dictionary<string, Type> runtimeTypeBindingRedirects = new Dictionary<string, Type>();

        /// <summary>
        /// Raised for a type that is neither marked nor registered as serializable.
        /// </summary>
        public static event ResolveTypeIsSerializableEventHandler ResolveTypeIsSerializable;

        /// <summary>
        /// A generic type definition in the list admits every type made from it.
        /// </summary>
        public static void RegisterSerializableTypes(Type[] types)
        {
            lock (SyncRoot)
            {
                serializableTypes.UnionWith(types);
            }
        }

        /// <summary>
        /// Types named with assemblyName in the data are loaded from targetAssemblyName.
        /// </summary>
        public static void RegisterAssemblyBindingRedirect(string assemblyName, string targetAssemblyName)
        {
            lock (SyncRoot)
            {
                assemblyBindingRedirects[assemblyName] = targetAssemblyName;
            }
        }

        /// <summary>
        /// The assembly-qualified type name found in the data is read as type.
        /// </summary>
        public static void RegisterTypeBindingRedirect(string assemblyQualifiedTypeName, Type type)
        {
            lock (SyncRoot)
            {
                typeBindingRedirects[assemblyQualifiedTypeName] = type;
            }
        }

        /// <summary>
        /// The type of the runtime's core library named typeName in the data is read as type.
        /// </summary>
        public static void RegisterRuntimeTypeBindingRedirect(string typeName, Type type)
        {
            lock (SyncRoot)
            {
                runtimeTypeBindingRedirects[typeName] = type;
            }
        }

        internal static bool IsSerializable(Type type)
        {
            lock (SyncRoot)
            {
                if (serializableTypes.Contains(type) || (type.IsGenericType && serializableTypes.Contains(type.GetGenericTypeDefinition())))
                {
                    return true;
                }
            }

            var args = new ResolveTypeIsSerializableEventArgs(type);
            ResolveTypeIsSerializable?.Invoke(null, args);
            return args.Result;
        }

        /// <summary>
        /// The redirected type, or null where no redirect applies.
        /// </summary>
        internal static Type BindToType(string assemblyName, string typeName)
        {
            lock (SyncRoot)
            {
                Type type;
                if (typeBindingRedirects.TryGetValue(typeName + ", " + assemblyName, out type))
                {
                    return type;
                }

                if (runtimeTypeBindingRedirects.TryGetValue(typeName, out type)
                    && new AssemblyName(assemblyName).Name == typeof(object).Assembly.GetName().Name)
                {
                    return type;
                }

                string targetAssemblyName;
                if (assemblyBindingRedirects.TryGetValue(assemblyName, out targetAssemblyName))
                {
                    return Assembly.Load(targetAssemblyName).GetType(typeName, true);
                }
            }

            return null;
        }
    }
}
