/*
 * Envelope that the binary formatter writes and reads: the root proxy plus named attachments,
 * stored as an array of id/data pairs and turned back into a dictionary on load.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace Kernel.dotnet.MathUtils.H3D
{
  [Serializable]
  internal class H3DRoot
  {
    public IH3DProxy Data;
    public AttachmentCollection Attachments;
  }

  [Serializable]
  internal class AttachmentCollection
  {
    public Attachment[] Attachments;

    public AttachmentCollection(Dictionary<string, object> attachmentMap) { Attachments = attachmentMap.Select(kv => new Attachment { Id = kv.Key, Data = kv.Value }).ToArray(); }

    /// <summary>
    /// ToDictionary throws ArgumentException if two entries share an Id.
    /// </summary>
    public Dictionary<string, object> ToDictionary() { return Attachments.ToDictionary(a => a.Id, a => a.Data); }
  }

  [Serializable]
  internal class Attachment
  {
    public string Id;
    public object Data;
  }
}
