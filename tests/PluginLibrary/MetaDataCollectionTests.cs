using System.Collections.ObjectModel;
using System.ComponentModel;
using Norviren.Typhon.PluginHost;
using Xunit;

namespace Typhon.Tests.PluginLibrary
{
    public class MetaDataCollectionTests
    {
        private static readonly MetaData Title = new MetaData("Title", typeof(string), true);
        private static readonly MetaData Size = new MetaData("Size", typeof(long), true);

        private static ObservableCollection<MetaData> Entries() => new ObservableCollection<MetaData> { Title, Size };

        [Fact]
        public void SetsDefaultSortingByNameAndEntry()
        {
            var collection = new MetaDataCollection(Entries());
            Assert.Same(Size, collection.FindProperty("Size"));
            Assert.Null(collection.FindProperty("size"));
            Assert.False(collection.HasDefaultSorting);

            collection.SetDefaultSortProperty("Size");
            Assert.Same(Size, collection.DefaultSortProperty);
            Assert.Equal(ListSortDirection.Descending, collection.DefaultSortDirection);

            collection.SetDefaultSortProperty("Title", ListSortDirection.Ascending);
            Assert.Same(Title, collection.DefaultSortProperty);
            Assert.Equal(ListSortDirection.Ascending, collection.DefaultSortDirection);

            collection.SetDefaultSortProperty("Missing");
            Assert.Same(Title, collection.DefaultSortProperty);

            collection.SetDefaultSortProperty(new MetaData("Other", typeof(int), true), ListSortDirection.Descending);
            Assert.Same(Title, collection.DefaultSortProperty);
            Assert.True(collection.HasDefaultSorting);
        }
    }
}
