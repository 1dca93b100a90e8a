using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;
using Contract.Model;

namespace Contract.Helper
{
    public static class Cast
    {
        /// <summary>
        /// A plain cast through object. A reference converts if its type fits. A boxed value
        /// unboxes only to its exact type or to an enum's underlying type, and any other pair
        /// throws InvalidCastException.
        /// </summary>
        public static T To<T>(this object value)
        {
            return (T) value;
        }

        /// <summary>
        /// Adds items in enumeration order to a new collection, so an empty source gives an empty
        /// collection.
        /// </summary>
        public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> enumerable)
        {
            var collection = new ObservableCollection<T>();
            foreach (var item in enumerable)
                collection.Add(item);
            return collection;
        }

        /// <summary>
        /// Rebuilds the tree from scratch. Each parent becomes a top-level node named by
        /// ParentCode, with one child node per child named by ChildCode, so the codes can be used
        /// as node keys.
        /// </summary>
        public static void ToTreeView(this List<Parent> parents, ref TreeView tree, ImageList images)
        {
            TreeNode parentNode = null;
            TreeNode childNode = null;

            // BeginUpdate and EndUpdate hold back repainting while the tree is cleared and
            // refilled, so it is redrawn once at the end.
            tree.BeginUpdate();
            tree.Nodes.Clear();
            tree.ImageList = images;
            foreach (var parent in parents)
            {
                parentNode = CreateNode(parent.GetPresentName(), parent.ParentCode, parent.IdentifyImageType().To<int>(), parent.IdentifyImageType().To<int>());
                // A parent whose GetChildren returns null is not added to the tree at all. A
                // parent with an empty child list is added with no children.
                if (parent.GetChildren() != null)
                {
                    foreach (var child in parent.GetChildren())
                    {
                        childNode = CreateNode(child.GetPresentName(), child.ChildCode, child.IdentifyImageType().To<int>(), child.IdentifyImageType().To<int>());
                        parentNode.Nodes.Add(childNode);
                    }
                    tree.Nodes.Add(parentNode);
                }
            }
            tree.EndUpdate();
        }

        private static TreeNode CreateNode(string text, string name, int imageIndex, int selectedImageIndex)
        {
            return new TreeNode { Text = text, Name = name, ImageIndex = imageIndex, SelectedImageIndex = selectedImageIndex };
        }

        /// <summary>
        /// Adds at most one icon per file extension to both image lists. For example, with three
        /// .pdf documents and one .docx, the first .pdf and the .docx each add an icon, and the
        /// later .pdf documents find the key already there.
        /// </summary>
        public static void ToDocumentIcons(this SelectedChildObject child, ref ImageList largeImages, ref ImageList smallImages)
        {
            if (child.GetDocuments() != null)
            {
                Icon icon = null;
                string extension = null;
                foreach (var doc in child.GetDocuments())
                {
                    extension = string.Format("{0}\\{1}", child.ChildCode.GetDocumentPath(), doc.FilePath).GetFileExtension();
                    // Both lists receive a key together. An extension already present in either
                    // list is skipped.
                    if (!smallImages.Images.Keys.Contains(extension) && !largeImages.Images.Keys.Contains(extension))
                    {
                        icon = extension.GetIconByExtension();
                        // An extension with no icon is left out, so items using it as ImageKey
                        // show no image.
                        if (icon != null)
                        {
                            largeImages.Images.Add(extension, icon);
                            smallImages.Images.Add(extension, icon);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works like the SelectedChildObject overload, but builds paths from the node's Id instead
        /// of a child code.
        /// </summary>
        public static void ToDocumentIcons(this Node node, ref ImageList largeImages, ref ImageList smallImages)
        {
            var documents = node.GetDocuments();
            if (documents != null)
            {
                Icon icon = null;
                foreach (var extension in documents.Select(doc => string.Format("{0}\\{1}", node.Id.GetDocumentPath(), doc.FilePath).GetFileExtension()))
                {
                    if (!smallImages.Images.Keys.Contains(extension) && !largeImages.Images.Keys.Contains(extension))
                    {
                        icon = extension.GetIconByExtension();
                        if (icon != null)
                        {
                            largeImages.Images.Add(extension, icon);
                            smallImages.Images.Add(extension, icon);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the child's documents, filtered by category when either filter is non-empty: a
        /// document matches either non-empty one, case-insensitively. With both empty, all are shown.
        /// </summary>
        public static void ToListView(this ListView listView, SelectedChildObject child, string categorySettings, ref bool removeFlag, string category = "")
        {
            if (child.GetDocuments() != null)
            {
                ListViewItem item;

                foreach (var doc in child.GetDocuments())
                {
                    item = child.CreateListViewItem(doc);

                    if (!string.IsNullOrEmpty(category) || !string.IsNullOrEmpty(categorySettings))
                    {
                        if ((!string.IsNullOrEmpty(category) && doc.Category.Equals(category, StringComparison.InvariantCultureIgnoreCase)) || (!string.IsNullOrEmpty(categorySettings) && doc.Category.Equals(categorySettings, StringComparison.InvariantCultureIgnoreCase)))
                            listView.Items.Add(item);
                    }
                    else
                        listView.Items.Add(item);

                    // The flag turns true once any document is iterated, including one that the
                    // category filter kept out of the list.
                    if (!removeFlag)
                        removeFlag = true;
                }
            }
        }

        /// <summary>
        /// Adds every given document without filtering. A null list adds nothing and leaves
        /// removeFlag unchanged.
        /// </summary>
        public static void ToListView(this ListView listView, SelectedChildObject child, IList<Document> documents, ref bool removeFlag)
        {
            if (documents != null)
            {
                foreach (var doc in documents)
                {
                    listView.Items.Add(child.CreateListViewItem(doc));
                    if (!removeFlag)
                        removeFlag = true;
                }
            }
        }

        /// <summary>
        /// The node counterpart of the overload above, which produces the shorter node column
        /// layout.
        /// </summary>
        public static void ToListView(this ListView listView, Node node, IList<Document> documents, ref bool removeFlag)
        {
            if (documents != null)
            {
                foreach (var doc in documents)
                {
                    listView.Items.Add(node.CreateListViewItem(doc));
                    if (!removeFlag)
                        removeFlag = true;
                }
            }
        }

        /// <summary>
        /// Columns after the title are node name, category, reference, document ID, date scanned,
        /// document date, comments and extension, and the ListView's columns must follow this
        /// order. Nulls become empty strings, so every row has the same number of cells.
        /// </summary>
        private static ListViewItem CreateListViewItem(this Node node, Document item)
        {
            var listItem = new ListViewItem(item.Title)
                               {
                                   Name = item.DocumentID,
                                   ImageKey =
                                       string.Format("{0}\\{1}", node.Id.GetDocumentPath(), item.FilePath).GetFileExtension()
                               };
            listItem.SubItems.Add(new ListViewItem.ListViewSubItem { Text = node.Name ?? "" });
            listItem.SubItems.Add(new ListViewItem.ListViewSubItem { Text = item.Category ?? "" });
            listItem.SubItems.Add(new ListViewItem.ListViewSubItem { Text = item.DocumentReference ?? "" });
            listItem.SubItems.Add(new ListViewItem.ListViewSubItem { Text = item.DocumentID ?? "" });
            listItem.SubItems.Add(new ListViewItem.ListViewSubItem { Text = item.DateScanned ?? "" });
            listItem.SubItems.Add(new ListViewItem.ListViewSubItem { Text = item.DocumentDate ?? "" });
            listItem.SubItems.Add(new ListViewItem.ListViewSubItem { Text = item.Comments ?? "" });
            listItem.SubItems.Add(new ListViewItem.ListViewSubItem { Text = listItem.ImageKey });
            return listItem;
        }

        /// <summary>
        /// Columns after the title are child code, parent code, forename and surname, followed by
        /// the same document columns as the node layout, ending with the extension.
        /// </summary>
        private static ListViewItem CreateListViewItem(this SelectedChildObject child, Document item)
        {
            var listItem = new ListViewItem(item.Title);
            listItem.Name = item.DocumentID;
            listItem.ImageKey = string.Format("{0}\\{1}", child.ChildCode.GetDocumentPath(), item.FilePath).GetFileExtension();
            listItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = child.ChildCode ?? "" });
            listItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = child.ParentCode ?? "" });
            listItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = child.ForeName ?? "" });
            listItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = child.Surname ?? "" });
            listItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = item.Category ?? "" });
            listItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = item.DocumentReference ?? "" });
            listItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = item.DocumentID ?? "" });
            listItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = item.DateScanned ?? "" });
            listItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = item.DocumentDate ?? "" });
            listItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = item.Comments ?? "" });
            listItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = listItem.ImageKey });
            return listItem;
        }

        /// <summary>
        /// Joins with commas and no spaces: ["a","b"] gives "a,b", and an empty list gives an empty
        /// string.
        /// </summary>
        public static string ConvertToString(this IList<string> container)
        {
            return string.Join(",", container.ToArray());
        }

        public static IList<Node> ToNodes(this IList<IDictionary<string, string>> tblNodes)
        {
            return tblNodes.Select(x => x.ToNode()).ToList();
        }

        /// <summary>
        /// Maps fixed column names onto Node properties, so each listed key must be present for the
        /// indexer. The post code is read from "PostCode" if that key exists, otherwise from
        /// "Postcode".
        /// </summary>
        public static Node ToNode(this IDictionary<string, string> tblNode)
        {
            return new Node
                       {
                           Id = tblNode["NodeID"],
                           NodeType = tblNode["NodeType"],
                           ParentNode = tblNode["ParentNode"],
                           Name = tblNode["NodeName"],
                           Address1 = tblNode["Add1"],
                           Address2 = tblNode["Add2"],
                           Address3 = tblNode["Add3"],
                           Address4 = tblNode["Add4"],
                           PostCode = tblNode.Keys.Contains<string>("PostCode") ? tblNode["PostCode"] : tblNode["Postcode"],
                           Country = tblNode["Country"],
                           Email = tblNode["Email"],
                           Telephone = tblNode["TelNo"],
                           Mobile = tblNode["MobNo"]
                       };
        }

        /// <summary>
        /// A null entry in the list gives a null TreeNode at the same position.
        /// </summary>
        public static IList<TreeNode> ToTreeNode(this IList<Node> nodes)
        {
            return nodes.Select(ToTreeNode).ToList();
        }

        /// <summary>
        /// Builds the subtree recursively, converting each sub-node with this same method, so the
        /// tree's depth follows the node hierarchy. Name is the node Id, and the same image key is
        /// used whether or not the node is selected.
        /// </summary>
        public static TreeNode ToTreeNode(this Node node)
        {
            TreeNode tree = null;
            if (node != null)
            {
                string imageKey = node.GetImageKey();
                tree = new TreeNode { Name = node.Id, Text = node.Name, ImageKey = imageKey, SelectedImageKey = imageKey };
                if (node.HasSubNodes())
                {
                    foreach (Node subnode in node.GetSubNodes())
                    {
                        tree.Nodes.Add(subnode.ToTreeNode());
                    }
                }
            }
            return tree;
        }

        /// <summary>
        /// Column names are fixed, including "Document ID" with a space. The scan date comes from
        /// "DataScanned" when that key exists, otherwise from "DateScanned".
        /// </summary>
        public static IList<Document> ToDocuments(this IList<IDictionary<string, string>> tblDocuments)
        {
            return tblDocuments.Select(x => new Document
                                                {
                                                    DocumentID = x["Document ID"],
                                                    Title = x["Title"],
                                                    DateScanned = x.ContainsKey("DataScanned") ? x["DataScanned"] : x["DateScanned"],
                                                    DocumentDate = x["DocumentDate"],
                                                    FilePath = x["FilePath"],
                                                    Comments = x["Comments"],
                                                    Category = x["Category"],
                                                    DocumentReference = x["DocumentReference"]
                                                }).ToList();
        }

        /// <summary>
        /// DocumentTags is always an empty string and is not read from the row. Every other field
        /// needs its key in the row.
        /// </summary>
        public static IList<SearchDocumentObject> ToSearchObjects(this IList<IDictionary<string, string>> objects)
        {
            return objects.Select(x => new SearchDocumentObject
            {
                Id = x["Id"],
                Name = x["Name"],
                EmailAddress = x["EmailAddress"],
                PostCode = x["PostCode"],
                Mobile = x["Mobile"],
                DocumentDate = x["DocumentDate"],
                DocumentFilePath = x["DocumentFilePath"],
                DocumentId = x["DocumentId"],
                DocumentScanDate = x["DocumentScanDate"],
                DocumentTags = "",
                DocumentTitle = x["DocumentTitle"],
                Category = x["Category"]
            }).ToList();
        }
    }
}
