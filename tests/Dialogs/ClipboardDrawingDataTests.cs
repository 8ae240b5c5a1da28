using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using HClipboard;
using Xunit;

namespace Tests.Dialogs
{
    /// <summary>
    /// Copied drawing data goes to the clipboard as a serialized object and comes back as a new one
    /// holding the same native containers' content.
    /// </summary>
    public unsafe class ClipboardDrawingDataTests
    {
        [Fact]
        public void CopiedDataComesBackFromTheClipboardStream()
        {
            var stream = new MemoryStream();
            using (var copied = new HN_ClipboardDrawingData())
            {
                ((byte*)copied.GetViews())[0] = 7;
                ((byte*)copied.GetTexts())[5] = 9;
                new BinaryFormatter().Serialize(stream, copied);
            }

            stream.Position = 0;
            using (var pasted = (HN_ClipboardDrawingData)new BinaryFormatter().Deserialize(stream))
            {
                Assert.Equal(7, ((byte*)pasted.GetViews())[0]);
                Assert.Equal(9, ((byte*)pasted.GetTexts())[5]);
                Assert.Equal(0, ((byte*)pasted.GetBitmaps())[0]);
            }
        }
    }
}
