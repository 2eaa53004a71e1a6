/*
 * Holds search settings for a view and exposes Filter as a per-object predicate over newsgroups.
 * Each setter raises PropertyChanged with its property's name so that bindings refresh. Filter
 * joins three checks with logical AND, and the text check accepts a newsgroup whose name or
 * description contains SearchText, ignoring case under the current culture.
 */
namespace Norviren.Typhon.NorneDor.ViewModels
{
    using Usenet;
    using System;
    using System.ComponentModel;

    public class NewsgroupFilter : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public string SearchText
        {
            get
            {
                return _searchText;
            }

            set
            {
                _searchText = value;
                OnPropertyChanged("SearchText");
            }
        }
        /// <summary>
        /// Starts empty, so a new filter accepts every non-null Newsgroup until text is entered.
        /// </summary>
        private string _searchText = string.Empty;

        public string NewsgroupType
        {
            get
            {
                return _newsgroupType;
            }
            set
            {
                _newsgroupType = value;
                OnPropertyChanged("NewsgroupType");
            }
        }
        private string _newsgroupType = "All";

        public bool IsNotEroticChecked
        {
            get
            {
                return _isNotEroticChecked;
            }
            set
            {
                _isNotEroticChecked = value;
                OnPropertyChanged("IsNotEroticChecked");
            }
        }
        private bool _isNotEroticChecked = false;

        public Object ViewElement
        {
            get
            {
                return _viewElement;
            }
            set
            {
                _viewElement = value;
                OnPropertyChanged("ViewElement");
            }
        }
        private Object _viewElement;

        public bool Filter(Object obj)
        {
            // An object that is not a Newsgroup becomes null through the as-casts and is rejected
            // by IsTextFound, which runs first.
            return IsTextFound(obj as Newsgroup) && IsTypeAll(obj as Newsgroup) && IsNotErotic(obj as Newsgroup);
        }

        private bool IsTextFound(Newsgroup newsgroup)
        {
            if (newsgroup == null)
            {
                return false;
            }

            // Blank or whitespace-only search text matches everything; for example, "  " is
            // treated like no search at all.
            if (string.IsNullOrWhiteSpace(SearchText))
            {
                return true;
            }

            // A substring match in either the name or the description is enough; for example,
            // "comp" matches "alt.comp.misc" regardless of case.
            if (newsgroup.NewsgroupName.IndexOf(SearchText, StringComparison.CurrentCultureIgnoreCase) >= 0 || 
                newsgroup.Description.IndexOf(SearchText, StringComparison.CurrentCultureIgnoreCase) >= 0 )
            {
                return true;
            }

            return false;
        }

        private bool IsTypeAll(Newsgroup newsgroup)
        {
            return true;
        }

        private bool IsNotErotic(Newsgroup newsgroup)
        {
            return true;
        }

        public virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
