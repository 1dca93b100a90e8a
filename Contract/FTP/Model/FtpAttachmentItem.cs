/*
 * Describes one entry of an FTP attachment tree: a name, display text and image key, plus an
 * optional list of child entries.
 */
using System.Collections.Generic;

namespace Contract.FTP.Model
{
    public class FtpAttachmentItem
    {
        private IList<FtpAttachmentItem> _items;

        public string ImageKey { get; set; }

        public string Name { get; set; }

        public string Text { get; set; }

        /// <summary>
        /// This is true whenever a list is attached, even an empty one.
        /// </summary>
        public bool HasSubItems { get { return _items != null; } }

        public IList<FtpAttachmentItem> Items { get { return _items; } set { _items = value; } }

        /// <summary>
        /// This reads the list directly, so it throws when Items is null. Check HasSubItems first.
        /// </summary>
        public int ItemCount { get { return _items.Count; } }

        public FtpAttachmentItem(string name, string text, string imageKey)
        {
            Name = name;
            Text = text;
            ImageKey = imageKey;
        }

        public FtpAttachmentItem(string name, string text, string imageKey, IList<FtpAttachmentItem> items)
            : this(name,text, imageKey)
        {
            Items = items;
        }
    }
}
