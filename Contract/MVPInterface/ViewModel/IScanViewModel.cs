/*
 * Contract for the scanning screen: InitializeWIA prepares scanning, Scan runs it with the
 * Scanning and ScanCompleted events, and Save stores the Image with its Document, tags and
 * childcode.
 */
using System.Collections.Generic;
using Contract.Model;
using Contract.MVPInterface.View;
using System.Drawing;
using System;

namespace Contract.MVPInterface.ViewModel
{
    public interface IScanViewModel
    {
        string FilePath { get; }

        void InitializeWIA();

        /// <summary>
        /// This is an ordinary member because the interface does not extend IDisposable, so callers
        /// must call it themselves and a using block will not accept this type.
        /// </summary>
        void Dispose();

        void Scan();

        void LoadCategory();

        void LoadChildCodes();

        void LoadTags();

        void GetNode(string nodeId);

        void SetImageTitle(string childcode);

        void Save(Image image, Document document, IList<string> tags, string childcode, string filepath);

        event EventHandler Scanning;

        event EventHandler ScanCompleted;

        string GetNodeName(string id);
    }
}
