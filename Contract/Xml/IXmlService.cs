/*
 * Maps node ids to image paths. Insert and Update are separate calls, so Contains can decide which
 * to use. DeleteRecord drops an id, and GetAllImageLocations lists every stored path.
 */
using System.Collections.Generic;

namespace Contract.Xml
{
    public interface IXmlService
    {
        void InsertImageLocation(string nodeId, string imagePath);

        bool Contains(string nodeId);

        string GetImageLocation(string nodeId);

        void UpdateImageLocation(string nodeId, string imagePath);

        IList<string> GetAllImageLocations();

        void DeleteRecord(string nodeId);
    }
}
