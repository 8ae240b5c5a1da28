using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using Ccs;
using Velranex;
using Xunit;

namespace Tests.Ccs
{
    public class PartsListTypesTests
    {
        static HN_PartList_LengthArticlePart Bar(string article, double length, int quantity)
        {
            return new HN_PartList_LengthArticlePart { Article = article, Description = "", Length = length, Quantity = quantity, SurfaceFinish = "", Availability = "", Allocations = "" };
        }

        // The article-type tree of the parts-list window: the parts go under the kind of table they
        // are listed in, equal parts share one line of the tree, and a node without a part is left out.
        [Fact]
        public void ArticleTypeTreeGroupsEqualParts()
        {
            var presenter = (HN_PartsListPresenter)FormatterServices.GetUninitializedObject(typeof(HN_PartsListPresenter));
            var parts = new List<HN_PL_Part> { new HN_PL_Part(Bar("P1", 1200, 2)), new HN_PL_Part(Bar("P1", 1200, 3)), new HN_PL_Part(Bar("P1", 1300, 1)), new HN_PL_Part(null) };

            var tree = (HN_PL_PartsTypesContainer)typeof(HN_PartsListPresenter)
                .GetMethod("CreatePartsListWithArticleTypes", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(presenter, new object[] { parts });

            HN_PL_PartsTypesComposition kind = Assert.Single(tree.GetTypes());
            Assert.Equal(parts[0].GetOldPart().GetTypeOfDestinationTable(), kind.GetType());
            List<HN_PL_PartTypeContainer> lines = kind.GetPartsContainers();
            Assert.Equal(2, lines.Count);
            Assert.Equal(new[] { parts[0], parts[1] }, lines[0].GetParts());
            Assert.Equal(new[] { parts[2] }, lines[1].GetParts());
        }
    }
}
