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

        [Fact]
        public void CopyingConstructorsKeepEntriesModeAndDefault()
        {
            var thumbnails = new MetaDataCollection(Entries(), MetaDataCollection.MetaDataMode.Thumbnail);
            Assert.Equal(2, thumbnails.Count);
            Assert.Equal(MetaDataCollection.MetaDataMode.Thumbnail, thumbnails.Mode);

            var sorted = new MetaDataCollection(Entries(), Size, ListSortDirection.Ascending);
            Assert.Same(Size, sorted.DefaultSortProperty);
            Assert.Equal(ListSortDirection.Ascending, sorted.DefaultSortDirection);
            Assert.Equal(MetaDataCollection.MetaDataMode.Dynamic, sorted.Mode);

            Assert.False(new MetaDataCollection(Entries(), new MetaData("Other", typeof(int), true)).HasDefaultSorting);
        }

        [Fact]
        public void OnlyTheErrorReplyStopsTheSteps()
        {
            Assert.False(DiagnosticsStepReply.Error.CanContinueAfter);
            Assert.Equal(DiagnosticsStepReply.StateEnum.Error, DiagnosticsStepReply.Error.State);
            Assert.True(DiagnosticsStepReply.Ok.CanContinueAfter);
            Assert.True(DiagnosticsStepReply.Warning.CanContinueAfter);
            Assert.True(DiagnosticsStepReply.Running.CanContinueAfter);
            Assert.Equal(DiagnosticsStepReply.StateEnum.Waiting, DiagnosticsStepReply.Waiting.State);
        }
    }
}
