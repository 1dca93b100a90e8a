/*
 * Public entry point for recording and querying document actions. Current lazily binds to today's
 * history file, and Load switches to a named file in the History folder. Both constructors go
 * through Logger.Load, so Logger.Current points at the same file and the instance keeps that
 * logger. Add turns its arguments into a record element for the logger. Queries read every record,
 * skip the placeholder, map the rest to WorkFlowModel and filter them. The file is read when a
 * query is called, but records are parsed only when the result is enumerated.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Syletec.FenriRen.Workflow.Log;
using Syletec.FenriRen.Workflow.Model;

namespace Syletec.FenriRen.Workflow
{
    public class WorkFlowHistory : IWorkFlow
    {
        /// <summary>
        /// At 14:05:09 on 7 March 2024, this gives "03-07-2024 02:05:09 PM".
        /// </summary>
        private const string DateFormat = "MM-dd-yyyy hh:mm:ss tt";
        /// <summary>
        /// Set lazily by Current, or replaced by Load.
        /// </summary>
        private static WorkFlowHistory _workFlow;
        /// <summary>
        /// The logger captured at construction. A later Logger.Load does not change it.
        /// </summary>
        private readonly ILogger _logger;

        private WorkFlowHistory()
        {
            var dir = string.Format(@"{0}\History\", Directory.GetCurrentDirectory());

            // Builds the same path as Logger's default constructor, and replaces Logger.Current
            // with it.
            Logger.Load(string.Format(@"{0}History-{1}.xml", dir, DateTime.Now.ToString("MM-dd-yyyy", CultureInfo.InvariantCulture)));

            _logger = Logger.Current;
        }

        private WorkFlowHistory(string savingPath)
        {
            Logger.Load(savingPath);

            _logger = Logger.Current;
        }


        /// <summary>
        /// The file name is relative to the History folder, such as the output of ParseToFile. This
        /// replaces Current.
        /// </summary>
        public static void Load(string fileName)
        {
            var dir = string.Format(@"{0}\History\", Directory.GetCurrentDirectory());

            var path = string.Format(@"{0}{1}", dir, fileName);

            _workFlow = new WorkFlowHistory(path);
        }

        public static WorkFlowHistory Current
        {
            get { return _workFlow ?? (_workFlow = new WorkFlowHistory()); }
        }

        #region IWorkFlow Members

        public void Add(WorkFlowActionType action, string id, string file)
        {
            _logger.Insert(CreateAction(action, id, file));
        }

        public IEnumerable<WorkFlowModel> All()
        {
            return AllRecords();
        }

        public IEnumerable<WorkFlowModel> ByDate(DateTime startDate, DateTime endDate)
        {
            // Both ends are inclusive and whole timestamps are compared, so an endDate at midnight
            // leaves out the rest of that day.
            return AllRecords().Where(x => x.Date >= startDate && x.Date <= endDate);
        }

        public IEnumerable<WorkFlowModel> ByDocumentId(string id)
        {
            // Ordinal, case-sensitive match.
            return AllRecords().Where(x => x.Id.Equals(id));
        }

        public IEnumerable<WorkFlowModel> ByFile(string file)
        {
            return AllRecords().Where(x => x.FilePath.Equals(file));
        }

        #endregion

        private XElement CreateAction(WorkFlowActionType action, string id, string file)
        {
            // The date is written with a 12-hour clock plus AM/PM marker in the invariant culture
            // and read back with the same format, so any culture reads it.
            return new XElement(XmlNameProperties.Node,
                                new XAttribute(XmlNameProperties.NodeDateAttribute, DateTime.Now.ToString(DateFormat, CultureInfo.InvariantCulture)),
                                new XAttribute(XmlNameProperties.NodeDocumentIdAttribute, id),
                                new XAttribute(XmlNameProperties.NodeFileNameAttribute, file),
                                new XAttribute(XmlNameProperties.NodeWorkFlowActionAttribute, action.ToString()));
        }

        private IEnumerable<WorkFlowModel> AllRecords()
        {
            // Stays null only if the logger returns null.
            IEnumerable<WorkFlowModel> all = null;

            var records = _logger.Get();
            
            if (records != null)
                all = records.Where(x => !string.IsNullOrEmpty(x.Attribute(XmlNameProperties.NodeDateAttribute).Value))
                             .Select(
                                     x =>
                                     new WorkFlowModel()
                                         {
                                             Date = DateTime.ParseExact(x.Attribute(XmlNameProperties.NodeDateAttribute).Value, DateFormat, CultureInfo.InvariantCulture),
                                             FilePath = x.Attribute(XmlNameProperties.NodeFileNameAttribute).Value,
                                             Id = x.Attribute(XmlNameProperties.NodeDocumentIdAttribute).Value,
                                             Action = (WorkFlowActionType)Enum.Parse(typeof(WorkFlowActionType),
                                                                                     x.Attribute(XmlNameProperties.NodeWorkFlowActionAttribute).
                                                                                          Value)
                                         });

            return all;
        }
    }
}
