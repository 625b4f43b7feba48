/*
 * HmiBase holds one screen: its id, comment, real base id, display order, caption lists, parts and
 * child screens. CopyObject builds a new screen by calling CopyObject on every caption list, part
 * and child screen. ColorChange starts from a copy of this screen, then takes the identity fields,
 * caption values and parts from a second screen, pairing items by position. HmiBases is a list of
 * screens with lookups by Id and RealBaseId, comment renumbering and error collection. Its removal
 * method also strips navigation jumps that point at the removed screen.
 */
namespace ZenteTra
{
	/// <summary>
	/// HmiBaseを格納したクラスです。
	/// </summary>
	public class HmiBase : HmiObject
	{
		public string RealBaseId;
		public int DisplayOrder;

		public HmiCaptionLists CaptionLists = new HmiCaptionLists();
		public HmiParts Parts = new HmiParts();
		public HmiBases Bases = new HmiBases();

		//---------------------------------------------------------------------
		public HmiBase CopyObject()
		{
			var newHmiBase = new HmiBase();
			// Scalar fields are copied directly; the three lists below are filled with new
			// elements from each child's CopyObject, so the new screen gets its own list objects.
			newHmiBase.Id			  = this.Id;
			newHmiBase.Comment		  = this.Comment;
			newHmiBase.RealBaseId	  = this.RealBaseId;
			newHmiBase.DisplayOrder   = this.DisplayOrder;

			for (int i = 0; i < this.CaptionLists.Count; i++)
			{
				newHmiBase.CaptionLists.Add(this.CaptionLists[i].CopyObject());
			}
			for (int i = 0; i < this.Parts.Count; i++)
			{
				newHmiBase.Parts.Add(this.Parts[i].CopyObject());
			}
			for (int i = 0; i < this.Bases.Count; i++)
			{
				newHmiBase.Bases.Add(this.Bases[i].CopyObject());
			}
			return newHmiBase;
		}
		//---------------------------------------------------------------------
		/// <summary>
		/// エラーチェック
		/// </summary>
		public bool ErrorCheck()
		{
			// A screen counts as having an error only when its parts report one; captions and
			// child screens are not checked here.
			if (Parts.ErrorCheck())
			{
				return true; 
			}
			return false;
		}
		//---------------------------------------------------------------------
		/// <summary>
		/// 色変更
		/// </summary>
		public HmiBase ColorChange(HmiBase hmiBase)
		{
			// Child Bases come from this screen through the copy; ids, comment, order, caption
			// values and parts are then taken from hmiBase.
			var newHmiBase = this.CopyObject();

			newHmiBase.Id = hmiBase.Id;
			newHmiBase.Comment = hmiBase.Comment;
			newHmiBase.RealBaseId = hmiBase.RealBaseId;
			newHmiBase.DisplayOrder = hmiBase.DisplayOrder;

			// Captions are paired by index, so hmiBase needs at least as many caption lists, and
			// as many captions in each, as this screen.
			for (int i = 0; i < newHmiBase.CaptionLists.Count; i++)
            {
				for (int j = 0; j < newHmiBase.CaptionLists[i].Captions.Count; j++)
                {
					newHmiBase.CaptionLists[i].Captions[j].Value = hmiBase.CaptionLists[i].Captions[j].Value;
                }
            }

			// Parts are replaced wholesale. The loop runs to this screen's part count, so hmiBase
			// needs at least that many parts, and any extra parts in hmiBase are not taken.
			newHmiBase.Parts.Clear();
			for (int i = 0; i < Parts.Count; i++)
			{
				newHmiBase.Parts.Add(hmiBase.Parts[i].CopyObject());
			}
			return newHmiBase;
		}
		//---------------------------------------------------------------------
		/// <summary>
		/// ベース画面削除
		/// </summary>
		public void JumpDelete(string Id)
		{
			for (int i = 0; i < Parts.Count; i++)
			{
				// Only navigation buttons carry jump targets; other part types are left untouched.
				if (Parts[i] is HmiNavigationButton)
				{
					((HmiNavigationButton)Parts[i]).JumpIdDelete(Id);
				}
			}
		}
	}


	/// <summary>
	/// HmiBaseを複数格納するクラスです。
	/// </summary>
	public class HmiBases : System.Collections.Generic.List<HmiBase>
	{
		//---------------------------------------------------------------------
		/// <summary>
		/// 指定したID番号をもっているHmiBase内のIDとリストのインデックスを取得
		/// </summary>
		public bool MatchId_Index(string Id, out int Index)
		{
			// Returns the first index whose Id matches. On no match it returns false with Index 0,
			// so callers must check the result before using Index.
			bool ret = false;
			Index = 0;

			for (int i = 0; i < Count; i++)
			{
				if (this[i].Id == Id)
				{
					Index = i;
					ret = true;
					break;
				}
			}
			return ret;
		}
		//---------------------------------------------------------------------
		/// <summary>
		/// Comment整列
		/// </summary>
		public void CommentNoSort()
		{
			string[] word;
			for (int i = 0; i < Count; i++)
			{
				// Keeps only the second space-separated word and prefixes the one-based position,
				// so "5 Main" at index 0 becomes "1 Main". A comment with no space makes word[1]
				// out of range, and words after the second are dropped.
				word = this[i].Comment.Split(' ');
				this[i].Comment = ((i + 1).ToString() + " " + word[1]);
			}
		}
		//---------------------------------------------------------------------
		/// <summary>
		/// Command配列取得
		/// </summary>
		public string[] CommentsGet()
		{
			string[] Comments = new string[Count];

			for (int i = 0; i < Count; i++)
			{
				Comments[i] = this[i].Comment;
			}
			return Comments;
		}
		//---------------------------------------------------------------------
		/// <summary>
		/// エラー
		/// </summary>
		public ErrorScreen Error()
		{
			// Each screen whose ErrorCheck is true adds its list index and its comment to the
			// ErrorScreen, which is sized to the whole list.
			var err = new ErrorScreen(Count);

			for (int i = 0; i < Count; i++)
			{
				if (this[i].ErrorCheck())
				{
					err.ErrorEdit(i);
					err.NameAdd(this[i].Comment);
				}
			}
			return err;
		}
		//---------------------------------------------------------------------
		/// <summary>
		/// 色変更
		/// </summary>
		public HmiBases ColorChange(HmiBases CurrentDatas)
		{
			// The result follows CurrentDatas in order and count. Each screen there is merged into
			// this list's screen with the same RealBaseId. An unmatched one falls back to index 0,
			// and an empty list makes this[0] fail.
			var newHmiBases = new HmiBases();
			int matchIndex = 0;

			for (int i = 0; i < CurrentDatas.Count; i++)
			{
				matchIndex = RealBasedIdMatch(CurrentDatas[i].RealBaseId);
				var hmibase = this[matchIndex].ColorChange(CurrentDatas[i]);
				newHmiBases.Add(hmibase);
			}
			return newHmiBases;
		}
		//---------------------------------------------------------------------
		/// <summary>
		/// RealBasedIDが一致するものを返す
		/// </summary>
		public int RealBasedIdMatch(string BasedID)
		{
			// The scan does not stop at a match, so with duplicates the last matching index wins.
			// No match returns 0, which looks the same as a match at index 0.
			int ret = 0;
			for (int i = 0; i < Count; i++)
			{
				if (this[i].RealBaseId == BasedID)
				{
					ret = i;
				}
			}
			return ret;
		}
		//---------------------------------------------------------------------
		/// <summary>
		/// HmiBasesを丸ごとコピー
		/// </summary>
		public HmiBases CopyObj()
		{
			// Builds a new list holding a CopyObject of every screen, in the same order.
			HmiBases newHmibases = new HmiBases();
			for (int i = 0; i < this.Count; i++)
			{
				HmiBase base1 = this[i].CopyObject();
				newHmibases.Add(base1);
			}
			return newHmibases;
		}
		//---------------------------------------------------------------------
		/// <summary>
		/// 指定したベース画面＋紐付けのされているベース画面削除
		/// </summary>
		public void RemoveAndJumpDef(int Index)
		{
			// 紐付けされているかどうか
			string baseId = this[Index].Id;
			// The Id is read before RemoveAt so it can still be used. Every remaining screen then
			// drops its navigation jumps to the removed screen.
			this.RemoveAt(Index);

			for (int loop = 0; loop < this.Count; loop++)
			{
				this[loop].JumpDelete(baseId);
			}
		}
	}
}
