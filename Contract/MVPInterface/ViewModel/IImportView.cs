/*
 * Callbacks an import screen offers on top of IResult: showing a node's properties, listing stored
 * tags, and emailing a list of files.
 */
using System.Collections.Generic;

using Contract.MVPInterface.View;
using Contract.Model;

namespace Contract.MVPInterface.ViewModel
{
    public interface IImportView : IResult
    {
        void PopulateProperties(Node node);
        void PopulateStoredTags(string[] tags);
        void SendEmail(IList<string> files);
    }
}
