/*
 * Converts between dates and daily history file names in month-day-year form under the invariant
 * culture, and fills a WinForms ListView with workflow records, one row per record.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

using Syletec.FenriRen.Workflow.Model;

namespace Syletec.FenriRen.Workflow
{
    public static class FormUtility
    {
        /// <summary>
        /// Inverse of ParseToFile: "History-03-07-2024.xml" gives 7 March 2024 in any culture.
        /// </summary>
        public static DateTime ParseToDate(this string fileName)
        {
            // Both substrings are removed wherever they occur, so only a bare name gives a
            // parsable date; a full path keeps its folder text and ParseExact throws
            // FormatException.
            var dateString = fileName.Replace("History-", "").Replace(".xml", "");

            return DateTime.ParseExact(dateString, "MM-dd-yyyy", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// For 7 March 2024, this gives "History-03-07-2024.xml", the name that ParseToDate reads
        /// back.
        /// </summary>
        public static string ParseToFile(this DateTime date)
        {
            return string.Format("History-{0}.xml", date.ToString("MM-dd-yyyy", CultureInfo.InvariantCulture));
        }

        public static void DataSource(this ListView listView, IEnumerable<WorkFlowModel> models)
        {
            // Clearing first makes each call replace the rows instead of appending to them.
            listView.Items.Clear();

            foreach (var model in models)
            {
                listView.Items.Add(model.ToListViewItem());
            }
        }

        private static ListViewItem ToListViewItem(this WorkFlowModel model)
        {
            // Invariant general formatting gives text like "03/07/2024 14:05:09". The same text is
            // the item key, so items can be looked up by date and time.
            var item = new ListViewItem(model.Date.ToString(CultureInfo.InvariantCulture)) { Name = model.Date.ToString(CultureInfo.InvariantCulture) };

            // Sub-items follow the date column in the order id, file path, action.
            item.SubItems.Add(new ListViewItem.ListViewSubItem { Text = model.Id });
            item.SubItems.Add(new ListViewItem.ListViewSubItem { Text = model.FilePath });
            item.SubItems.Add(new ListViewItem.ListViewSubItem { Text = model.Action.ToString() });

            return item;
        }
    }
}
