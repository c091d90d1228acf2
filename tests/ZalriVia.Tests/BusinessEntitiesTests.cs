using System.Linq;
using Xunit;
using ZalriVia.Business.Entities;

namespace ZalriVia.Tests
{
    public class BusinessEntitiesTests
    {
        private static FolderStructureClass Tree()
        {
            var tree = new FolderStructureClass(1);
            tree.Folders.Add(new FolderStructureClass.FolderStructure { ID = 2, Name = "Roads", ParentID = FolderStructureClass.TopLevelID });
            tree.Folders.Add(new FolderStructureClass.FolderStructure { ID = 7, Name = "North", ParentID = 2 });
            tree.Folders.Add(new FolderStructureClass.FolderStructure { ID = 4, Name = "Pipes", ParentID = FolderStructureClass.TopLevelID });
            return tree;
        }

        [Fact]
        public void PlansOfAFolderIncludeThoseOfItsSubfoldersOnly()
        {
            var plans = new[] { new PlanClass { FolderID = 7 }, new PlanClass { FolderID = 4 }, new PlanClass { FolderID = 2 } };

            var found = Tree().GetAllPlansInFolderAndSubFolder(new FolderStructureClass.FolderStructure { ID = 2 }, plans);

            Assert.Equal(new long[] { 7, 2 }, found.Select(p => p.FolderID));
        }

        [Fact]
        public void ANewFolderGetsTheIdAfterTheLargest()
        {
            Assert.Equal(8, Tree().GetNewFolderID());
        }
    }
}
