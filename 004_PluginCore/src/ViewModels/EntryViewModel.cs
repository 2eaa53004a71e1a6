namespace ViewModels
{
    /// <summary>
    /// The view model of an entry view.
    /// </summary>
    public class EntryViewModel
    {
    }
}
