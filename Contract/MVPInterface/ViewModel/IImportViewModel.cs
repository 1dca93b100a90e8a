/*
 * Contract behind the import screen: it supplies categories, node ids, tags and a filter string,
 * then stores a Document under a node id with its tags through Save (one filepath) or SaveFolder
 * (a path).
 */
using System.Collections.Generic;
using Contract.Model;

namespace Contract.MVPInterface.ViewModel
{
    public interface IImportViewModel
    {
        string FilePath { get; }

        IList<string> FilePaths { get; }

        IList<string> GetFileCategories();

        IList<string> GetNodeNameIds();

        void LoadTags();

        void GetNode(string nodeId);

        void Save(Document document, IList<string> tags, string nodeId, string filepath);

        string GetFilters();

        string GetNodeName(string id);

        /// <summary>
        /// Parameter order differs from Save: path comes before tags here, although the compiler
        /// catches a swap because the types differ.
        /// </summary>
        void SaveFolder(Document document, string nodeId, string path, IList<string> tags);
    }
}
