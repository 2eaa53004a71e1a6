/*
 * Describes one user comment: its author, its text, a numeric rating and when it was created.
 */
using System;

namespace Norviren.Typhon.PluginHost
{
  public interface IComment
  {
    int Rating { get; set; }
    string Author { get; set; }
    string Text { get; set; }
    DateTime Created { get; set; }
  }
}
