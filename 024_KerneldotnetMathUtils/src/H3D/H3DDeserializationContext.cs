/*
 * Rebuilds an object graph from an H3D stream. ReadHeader checks the "H3D" marker and keeps the
 * next byte as VersionNumber. The shared BinaryFormatter then yields an H3DRoot, and its
 * attachments become a lookup. ToObject converts the root proxy, and proxies call back into
 * ToObject for their children, so the map filled during one Deserialize call gives one object per
 * cached proxy. The map and attachments are emptied before Deserialize returns.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters.Binary;
using Kernel.dotnet.Utils;

#endregion

namespace Kernel.dotnet.MathUtils.H3D
{
  [Serializable]
  public class H3DDeserializationContextBase: IEqualityComparer<IH3DProxy>
  {
    private Dictionary<IH3DProxy, IH3DSerializable> _map = new Dictionary<IH3DProxy, IH3DSerializable>();
    private Dictionary<string, object> _attachments = new Dictionary<string, object>();
    private static readonly BinaryFormatter _formatter = new BinaryFormatter();
    /// <summary>
    /// Counts up from zero over the context's lifetime; Deserialize clears the maps but does not
    /// reset this counter.
    /// </summary>
    private int _idCounter = 0;

    public int VersionNumber { get; private set; }
    public bool DeserializingRoot { get; set; }

    public TObject ToObject<TObject>(IH3DProxy proxy) where TObject: IH3DSerializable
    {
      IH3DSerializable ret;
      if (proxy == null) ret = null;
      else if (typeof(TObject).IsValueType) //for structs it's the same as constructors
      {
        // Value-type results skip the map, so every request builds a fresh copy.
        ret = proxy.ToObject(this);
      }
      else if (!_map.TryGetValue(proxy, out ret))
      {
        // On the first request for this proxy, the result is built and stored, so later requests
        // for it return the same instance.
        ret = proxy.ToObject(this);
        _map[proxy] = ret;
      }

      return (TObject)ret;
    }

    public int GenerateNextSubobjectId() { return _idCounter++; }

    /// <summary>
    /// Throws KeyNotFoundException for an unknown id; attachments are present only while
    /// Deserialize is running.
    /// </summary>
    public object GetAttachment(string id) { return _attachments[id]; }

    public TObject Deserialize<TObject>(Stream stream) where TObject: IH3DSerializable
    {
      ReadHeader(stream);
      DeserializingRoot = true;
      _formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
      _formatter.Binder = new VersionIndependentSerializationBinder();
      var root = (H3DRoot)_formatter.Deserialize(stream);
      _attachments = root.Attachments.ToDictionary();
      var ret = ToObject<TObject>(root.Data);
      _map.Clear();
      _attachments.Clear();
      return ret;
    }

    private void ReadHeader(Stream stream)
    {
      var br = new BinaryReader(stream);
      var headerChars = new char[3];
      if (br.Read(headerChars, 0, 3) != 3) throw new H3DSerializationException("H3D header not found in stream!");
      if (new string(headerChars) != "H3D") throw new H3DSerializationException("H3D header not found in stream!");
      var versionBytes = new byte[1];
      if (br.Read(versionBytes, 0, 1) != 1) throw new H3DSerializationException("Unexpected end of file!");
      VersionNumber = versionBytes[0];
    }

    /// <summary>
    /// Compares by reference identity: == on interface types compares references, and
    /// RuntimeHelpers.GetHashCode ignores any GetHashCode override.
    /// </summary>
    bool IEqualityComparer<IH3DProxy>.Equals(IH3DProxy x, IH3DProxy y) { return x == y; }
    int IEqualityComparer<IH3DProxy>.GetHashCode(IH3DProxy obj) { return RuntimeHelpers.GetHashCode(obj); }
  }

  public class H3DSerializationException: Exception
  {
    public H3DSerializationException(string message)
      : base(message) { }
  }
}
