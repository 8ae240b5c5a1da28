/*
 * Writes an object graph as an H3D stream: a header of "H3D" and a version byte, then one
 * BinaryFormatter payload holding the root proxy and the stored attachments. Objects build their
 * own proxies through ToProxy and call back into it for their children. A reference-type object
 * met again reuses its cached proxy, while value types get a new proxy each time. The map and
 * attachments are cleared after every Serialize call, so one context can be reused.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using Kernel.dotnet.Utils;

#endregion

namespace Kernel.dotnet.MathUtils.H3D
{
  [Serializable]
  public class H3DSerializationContextBase: IEqualityComparer<IH3DSerializable>
  {
    private Dictionary<IH3DSerializable, IH3DProxy> _map = new Dictionary<IH3DSerializable, IH3DProxy>();
    private Dictionary<string, object> _attachments = new Dictionary<string, object>();
    private static readonly BinaryFormatter _formatter = new BinaryFormatter();
    public const string HeaderStart = "H3D";
    public const int VersionNumber = 1;

    public TProxy ToProxy<TProxy>(IH3DSerializable obj) where TProxy: IH3DProxy
    {
      IH3DProxy proxy;
      if (obj == null) proxy = null;
      else if (obj.GetType().IsValueType)
      {
        proxy = obj.ToProxy(this);
      }
      else if (!_map.TryGetValue(obj, out proxy))
      {
        proxy = obj.ToProxy(this);
        // The proxy is cached so that later references to the same object share it within this
        // Serialize call.
        _map[obj] = proxy;
      }

      return (TProxy)proxy;
    }

    /// <summary>
    /// The first data stored under an id wins; later stores with the same id are ignored.
    /// </summary>
    public void StoreAttachment(string id, object data) { if (!_attachments.ContainsKey(id)) _attachments[id] = data; }

    bool IEqualityComparer<IH3DSerializable>.Equals(IH3DSerializable x, IH3DSerializable y) { return x == y; }
    int IEqualityComparer<IH3DSerializable>.GetHashCode(IH3DSerializable obj) { return RuntimeHelpers.GetHashCode(obj); }

    public void Serialize(IH3DSerializable obj, Stream stream)
    {
      WriteHeader(stream);
      var rootProxy = ToProxy<IH3DProxy>(obj);
      var h3dRoot = new H3DRoot {Data = rootProxy, Attachments = new AttachmentCollection(_attachments)};
      _formatter.Serialize(stream, h3dRoot);
      _map.Clear();
      _attachments.Clear();
    }

    private static void WriteHeader(Stream stream)
    {
      char[] headerChars = HeaderStart.ToArray();
      var bw = new BinaryWriter(stream);
      bw.Write(headerChars);
      // The version is written as a single byte, matching the one byte that ReadHeader reads back.
      bw.Write((byte)VersionNumber);
    }
  }
}
