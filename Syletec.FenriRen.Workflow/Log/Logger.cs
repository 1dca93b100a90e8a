/*
 * Keeps workflow records as child elements of one root element in an XML file, and shares one
 * instance through Current, which Load replaces. Every public call takes the instance lock and
 * reloads the file from disk, creating it with a placeholder record when it is absent, then works
 * on that fresh copy. Insert appends after the last child and rewrites the whole file. The default
 * constructor targets today's file in a History folder under the current directory.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System;

namespace Syletec.FenriRen.Workflow.Log
{
    internal sealed class Logger : ILogger
    {
        /// <summary>
        /// Created lazily by Current, or replaced by Load.
        /// </summary>
        private static Logger _current;
        private readonly object _locker;
        private readonly string _savingPath;
        /// <summary>
        /// Replaced on every LoadDocument, so it holds only the copy read by the latest call.
        /// </summary>
        private XDocument _document;

        public Logger()
        { 
            _locker = new object();

            // The trailing backslash lets the file name be appended directly.
            var dir = string.Format(@"{0}\History\", Directory.GetCurrentDirectory());

            // Today's file in the History folder, as WorkFlowHistory names it.
            _savingPath = string.Format(@"{0}History-{1}.xml", dir, DateTime.Now.ToString("MM-dd-yyyy", CultureInfo.InvariantCulture));

            // Only the folder is made here; the file is created on first access through
            // LoadDocument.
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);
        }

        /// <summary>
        /// Takes a full file path, unlike the public constructor, which uses today's file.
        /// </summary>
        private Logger(string savingPath)
        {

            _locker = new object();

            _savingPath = savingPath;
        }

        /// <summary>
        /// Without a prior Load, first access binds to today's file.
        /// </summary>
        public static Logger Current { get { return _current ?? (_current = new Logger()); } }

        public static void Load(string savingPath)
        {
            // Later reads of Current return this instance.
            _current = new Logger(savingPath);

            // A bare file name has no folder to make.
            var folder = Path.GetDirectoryName(savingPath);
            if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
                Directory.CreateDirectory(folder);
        }

        public string SavingPath
        {
            get { return _savingPath; }
        }

        public void Insert(XElement element)
        {
            lock (_locker)
            {
                LoadDocument();

                var history = _document.Element(XmlNameProperties.HeaderElement);

                // If the root does not have the expected name, nothing is inserted or saved.
                if (history == null)
                    return;

                // Relies on at least one existing child, which the placeholder record from
                // CreateDocument guarantees for new files; an emptied root makes Last throw.
                history.Elements().Last().AddAfterSelf(element);

                Save();
            }
        }

        /// <summary>
        /// Returns the first record whose document id equals the argument by ordinal comparison, or
        /// null. The placeholder's empty id matches "".
        /// </summary>
        public XElement Get(string id)
        {
            lock (_locker)
            {
                LoadDocument();

                var all = _document.Element(XmlNameProperties.HeaderElement).Elements();

                return all.Select(node => new { node, nodeId = node.Attribute(XmlNameProperties.NodeDocumentIdAttribute) })
                          .Where(e => e.nodeId.Value == id)
                          .Select(e => e.node)
                          .FirstOrDefault();
            }
        }

        /// <summary>
        /// The sequence is lazy over the document loaded by this call and includes the placeholder
        /// record.
        /// </summary>
        public IEnumerable<XElement> Get()
        {
            lock (_locker)
            {
                LoadDocument();

                return _document.Element(XmlNameProperties.HeaderElement).Elements();
            }
        }

        private void LoadDocument()
        {
            // After CreateDocument saves the new file, it is read back, so the loaded document
            // always matches the disk.
            if (!File.Exists(SavingPath))
                CreateDocument();

            _document = XDocument.Load(SavingPath);
        }

        /// <summary>
        /// The placeholder has every attribute empty; readers skip records with an empty date.
        /// </summary>
        private void CreateDocument()
        {
            _document = new XDocument(
                    new XElement(XmlNameProperties.HeaderElement,
                        new XElement(XmlNameProperties.Node,
                                    new XAttribute(XmlNameProperties.NodeDateAttribute, ""),
                                    new XAttribute(XmlNameProperties.NodeDocumentIdAttribute, ""),
                                    new XAttribute(XmlNameProperties.NodeFileNameAttribute, ""),
                                    new XAttribute(XmlNameProperties.NodeWorkFlowActionAttribute, ""))));

            Save();
        }
        /// <summary>
        /// Overwrites the file with the whole document.
        /// </summary>
        private void Save()
        {
            _document.Save(SavingPath);
        }
    }
}
