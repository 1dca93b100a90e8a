/*
 * Converts a Word-readable document to HTML through Word COM automation. Preview makes a new GUID,
 * Convert opens the file and saves it as <guid>.html in the Internet cache folder, and Preview
 * returns that same computed path. Word is told to quit in the finally block whether or not the
 * save succeeds.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Word = Microsoft.Office.Interop.Word;

namespace ZalriNo.DocumentViewerLibrary
{

	public class WordPreview : Action , IPreview
	{

		#region 変換

		/// <summary>変換</summary>
		/// <param name="filepath">ファイルパス</param>
		protected override void Convert(Guid guid, string filepath)
		{
			object missing = Missing.Value;
			// Boxed into object locals because every Word interop parameter is ref object, which
			// needs a variable rather than a value.
			object filename = filepath;
			object readOnly = false;
			Word.Application wordApp = null;
			try
			{
				// Wordアプリケーションのを作成
				wordApp = new Word.Application();

				// 既存のドキュメントを開く
				Word.Document doc = wordApp.Documents.Open(ref filename, ref missing, ref readOnly,
				   ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
				   ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);

				// InternetCache フォルダを優先的に考えるなら
				string tempFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.InternetCache), guid + ".html");

				object tempFileobj = tempFile;
				object savefileFormatobj = Word.WdSaveFormat.wdFormatHTML;

				doc.SaveAs(ref tempFileobj, ref savefileFormatobj, ref missing, ref missing, ref missing, ref missing,
				 ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
			}
			finally
			{
				// The cast reaches the Quit declared on _Application; readOnly (false) fills
				// SaveChanges, so Word exits without saving open documents.
				if (wordApp != null) ((Microsoft.Office.Interop.Word._Application)wordApp).Quit(ref readOnly, ref missing, ref missing);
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
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.InternetCache), guid.ToString() + ".html");
		}
		
		#endregion
	}

}
