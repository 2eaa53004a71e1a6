/*
 * Filter choice: all items, only the selected ones, or only the unselected ones.
 */
using System.Windows;

namespace Norviren.Typhon.PluginHost.Services
{
  public enum SelectionState
  {
    All,
    
    Selected,
    
    NotSelected
  }
}
