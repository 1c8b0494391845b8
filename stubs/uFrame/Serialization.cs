// Stand-in for uFrame (view-model serialization), written from this project's calls.
namespace uFrame.Kernel.Serialization
{
    using System.Collections.Generic;
    using uFrame.MVVM.ViewModels;

    /// <summary>Named values that a view model's Write puts and its Read takes back.</summary>
    public interface ISerializerStream
    {
        /// <summary>Whether view models write and read their collections too.</summary>
        bool DeepSerialize { get; }

        void SerializeInt(string name, int value);
        void SerializeBool(string name, bool value);
        void SerializeString(string name, string value);
        void SerializeArray<T>(string name, IEnumerable<T> items) where T : ViewModel;

        int DeserializeInt(string name);
        bool DeserializeBool(string name);
        string DeserializeString(string name);
        IEnumerable<T> DeserializeObjectArray<T>(string name) where T : ViewModel;
    }
}

namespace uFrame.Serialization
{
    using System;
    using System.Collections.Generic;
    using uFrame.Json;
    using uFrame.Kernel;
    using uFrame.Kernel.Serialization;
    using uFrame.MVVM.ViewModels;

    /// <summary>
    /// A stream over a JSON object: write into a new one and take ToString(), or read from JSON
    /// text. A missing name reads as 0, false or null. Array items are view models, each written
    /// as its own object and read back into a new view model of T (made with the kernel's event
    /// aggregator).
    /// </summary>
    public class JsonStream : ISerializerStream
    {
        readonly JSONClass node;

        public JsonStream() : this(new JSONClass()) { }

        public JsonStream(string json) : this((JSONClass)JSON.Parse(json)) { }

        JsonStream(JSONClass node)
        {
            this.node = node;
            DeepSerialize = true;
        }

        public bool DeepSerialize { get; set; }

        public void SerializeInt(string name, int value) { node.Add(name, new JSONData(value)); }
        public void SerializeBool(string name, bool value) { node.Add(name, new JSONData(value)); }
        public void SerializeString(string name, string value) { node.Add(name, new JSONData(value)); }

        public void SerializeArray<T>(string name, IEnumerable<T> items) where T : ViewModel
        {
            var array = new JSONArray();
            foreach (var item in items)
            {
                var itemStream = new JsonStream(new JSONClass()) { DeepSerialize = DeepSerialize };
                item.Write(itemStream);
                array.Add(itemStream.node);
            }
            node.Add(name, array);
        }

        public int DeserializeInt(string name) { return node[name].AsInt; }
        public bool DeserializeBool(string name) { return node[name].AsBool; }
        public string DeserializeString(string name) { return node[name].AsString; }

        public IEnumerable<T> DeserializeObjectArray<T>(string name) where T : ViewModel
        {
            var items = new List<T>();
            var array = node[name] as JSONArray;
            if (array == null) return items;
            foreach (JSONClass itemNode in array)
            {
                var item = (T)Activator.CreateInstance(typeof(T), new object[] { uFrameKernel.EventAggregator });
                item.Read(new JsonStream(itemNode) { DeepSerialize = DeepSerialize });
                items.Add(item);
            }
            return items;
        }

        public override string ToString() { return node.ToString(); }
    }
}
