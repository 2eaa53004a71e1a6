/*
 * Serializable data-contract model that pairs an article group name with an observable collection
 * of article headers and a boolean status.
 */
namespace Norviren.Typhon.NorneDor.Models
{
    using System.ComponentModel;
    using Collections;
    using NewsgroupReading;
    using System.Runtime.Serialization;

    [DataContract]
    public class ArticleGroup : INotifyPropertyChanged
    {
        [DataMember]
        public string ArticleGroupName { get; set; }

        [DataMember]
        public Elnolin.Collections.ObservableCollection<ArticleHeaderEntry> ArticleHeaders { get; set; }

        [DataMember]
        public bool Status { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Recomputed from Status through NewsgroupStatus.Parse on each read, and not serialized
        /// because it has no DataMember.
        /// </summary>
        public string ArticleGroupStatus
        {
            get
            {
                return NewsgroupStatus.Parse(Status).ToString();
            }
        }

        /// <summary>
        /// Listeners are notified only when a caller invokes this, since none of the properties
        /// call it themselves.
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
