/*
 * Abstract base whose subclasses implement a protected conversion step for one file path, keyed by
 * a GUID.
 */
using System;
namespace ZalriNo.DocumentViewerLibrary
{

	public abstract class Action
	{

		#region 抽象メソッド

		#region 変換
		
		/// <summary>変換</summary>
		/// <param name="guid">GUID</param>
		/// <param name="filepath">ファイルパス</param>
		protected abstract void Convert(Guid guid, string filepath);

		#endregion

		#endregion

	}

}
