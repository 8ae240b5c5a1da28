/*
 * Zeroed gives native structs with every byte cleared, from unmanaged memory sized by sizeof(T).
 * These structs back an HN_MachineRankingItem, whose change flags are checked as its not-allowed
 * articles list changes.
 */
using System.Runtime.InteropServices;
using Kernel.dotnet.Machine;
using Xunit;

namespace Tests.KernelParts
{
    public class MachineTests
    {
        private static unsafe T* Zeroed<T>() where T : unmanaged
        {
            byte* p = (byte*)Marshal.AllocHGlobal(sizeof(T));
            for (int i = 0; i < sizeof(T); i++) p[i] = 0;
            return (T*)p;
        }

        [Fact]
        public unsafe void MachineRankingItem_TracksChangesOfItsNotAllowedArticles()
        {
            var machine = new HN_MachineRankingItem(Zeroed<H_Machine>(), true, 3, false, Zeroed<ArticleCollection>(), null);
            Assert.Empty(machine.NotAllowedArticles);
            Assert.False(machine.CollectionHasChanges);

            var article = new HN_MachineLengthArticle(null) { ArticleId = "A-100" };
            machine.NotAllowedArticles.Add(article);
            // Adding one article sets the flag and removing it clears it again, so the flag
            // follows whether the contents differ from the start.
            Assert.True(machine.CollectionHasChanges);
            machine.NotAllowedArticles.Remove(article);
            Assert.False(machine.CollectionHasChanges);

            // LanguageObjectInfo overwrites the passed text with an empty string here, replacing
            // "old".
            string text = "old";
            machine.LanguageObjectInfo(ref text);
            Assert.Equal("", text);
            machine.EditObjectInfo();
            Assert.False(machine.DescriptionHasChanges);
            machine.Dispose();
        }
    }
}
