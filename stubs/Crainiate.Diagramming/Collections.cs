// Part of the Crainiate.Diagramming stand-in; see Elements.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Crainiate.Diagramming.Collections
{
    /// <summary>
    /// A list that refuses removal unless made modifiable.
    /// </summary>
    public class List<T> : IEnumerable<T>
    {
        private readonly System.Collections.Generic.List<T> items = new System.Collections.Generic.List<T>();
        private bool modifiable;

        public int Count
        {
            get { return items.Count; }
        }

        public void SetModifiable(bool value)
        {
            modifiable = value;
        }

        public bool Remove(T item)
        {
            if (!modifiable)
            {
                throw new InvalidOperationException("The collection is read-only.");
            }
            return items.Remove(item);
        }

        internal void Add(T item)
        {
            items.Add(item);
        }

        internal void Clear()
        {
            items.Clear();
        }

        public IEnumerator<T> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// Elements by key. Add also appends the element to the model's drawn elements.
    /// </summary>
    public class KeyedElements<T> : IEnumerable<KeyValuePair<string, T>> where T : Element
    {
        private readonly Dictionary<string, T> items = new Dictionary<string, T>();
        private readonly List<Element> elements;

        internal KeyedElements(List<Element> elements)
        {
            this.elements = elements;
        }

        public T this[string key]
        {
            get { return items[key]; }
        }

        public int Count
        {
            get { return items.Count; }
        }

        public void Add(string key, T element)
        {
            items.Add(key, element);
            element.Key = key;
            elements.Add(element);
        }

        public bool Remove(string key)
        {
            return items.Remove(key);
        }

        public bool ContainsKey(string key)
        {
            return items.ContainsKey(key);
        }

        internal void Clear()
        {
            items.Clear();
        }

        public IEnumerator<KeyValuePair<string, T>> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
