/*
 * Converts a spreadsheet to HTML by driving Excel through COM. Preview makes a new GUID, and
 * Convert opens the workbook and saves it as <guid>.html in the user's Internet cache folder.
 * Preview then rebuilds that same path and returns it. The thread culture is en-US only while
 * Excel runs, and the finally block quits Excel and restores the culture even when opening or
 * saving throws.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using Excel = Microsoft.Office.Interop.Excel;

namespace ZalriNo.DocumentViewerLibrary
{

	public class ExcelPreview : Action, IPreview
	{

		#region 変換

		/// <summary>変換</summary>
		/// <param name="guid">GUID</param>
		/// <param name="filepath">ファイルパス</param>
		protected override void Convert(Guid guid, string filepath)
		{
			object missing = Missing.Value;
			object readOnly = false;       // false:編集可能状態で開く
			Excel.Application excelApp = null;
			// 文字列のlocalization（国による)を防ぐ
			System.Globalization.CultureInfo originalculture = Thread.CurrentThread.CurrentCulture;
			// アメリカの英語に仮設定
			try
			{
				// Set inside try, so the finally block restores the captured culture if any later
				// step fails.
				Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

				// ExcelアプリケーションのCOMオブジェクトを作成
				excelApp = new Excel.Application();
				excelApp.DisplayAlerts = false;
				excelApp.DisplayStatusBar = true;
				excelApp.DisplayFormulaBar = true;
				excelApp.DisplayFormulaAutoComplete = true;
				// 既存のドキュメントを開く
				Excel.Workbook workbook = excelApp.Workbooks.Open(filepath,
				missing, readOnly, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
				string internetCacheDirectory = Environment.GetFolderPath(Environment.SpecialFolder.InternetCache);
				// InternetCache フォルダを優先的に考えるなら
				string tempFile = Path.Combine(internetCacheDirectory, guid + ".html");
				// The seventh argument fills AccessMode, which is typed as an enum rather than
				// object and so cannot take missing.
				workbook.SaveAs(tempFile, Excel.XlFileFormat.xlHtml, missing, missing, missing, missing, Excel.XlSaveAsAccessMode.xlExclusive, missing, missing, missing, missing, missing);
			}
			finally
			{
				if (excelApp != null) excelApp.Quit();
				Thread.CurrentThread.CurrentCulture = originalculture;
			}
		}		

		#endregion

		#region 表示

		/// <summary>変換</summary>
		/// <param name="filepath">ファイルパス</param>
		public string Preview(string filepath)
		{
			Guid guid = Guid.NewGuid();
			Convert(guid, filepath);
			// Must match the file name built in Convert, since both use the same GUID and folder.
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.InternetCache), guid.ToString() + ".html");
		}

		#endregion

	}

}
