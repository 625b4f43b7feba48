/*
 * Tracks an error flag for each index in a fixed-size array plus a growing list of error names;
 * ErrorMsg reuses the same storage for messages through NamesAdd.
 */
using System.Collections.Generic;

namespace ZenteTra
{
	/// <summary>
	/// 画面ごとのエラーと、エラーの画面の名前
	/// </summary>
	public class ErrorScreen
	{
		private bool[] _Errors;
		private List<string> _Names = new List<string>();

		/// <summary>インデックスごとのエラー (ErrorDisp に渡します)</summary>
		public bool[] Errors { get { return _Errors; } }

		/// <summary>エラーの名前</summary>
		public List<string> Names { get { return _Names; } }

		public ErrorScreen(int count)
		{
			// The size is fixed here: flags start false, and ErrorEdit with an index at or past
			// count throws.
			_Errors = new bool[count];
		}

		/// <summary>エラーにする</summary>
		public void ErrorEdit(int Index)
		{
			_Errors[Index] = true;
		}

		/// <summary>エラーの名前を追加</summary>
		public void NameAdd(string Name)
		{
			_Names.Add(Name);
		}
	}

	/// <summary>
	/// メッセージごとのエラーと、エラーのメッセージの名前
	/// </summary>
	public class ErrorMsg : ErrorScreen
	{
		public ErrorMsg(int count) : base(count)
		{
		}

		/// <summary>エラーの名前を追加</summary>
		public void NamesAdd(string Name)
		{
			NameAdd(Name);
		}
	}
}
