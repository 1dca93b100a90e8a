/*
 * Acts as the application's service hub: it creates the document and registry services on request,
 * opens a database file into a ServiceModel, and forwards each data operation to that model.
 * LoadDatabase keeps the model for its own forwarding methods and also registers it in
 * ObjectInstance under IServiceModel, where the view models look it up. The registry path and the
 * connection-string templates come from configuration keys read through Extensions.Configuration.
 * Each IServiceModel member here needs a database to be loaded first, because each one calls the
 * stored model without a check.
 */
using System;
using System.ServiceModel;
using System.ServiceProcess;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;

using Data;
using Contract.Service;
using Contract;
using Syletec.FenriRen.Workflow.Log;
using Contract.Model;
using Contract.Helper;
using System.Diagnostics;
using Contract.Repository;

namespace Behavior
{
    public class ServiceBehavior : IServiceContract, IServiceModel, IUnitOfWork
    {
        #region Private Members

        private IDocumentService _docservice = null;
        private IRegistryService _regservice = null;
        private readonly ILogger _logservice = null;
        private IServiceModel _modelsvc = null;
        private string _path = string.Empty;

        private bool _enablelog;

        public bool EnableLog
        {
            get { return _enablelog; }
            set { _enablelog = value; }
        }

        #endregion

        #region IServiceContract Members

        /// <summary>
        /// Creates the service named by the interface type at most once. It returns true only when
        /// it built a new instance, and false for an existing service, an unrecognised type, or any
        /// exception during construction.
        /// </summary>
        public bool CreateService(Type type)
        {
            bool result = false;


            try
            {
                // Types are compared by exact equality, so only the interface types themselves
                // match, not types that implement them.
                if (type.Equals(typeof(IDocumentService)))
                {

                    if (_docservice == null)
                    {
                        _docservice = new DocumentServiceHandler();
                        result = true;
                    }
                }
                else if (type.Equals(typeof(ILogger)))
                {

                    if (_logservice == null)
                    {
                    }
                }
                else if (type.Equals(typeof(IRegistryService)))
                {

                    if (_regservice == null)
                    {
                        // The path comes from the REGISTRY_PATH setting; if that is empty, the
                        // constructor throws, the catch below turns this into false, and the
                        // service stays null.
                        _regservice = new RegistryServiceHandler(Extensions.Configuration("REGISTRY_PATH"));
                        result = true;
                    }
                }



            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// Needs CreateService(typeof(IRegistryService)) to have succeeded, otherwise it throws.
        /// Initialize runs before Create. Create's result is ignored here, and when Create fails
        /// the registry service keeps no open key and its value methods do nothing.
        /// </summary>
        public void LoadRegistry()
        {

            if (_regservice == null)
                throw new System.ArgumentNullException("Registry");

            _regservice.Initialize();
            _regservice.Create();
        }

        /// <summary>
        /// Validates the file, then builds the model from the CONNECTION_STRING template, whose {0}
        /// is replaced by the file path. For example, the template "Data Source={0}" with the path
        /// C:\data\app.sdf gives "Data Source=C:\data\app.sdf". Both checks run before any state
        /// changes, so a bad path keeps the previous model and location.
        /// </summary>
        public void LoadDatabase(string filepath)
        {
            try
            {

                if (string.IsNullOrEmpty(filepath))
                    throw new System.ArgumentNullException("Database Path");

                if (!File.Exists(filepath))
                    throw new System.IO.FileNotFoundException("Database Not found");

                _path = filepath;

                var connectionstring = string.Format(Extensions.Configuration("CONNECTION_STRING"), filepath);
                _modelsvc = new ServiceModel(connectionstring);

                // The view models resolve the model of the last database loaded.
                ObjectInstance.Instance[typeof(IServiceModel)] = _modelsvc;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Follows the same flow as the single-argument overload, but the template is chosen by
        /// repository type and the type is also passed to ServiceModel.
        /// </summary>
        public void LoadDatabase(string filepath, Contract.Enum.RepositoryType type)
        {

            try
            {
                if (string.IsNullOrEmpty(filepath))
                    throw new System.ArgumentNullException("Database Path");

                if (!File.Exists(filepath))
                    throw new System.IO.FileNotFoundException("Database Not found");

                _path = filepath;

                var connectionstring = string.Format(GetConnectionString(type), filepath);
                _modelsvc = new ServiceModel(connectionstring, type);

                ObjectInstance.Instance[typeof(IServiceModel)] = _modelsvc;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Maps each of the three repository types to its configuration key. Any other value leaves
        /// the result empty, and formatting an empty template gives an empty connection string.
        /// </summary>
        private string GetConnectionString(Contract.Enum.RepositoryType type)
        {
            string result = string.Empty;

            switch (type)
            {
                case Contract.Enum.RepositoryType.Access:
                    result = Extensions.Configuration("ACCESS_CONNECTION_STRING");
                    break;
                case Contract.Enum.RepositoryType.SqlServer:
                    result = Extensions.Configuration("SQL_SERVER_CONNECTION_STRING");
                    break;
                case Contract.Enum.RepositoryType.SqlCe:
                    result = Extensions.Configuration("SQL_CE_CONNECTION_STRING");
                    break;
            }

            return result;
        }

        /// <summary>
        /// Matches by process name, so any other process that shares the executable's name also
        /// counts.
        /// </summary>
        public bool RunSingleProcess()
        {
            bool ret = false;

            try
            {

                // The count includes this process, so only it alone counts as a single run. Any
                // failure while listing processes gives false.
                Process[] processes = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);

                if (processes.Length <= 1)
                    ret = true;
            }
            catch
            {
            }

            return ret;
        }

        /// <summary>
        /// Holds the file path of the last database that passed validation; it is empty until the
        /// first LoadDatabase.
        /// </summary>
        public string DatabaseLocation { get { return _path; } }

        #endregion

        #region IServiceModel Members

        /// <summary>
        /// From here on, each member forwards to the model created by LoadDatabase, so before a
        /// database is loaded each one throws NullReferenceException.
        /// </summary>
        public void Test()
        {
            _modelsvc.Test();
        }

        public IList<Parent> GetAllParentsAndChilds()
        {
            return _modelsvc.GetAllParentsAndChilds();
        }

        public IList<string> GetAllNodeIdName()
        {
            return _modelsvc.GetAllNodeIdName();
        }

        public string GetNodeName(string nodeId)
        {
            return _modelsvc.GetNodeName(nodeId);
        }

        public int CountNode()
        {
            return _modelsvc.CountNode();
        }

        public string GetAvailableId()
        {
            return _modelsvc.GetAvailableId();
        }

        public SelectedChildObject GetProperty(string childcode)
        {
            return _modelsvc.GetProperty(childcode);
        }

        public SelectedChildObject GetPropertyWithSingleDoc(string childcode, string documentid)
        {
            return _modelsvc.GetPropertyWithSingleDoc(childcode, documentid);
        }

        public IList<SearchResultObject> SearchByChildcode(string childcode)
        {
            return _modelsvc.SearchByChildcode(childcode);
        }

        public IList<SearchResultObject> SearchByName(string name)
        {
            return _modelsvc.SearchByName(name);
        }

        public IList<SearchResultObject> SearchByPostCode(string postcode)
        {
            return _modelsvc.SearchByPostCode(postcode);
        }

        public IList<SearchResultObject> SearchByDocRef(string docref)
        {
            return _modelsvc.SearchByDocRef(docref);
        }

        public IList<SearchResultObject> SearchByEmail(string email)
        {
            return _modelsvc.SearchByEmail(email);
        }

        public IList<SearchResultObject> SearchByTelephone(string telephone)
        {
            return _modelsvc.SearchByTelephone(telephone);
        }

        /// <summary>
        /// An end date left at its default empty string is passed on as empty; how that is read is
        /// up to the model.
        /// </summary>
        public IList<SearchResultObject> SearchByDocDate(string startdate, string enddate = "")
        {
            return _modelsvc.SearchByDocDate(startdate, enddate);
        }

        public IList<SearchResultObject> SearchByScanDate(string startdate, string enddate = "")
        {
            return _modelsvc.SearchByScanDate(startdate, enddate);
        }

        /// <summary>
        /// The document browser reads the path with GetDocumentPath before calling this, and
        /// deletes the file only afterwards.
        /// </summary>
        public bool DeleteDocument(string documentid)
        {
            return _modelsvc.DeleteDocument(documentid);
        }

        public IList<string> GetAll(int key)
        {
            return _modelsvc.GetAll(key);
        }

        /// <summary>
        /// Called by the scan view model after it has written the image file, with the node id and
        /// the document record.
        /// </summary>
        public void InsertDocumentNode(string nodeId, Document document)
        {
            _modelsvc.InsertDocumentNode(nodeId, document);
        }

        public IList<string> GetChildcode(string category, string value)
        {
            return _modelsvc.GetChildcode(category, value);
        }

        public bool Save(SelectedChildObject child)
        {
            return _modelsvc.Save(child);
        }

        /// <summary>
        /// Gives the stored path of the document, which the document browser joins onto the child's
        /// document folder.
        /// </summary>
        public string GetDocumentPath(string documentid)
        {
            return _modelsvc.GetDocumentPath(documentid);
        }

        /// <summary>
        /// Called once per tag by the scan view model; a tag that fails is printed there and the
        /// remaining tags still go in.
        /// </summary>
        public void InsertDocumentTag(string tag, string documentId)
        {
            _modelsvc.InsertDocumentTag(tag, documentId);
        }

        public IList<SearchDocumentObject> GetAllNodeDocuments()
        {
            return _modelsvc.GetAllNodeDocuments();
        }

        public IList<SearchTagObject> GetAllChildDocumentTags()
        {
            return _modelsvc.GetAllChildDocumentTags();
        }

        public void UpdateParent(string parentcode, string mobile, string telephone, string email, string address1, string address2, string address3, string address4)
        {
            _modelsvc.UpdateParent(parentcode, mobile, telephone, email, address1, address2, address3, address4);
        }

        public void UpdateChild(string childcode, string forename, string surname)
        {
            _modelsvc.UpdateChild(childcode, forename, surname);
        }

        public void UpdateDocument(string documentid, string title, string docreference, string memo, string documentDate, string documentScanDate)
        {
            _modelsvc.UpdateDocument(documentid, title, docreference, memo, documentDate, documentScanDate);
        }

        public void SaveChanges()
        {
            
        }

        public IList<string> GetAllTags()
        {
            return _modelsvc.GetAllTags();
        }

        public IList<string> GetAllCategories()
        {
            return _modelsvc.GetAllCategories();
        }

        /// <summary>
        /// The ref exception is handed straight to the model, so whatever the model sets there
        /// reaches the caller.
        /// </summary>
        public bool UpdateDocumentId(string currentid, string newid, ref Exception ex)
        {
            return _modelsvc.UpdateDocumentId(currentid, newid, ref ex);
        }

        public IList<Node> GetAllNodes()
        {
            return _modelsvc.GetAllNodes();
        }

        public Node GetNodeWithDocuments(string id)
        {
            return _modelsvc.GetNodeWithDocuments(id);
        }

        public Node GetNode(string id)
        {
            return _modelsvc.GetNode(id);
        }

        public IList<Node> GetAllNodesWithDocuments()
        {
            return _modelsvc.GetAllNodesWithDocuments();
        }

        public void InsertNode(Node node)
        {
            _modelsvc.InsertNode(node);
        }

        public int InsertNodeType(string nodeType)
        {
            return _modelsvc.InsertNodeType(nodeType);
        }

        public bool HasNodeRecord(string nodeId)
        {
            return _modelsvc.HasNodeRecord(nodeId);
        }

        public void UpdateNode(Node node)
        {
            _modelsvc.UpdateNode(node);
        }


        public void DeleteNode(string id)
        {
            _modelsvc.DeleteNode(id);
        }


        public IList<Node> SearchNode(string key)
        {
            return _modelsvc.SearchNode(key);
        }

        public IList<DocumentTag> GetAllDocumentTag()
        {
            return _modelsvc.GetAllDocumentTag();
        }
        #endregion

    }
}
