/*
 * Chooses a previewer from the file extension and returns the path it produces, or the input path
 * unchanged for extensions not listed.
 */
using System.IO;

namespace ZalriNo.DocumentViewerLibrary
{
    /// <summary>プレビューリンク</summary>
    public static class DocumentPreviewLink
    {

        #region 表示

        /// <summary>表示</summary>
        /// <param name="filepath">ファイルパス</param>
        public static string Preview(string filepath)
        {
            string preview = string.Empty;
            IPreview iPreview = null;
            // The extension is lowercased first, so "Report.DOCX" takes the Word branch; a path
            // with no extension gives an empty string and falls to default.
            switch (Path.GetExtension(filepath).ToLower())
            {
                case ".docx":
                case ".doc":
                case ".rtf":
                    iPreview = new WordPreview();
                    preview = iPreview.Preview(filepath);
                    break;
                case ".xlsx":
                case ".xls":
                    iPreview = new ExcelPreview();
                    preview = iPreview.Preview(filepath);
                    break;
                case ".pptx":
                case ".ppt":
                case ".ppsx":
                case ".pps":
                    // PowerPoint extensions do no conversion, so the method returns the empty
                    // string set above.
                    break;
                default:
                    preview = filepath;
                    break;
            }
            return preview;
        }

        #endregion

    }

}
