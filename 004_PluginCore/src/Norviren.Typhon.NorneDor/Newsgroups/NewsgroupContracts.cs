/*
 * Declares a save contract with separate regular and final saves, and a newsgroup category holding
 * a name, selection flag, icon path, plugin name and its Newsgroup list.
 */
using System.Collections.Generic;
using Usenet;

namespace Norviren.Typhon.NorneDor.Newsgroups
{
    public interface IPersistable
    {
        void Save();

        void FinalSave();
    }

    public interface INewsgroupCategory
    {
        string CategoryName { get; set; }

        bool IsSelected { get; set; }

        List<Newsgroup> Newsgroups { get; set; }

        string IconPath { get; set; }

        string PluginName { get; set; }

        void AddNewsgroup(Newsgroup newsgroup);

        void RemoveNewsgroup(Newsgroup newsgroup);
    }
}
