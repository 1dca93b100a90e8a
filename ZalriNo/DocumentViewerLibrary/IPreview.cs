/*
 * Contract for turning a file path into the path of something to display.
 */
namespace ZalriNo.DocumentViewerLibrary
{

	public interface IPreview
	{

		#region 抽象メソッド

		#region 表示

		/// <summary>表示</summary>
		/// <param name="filepath">ファイルパス</param>
		string Preview(string filepath);

		#endregion

		#endregion
	}
}
