namespace ViewModels
{
    /// <summary>
    /// The view model of an entry view; nothing in the tree says what it holds.
    /// </summary>
    public class EntryViewModel
    {
    }
}
