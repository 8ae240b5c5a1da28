/*
 * A process-wide factory turns a type-name key into a new, empty clipboard object. The private
 * constructor registers the edge, node and infill reference types. Create builds a fresh instance
 * for a known key and returns null otherwise.
 */
using Kernel.dotnet.Framework;

using System;
using System.Collections.Generic;

namespace Kernel.dotnet
{
    public abstract class IFactoryItem
    {
        public abstract IClippable Create();
    }

    /// <summary>
    /// The new() constraint needs a public parameterless constructor on T, such as
    /// NodeTypeReferencePtr's.
    /// </summary>
    public class FactoryItem<T> : IFactoryItem where T : IClippable, new()
    {
        public override IClippable Create()
        {
            return new T();
        }
    }

    public class ClippableFactory
    {
        /// <summary>
        /// Built once, when the type initializes.
        /// </summary>
        private static readonly ClippableFactory m_instance = new ClippableFactory();

        private Dictionary<String, IFactoryItem> m_map;

        public static ClippableFactory GetInstance()
        {
            return m_instance;
        }

        public IClippable Create(String key)
        {
            if (m_map.ContainsKey(key))
            {
                return this.m_map[key].Create();
            }
            return null;
        }

        public void Register(String key, IFactoryItem obj)
        {
            // The first registration for a key wins; later ones are ignored without error.
            if (!m_map.ContainsKey(key))
            {
                m_map.Add(key, obj);
            }
        }

        private ClippableFactory(ClippableFactory cpy)
        {
            throw new InvalidOperationException("singleton cannot be copy-constructed");
        }

        private ClippableFactory()
        {
            this.m_map = new Dictionary<string, IFactoryItem>();

            Register("EdgeTypeReferencePtr", new FactoryItem<EdgeTypeReferencePtr>());
            Register("NodeTypeReferencePtr", new FactoryItem<NodeTypeReferencePtr>());
            Register("InfillTypeReferencePtr", new FactoryItem<InfillTypeReferencePtr>());
        }

    }


}
