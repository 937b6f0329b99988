// Stand-in for ValreVex.Core.ConstructorDictionary (constructors found by reflection, by key).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ValreVex.Core
{
    /// <summary>
    /// An attribute that names the key under which <see cref="ConstructorDictionary{TBase,TKey}"/>
    /// files the class it is put on.
    /// </summary>
    public interface IDefinesConstructorDictionaryKey<TKey>
    {
        TKey DictionaryKey { get; }
    }

    /// <summary>
    /// Maps keys to constructors: every non-abstract class of an assembly that derives from TBase
    /// and has a public constructor with the given parameter types is filed under the key of each
    /// of its own (not inherited) attributes that implement
    /// <see cref="IDefinesConstructorDictionaryKey{TKey}"/>.
    /// </summary>
    public class ConstructorDictionary<TBase, TKey>
    {
        private readonly Dictionary<TKey, ConstructorInfo> m_constructors = new Dictionary<TKey, ConstructorInfo>();

        public ConstructorDictionary(Type[] constructorParameterTypes, Assembly assembly)
        {
            foreach (Type type in assembly.GetTypes())
            {
                if (type.IsAbstract || !typeof(TBase).IsAssignableFrom(type))
                {
                    continue;
                }

                ConstructorInfo constructor = type.GetConstructor(constructorParameterTypes);
                if (constructor == null)
                {
                    continue;
                }

                foreach (object attribute in type.GetCustomAttributes(false))
                {
                    if (attribute is IDefinesConstructorDictionaryKey<TKey> key)
                    {
                        m_constructors[key.DictionaryKey] = constructor;
                    }
                }
            }
        }

        /// <summary>
        /// The constructor filed under key (KeyNotFoundException when none).
        /// </summary>
        public ConstructorInfo this[TKey key]
        {
            get { return m_constructors[key]; }
        }

        /// <summary>
        /// Calls the constructor filed under key with args.
        /// </summary>
        public TBase CreateInstance(TKey key, params object[] args)
        {
            return (TBase)this[key].Invoke(args);
        }
    }
}
