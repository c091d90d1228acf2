using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using FrameworkAssemblyStyle = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle;
using FrameworkBinaryFormatter = System.Runtime.Serialization.Formatters.Binary.BinaryFormatter;

namespace TalraZo.System.Runtime.Serialization.Formatters.Binary
{
    /// <summary>
    /// Binary formatter of this library, written on the framework's binary formatter. Beside it: an
    /// object a surrogate reads is made with its parameterless constructor where it has one; a surrogate
    /// that implements IDeserializationCallback is called with a DeserializationCallbackContext once the
    /// whole graph is read; the registrations of FormatterServices apply (types registered as
    /// serializable are written field by field, and the binding redirects are used when reading).
    /// </summary>
    public sealed class BinaryFormatter
    {
        private readonly ISurrogateSelector surrogateSelector;
        private readonly StreamingContext context;

        public BinaryFormatter(ISurrogateSelector selector, StreamingContext context)
        {
            this.surrogateSelector = selector;
            this.context = context;
        }

        public FormatterAssemblyStyle AssemblyFormat { get; set; }

        public void Serialize(Stream serializationStream, object graph)
        {
            CreateFormatter(new List<KeyValuePair<IDeserializationCallback, DeserializationCallbackContext>>()).Serialize(serializationStream, graph);
        }

        public object Deserialize(Stream serializationStream)
        {
            var callbacks = new List<KeyValuePair<IDeserializationCallback, DeserializationCallbackContext>>();
            var graph = CreateFormatter(callbacks).Deserialize(serializationStream);
            foreach (var callback in callbacks)
            {
                callback.Key.OnDeserialization(callback.Value);
            }
            return graph;
        }

        private FrameworkBinaryFormatter CreateFormatter(List<KeyValuePair<IDeserializationCallback, DeserializationCallbackContext>> callbacks)
        {
            return new FrameworkBinaryFormatter(new CallbackSurrogateSelector(surrogateSelector, callbacks), context)
            {
                AssemblyFormat = AssemblyFormat == FormatterAssemblyStyle.Full ? FrameworkAssemblyStyle.Full : FrameworkAssemblyStyle.Simple,
                Binder = new RedirectingBinder()
            };
        }

        private sealed class RedirectingBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                return FormatterServices.BindToType(assemblyName, typeName);
            }
        }

        private sealed class CallbackSurrogateSelector : ISurrogateSelector
        {
            private readonly ISurrogateSelector inner;
            private readonly List<KeyValuePair<IDeserializationCallback, DeserializationCallbackContext>> callbacks;

            public CallbackSurrogateSelector(ISurrogateSelector inner, List<KeyValuePair<IDeserializationCallback, DeserializationCallbackContext>> callbacks)
            {
                this.inner = inner;
                this.callbacks = callbacks;
            }

            public void ChainSelector(ISurrogateSelector selector)
            {
                inner.ChainSelector(selector);
            }

            public ISurrogateSelector GetNextSelector()
            {
                return inner?.GetNextSelector();
            }

            public ISerializationSurrogate GetSurrogate(Type type, StreamingContext context, out ISurrogateSelector selector)
            {
                selector = null;
                var surrogate = inner?.GetSurrogate(type, context, out selector);
                if (surrogate == null && !type.IsSerializable && !type.IsInterface && FormatterServices.IsSerializable(type))
                {
                    surrogate = new FieldSurrogate();
                }
                if (surrogate == null)
                {
                    return null;
                }
                selector = this;
                return new ConstructingSurrogate(surrogate, callbacks);
            }
        }

        private sealed class ConstructingSurrogate : ISerializationSurrogate
        {
            private readonly ISerializationSurrogate inner;
            private readonly List<KeyValuePair<IDeserializationCallback, DeserializationCallbackContext>> callbacks;

            public ConstructingSurrogate(ISerializationSurrogate inner, List<KeyValuePair<IDeserializationCallback, DeserializationCallbackContext>> callbacks)
            {
                this.inner = inner;
                this.callbacks = callbacks;
            }

            public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
            {
                inner.GetObjectData(obj, info, context);
            }

            public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
            {
                var constructor = obj.GetType().GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                // The object comes uninitialised; its parameterless constructor is run on it in place.
                constructor?.Invoke(obj, null);
                var result = inner.SetObjectData(obj, info, context, selector) ?? obj;
                var callback = inner as IDeserializationCallback;
                if (callback != null)
                {
                    callbacks.Add(new KeyValuePair<IDeserializationCallback, DeserializationCallbackContext>(callback, new DeserializationCallbackContext(result, info)));
                }
                return result;
            }
        }

        /// <summary>
        /// Writes and reads every instance field of a type that is registered as serializable.
        /// </summary>
        private sealed class FieldSurrogate : ISerializationSurrogate
        {
            public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
            {
                foreach (var field in InstanceFields(obj.GetType()))
                {
                    info.AddValue(field.DeclaringType.FullName + "+" + field.Name, field.GetValue(obj), field.FieldType);
                }
            }

            public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
            {
                foreach (var field in InstanceFields(obj.GetType()))
                {
                    field.SetValue(obj, info.GetValue(field.DeclaringType.FullName + "+" + field.Name, field.FieldType));
                }
                return obj;
            }

            private static IEnumerable<FieldInfo> InstanceFields(Type type)
            {
                for (; type != null && type != typeof(object); type = type.BaseType)
                {
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        yield return field;
                    }
                }
            }
        }
    }
}
