/*
 * Keeps a map from node IDs to image paths in an XML file, stored as Image elements with id and
 * path attributes under an Images root. The file is loaded once in the constructor and held in
 * memory. Inserts, updates and deletes change that copy and write it back to the same path, while
 * lookups read only the copy in memory. A non-empty path is required, because every method reads
 * the loaded document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Contract.Helper;

namespace Contract.Xml
{
    public class XmlService : IXmlService
    {
        private XDocument _xDocument;
        private readonly string _xmlPath;

        public XmlService(string xmlPath)
        {
            _xmlPath = xmlPath;
            InitializeXDocument();
        }

        /// <summary>
        /// Appends after the last element, or as the first child when Images is empty. Repeated ids
        /// are not checked, and the file is saved even when there is no Images root.
        /// </summary>
        void IXmlService.InsertImageLocation(string nodeId, string imagePath)
        {
            var images = this._xDocument.Element("Images");
            if (images != null)
            {
                var elems = images.Elements();
                var image = new XElement("Image", new XAttribute("id", nodeId), new XAttribute("path", imagePath));
                if (elems.Any())
                    elems.Last().AddAfterSelf(image);
                else
                    images.Add(image);
            }
            this._xDocument.Save(this._xmlPath);
        }

        bool IXmlService.Contains(string nodeId)
        {
            var images = this._xDocument.Element("Images");
            return images != null && images.Elements().Any(element => element.Attributes().GetAttributeValue("id").Equals(nodeId));
        }

        /// <summary>
        /// Returns the path of the first element whose id matches, or an empty string when none
        /// does.
        /// </summary>
        string IXmlService.GetImageLocation(string nodeId)
        {
            var imgLocation = string.Empty;
            var images = this._xDocument.Element("Images");
            if (images != null)
            {
                foreach (var element in images.Elements().Where(element => element.Attributes().GetAttributeValue("id").Equals(nodeId)))
                {
                    imgLocation = element.Attributes().GetAttributeValue("path");
                    break;
                }
            }
            return imgLocation;
        }

        /// <summary>
        /// Only the first match is changed, and the file is saved only when a match exists.
        /// </summary>
        void IXmlService.UpdateImageLocation(string nodeId, string imagePath)
        {
            var images = this._xDocument.Element("Images");
            if (images != null)
            {
                var elems = images.Elements().Where(element => element.Attributes().GetAttributeValue("id").Equals(nodeId));
                foreach (var item in elems)
                {
                    item.Attribute("path").Value = imagePath;
                    this._xDocument.Save(this._xmlPath);
                    break;
                }
            }
        }

        /// <summary>
        /// Reads every element's path in document order, including elements whose id repeats.
        /// </summary>
        IList<string> IXmlService.GetAllImageLocations()
        {
            var list = new List<string>();
            var images = this._xDocument.Element("Images");
            if (images != null)
            {
                list.AddRange(images.Elements().Select(element => element.Attribute("path").Value));
            }
            return list;
        }

        /// <summary>
        /// Removes only the first element with the id. Breaking right after Remove also stops the
        /// lazy query from enumerating past the removed element.
        /// </summary>
        void IXmlService.DeleteRecord(string nodeId)
        {
            var images = this._xDocument.Element("Images");
            if (images != null)
            {
                var elems = images.Elements().Where(element => element.Attributes().GetAttributeValue("id").Equals(nodeId));
                foreach (var item in elems)
                {
                    item.Remove();
                    break;
                }
                images.Save(this._xmlPath);
            }
        }

        private void InitializeXDocument()
        {
            if (!string.IsNullOrEmpty(this._xmlPath))
                this._xDocument = XDocument.Load(_xmlPath);
        }
    }
}
