/*
 * Describes parts placed on a grid: each HmiPart subclass keeps an Id, a Comment and its own
 * binding fields, and overrides copy, error check, radio test and SettingGet. HmiParts walks the
 * list to find an Id, to ask every part for errors and to gather the IdAndSetting records that
 * each part returns. Most parts return one record, while HmiRadio returns one per button and
 * numbers the settings after the first from the digits in SfogId.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace ZenteTra
{
    //DataGridAppコントロールのオブジェクト情報
    public class HmiObject
    {
        /// <summary>
        /// MatchId_Index and JumpIdDelete compare against Id by string value.
        /// </summary>
        public string Id;
        public string Comment;
    }

    //パーツ設定下位クラス適合用
    public class HmiPart : HmiObject
    {
        //オブジェクトのコピー
        public virtual HmiPart CopyObject() { return null; }

        //エラーチェック（フォーカスが外れた際に飛ぶエラーメッセージ）
        public virtual bool Error() { return false; }

        //非ラジオボタンオブジェクト確認用
        //NOT( object is HmiRadio )
        public virtual bool NotRadio() { return true; }
        
        //一時保存用
        public virtual List<IdAndSetting> SettingGet() { return null; }

    }

    //DataGridAppコントロールのHmiPartリスト
    public class HmiParts : List<HmiPart> 
    {
        //Id確認用
        public bool MatchId_Index(string Id, out int Index)
        {
            // Returns the first part whose Id matches. On no match, Index stays 0, which is also a
            // valid position, so callers must test the return value.
            bool Flag=false;
            Index = 0;

            for (int i = 0; i < this.Count; i++)
            {
                if(this[i].Id == Id)
                {
                    Flag = true;
                    Index = i;
                    break;
                }
            }
            return Flag;
        }

        //エラーチェック
        public bool ErrorCheck()
        {
            // Error is called on every part even after one returns true, and the result is true if
            // any did. An empty list gives false.
            bool Flag = false;

            for(int i = 0; i < this.Count; i++)
            {
                if(this[i].Error() == true)
                {
                    Flag = true;
                }
            }

            return Flag;
        }

        // HmiDataGridAppの一時保存データ
        public List<IdAndSetting> IdAndSettingGet()
        {
            // Each part's SettingGet must return a list, because AddRange throws
            // ArgumentNullException on null and the base HmiPart returns null. Records are
            // appended in list order, so a radio group's records stay together.
            List<IdAndSetting> result = new List<IdAndSetting>();
            for (int i = 0; i < this.Count; i++)
            {
                result.AddRange(this[i].SettingGet());
            }
            return result;
        }
    }

    /*******************************************
    * HmiPartを継承した各コントロールのオブジェクト情報 
    ********************************************/
    //Labelコントロール用
    public class HmiLabel : HmiPart
    {
        public override HmiPart CopyObject()
        {
            return new HmiLabel
            {
                Id = this.Id,
                Comment = this.Comment,
            };
        }

        public override bool NotRadio()
        {
            return base.NotRadio();
        }

        //一時保存用
        public override List<IdAndSetting> SettingGet()
        {
            // Only Id is set on this record, and Setting keeps whatever value IdAndSetting starts
            // with.
            List<IdAndSetting> result = new List<IdAndSetting>();

            IdAndSetting idAndSetting = new IdAndSetting();
            idAndSetting.Id = Id;

            result.Add(idAndSetting);
            return result;
        }
    }

    //Lampコントロール用
    public class HmiLump : HmiPart
    {
        public string SfogId;
        public string MemId;

        public override HmiPart CopyObject()
        {
            return new HmiLump
            {
                Id = this.Id,
                Comment = this.Comment,
                SfogId = this.SfogId,
                MemId = this.MemId,
            };
        }

        public override bool Error()
        {
            // HmiLump never reports an error, whatever SfogId holds, and the toggle, momentary,
            // counter and timer parts below behave the same way.
            return false;
        }

        public override bool NotRadio()
        {
            return base.NotRadio();
        }

        //一時保存用
        public override List<IdAndSetting> SettingGet()
        {
            List<IdAndSetting> result = new List<IdAndSetting>();

            IdAndSetting idAndSetting = new IdAndSetting();
            idAndSetting.Id = Id;
            // Setting takes SfogId, and MemId is copied by CopyObject but never put into the
            // record.
            idAndSetting.Setting = SfogId;

            result.Add(idAndSetting);
            return result;
        }
    }

    //ToggleSwitchコントロール用
    public class HmiToggle : HmiPart
    {
        public string SfogId;
        public string MemId;

        public override HmiPart CopyObject()
        {
            return new HmiToggle
            {
                Id = this.Id,
                Comment = this.Comment,
                SfogId = this.SfogId,
                MemId = this.MemId,
            };
        }

        public override bool Error()
        {
            return false;
        }

        public override bool NotRadio()
        {
            return base.NotRadio();
        }

        //一時保存用
        public override List<IdAndSetting> SettingGet()
        {
            List<IdAndSetting> result = new List<IdAndSetting>();

            IdAndSetting idAndSetting = new IdAndSetting();
            idAndSetting.Id = Id;
            idAndSetting.Setting = SfogId;

            result.Add(idAndSetting);
            return result;
        }
    }

    //Momentaryを継承したButtonとRadioButtonコントロール用
    public class HmiMomentary : HmiPart
    {
        public string SfogId;
        public string MemId;

        public override HmiPart CopyObject()
        {
            return new HmiMomentary
            {
                Id = this.Id,
                Comment = this.Comment,
                SfogId = this.SfogId,
                MemId = this.MemId,
            };
        }

        public override bool Error()
        {
            return false;
        }

        public override bool NotRadio()
        {
            return base.NotRadio();
        }

        //一時保存用
        public override List<IdAndSetting> SettingGet()
        {
            List<IdAndSetting> result = new List<IdAndSetting>();

            IdAndSetting idAndSetting = new IdAndSetting();
            idAndSetting.Id = Id;
            idAndSetting.Setting = SfogId;

            result.Add(idAndSetting);
            return result;
        }
    }

    //ラジオボタン郡コントロール用
    public class HmiRadio : HmiPart
    {
        /// <summary>
        /// SfogId starts as "", so a new radio group fails Error until a value is assigned.
        /// </summary>
        public string SfogId = "";
        public string MemId;
        public int ButtonCount;

        public override HmiPart CopyObject()
        {
            return new HmiRadio
            {
                Id = this.Id,
                Comment = this.Comment,
                SfogId = this.SfogId,
                MemId = this.MemId,
                ButtonCount = this.ButtonCount,
        };
        }

        public override bool Error()
        {
            // Both "" and NULL_DISPLAY_DEFAULT count as unset, and the latter is what the
            // drop-down builders show when nothing is selected.
            if (this.SfogId == "" || this.SfogId == Common.NULL_DISPLAY_DEFAULT)
            {
                return true;
            }
            return false;
        }

        public override bool NotRadio()
        {
            // This is the only part type that answers false.
            return false;
        }

        //一時保存用
        public override List<IdAndSetting> SettingGet()
        {
            List<IdAndSetting> result = new List<IdAndSetting>();

            // All digits in SfogId are joined and parsed, so "TP.IN5" gives 5. A value with no
            // digits, such as "" or "----", makes int.Parse throw FormatException, so the string
            // must hold exactly one number.
            int IdNumber = int.Parse(Regex.Replace(SfogId, "[^0-9]", ""));

            // This adds one record per button. With SfogId "TP.IN5" and ButtonCount 3, the
            // Settings are "TP.IN5", then TP_IN + "6" and TP_IN + "7", and the RadioIds are Id +
            // "00", "01" and "02". A ButtonCount of 0 or less gives an empty list, but the parse
            // above still runs.
            for (int i = 0; i < ButtonCount; i++)
            {
                IdAndSetting idAndSetting = new IdAndSetting();
                idAndSetting.Id = Id;
                idAndSetting.RadioId = Id + i.ToString("D2");
                if (i == 0)
                {
                    idAndSetting.Setting = SfogId;
                }
                else
                {
                    // Incrementing before use gives button i the number in SfogId plus i.
                    IdNumber++;
                    idAndSetting.Setting = InputOutPut.TP_IN + IdNumber.ToString();
                }
                // Every record in the group carries the same ButtonCount.
                idAndSetting.ButtonCount = ButtonCount;

                result.Add(idAndSetting);
            }

            return result;
        }
    }

    //カウンター表示コントロール用
    public class HmiCounterDisplay : HmiPart
    {
        public string SfogId;
        public string MemId;

        public override HmiPart CopyObject()
        {
            return new HmiCounterDisplay
            {
                Id = this.Id,
                Comment = this.Comment,
                SfogId = this.SfogId,
                MemId = this.MemId,
            };
        }

        public override bool Error()
        {
            return false;
        }

        public override bool NotRadio()
        {
            return base.NotRadio();
        }

        //一時保存用
        public override List<IdAndSetting> SettingGet()
        {
            List<IdAndSetting> result = new List<IdAndSetting>();

            IdAndSetting idAndSetting = new IdAndSetting();
            idAndSetting.Id = Id;
            idAndSetting.Setting = SfogId;

            result.Add(idAndSetting);
            return result;
        }
    }

    //カウントセットコントロール用
    public class HmiCounterSetter : HmiPart
    {
        public string SfogId;
        public string MemId;

        public override HmiPart CopyObject()
        {
            return new HmiCounterSetter
            {
                Id = this.Id,
                Comment = this.Comment,
                SfogId = this.SfogId,
                MemId = this.MemId,
            };
        }

        public override bool Error()
        {
            return false;
        }

        public override bool NotRadio()
        {
            return base.NotRadio();
        }

        //一時保存用
        public override List<IdAndSetting> SettingGet()
        {
            List<IdAndSetting> result = new List<IdAndSetting>();

            IdAndSetting idAndSetting = new IdAndSetting();
            idAndSetting.Id = Id;
            idAndSetting.Setting = SfogId;

            result.Add(idAndSetting);
            return result;
        }
    }

    //タイマー表示コントロール用
    public class HmiTimerDisplay : HmiPart
    {
        public string SfogId;
        public string MemId;

        public override HmiPart CopyObject()
        {
            return new HmiTimerDisplay
            {
                Id = this.Id,
                Comment = this.Comment,
                SfogId = this.SfogId,
                MemId = this.MemId,
            };
        }

        public override bool Error()
        {
            return false;
        }

        public override bool NotRadio()
        {
            return base.NotRadio();
        }

        //一時保存用
        public override List<IdAndSetting> SettingGet()
        {
            List<IdAndSetting> result = new List<IdAndSetting>();

            IdAndSetting idAndSetting = new IdAndSetting();
            idAndSetting.Id = Id;
            idAndSetting.Setting = SfogId;

            result.Add(idAndSetting);
            return result;
        }
    }

    //タイマーセットコントロール用
    public class HmiTimerSetter : HmiPart
    {
        public string SfogId;
        public string MemId;

        public override HmiPart CopyObject()
        {
            return new HmiTimerSetter
            {
                Id = this.Id,
                Comment = this.Comment,
                SfogId = this.SfogId,
                MemId = this.MemId,
            };
        }

        public override bool Error()
        {
            return false;
        }

        public override bool NotRadio()
        {
            return base.NotRadio();
        }

        //一時保存用
        public override List<IdAndSetting> SettingGet()
        {
            List<IdAndSetting> result = new List<IdAndSetting>();

            IdAndSetting idAndSetting = new IdAndSetting();
            idAndSetting.Id = Id;
            idAndSetting.Setting = SfogId;

            result.Add(idAndSetting);
            return result;
        }
    }

    //ナビゲーションボタン用
    public class HmiNavigationButton : HmiPart
    {
        /// <summary>
        /// Command holds text whose part after the first space is the target Id, which is how
        /// JumpIdDelete reads it.
        /// </summary>
        public string Command;

        public override HmiPart CopyObject()
        {
            return new HmiNavigationButton
            {
                Id = this.Id,
                Comment = this.Comment,
                Command = this.Command,
            };
        }

        public override bool NotRadio()
        {
            return base.NotRadio();
        }

        //一時保存用
        public override List<IdAndSetting> SettingGet()
        {
            List<IdAndSetting> result = new List<IdAndSetting>();

            IdAndSetting idAndSetting = new IdAndSetting();
            idAndSetting.Id = Id;
            // Setting carries the whole Command, not just its target Id.
            idAndSetting.Setting = Command;

            result.Add(idAndSetting);
            return result;
        }

        //ジャンプ先Id削除
        public void JumpIdDelete(string Id)
        {
            // A null or empty Command has no target, so there is nothing to clear.
            if(this.Command==null || this.Command == "")
            {
                return;
            }
            //半角スペースの位置からIDを確認
            if(Command.Substring(Command.IndexOf(' ') + 1, Command.Length - (Command.IndexOf(' ') + 1)) == Id)
            {
                // With no space in Command, IndexOf gives -1 and the whole Command is compared.
                // For example, "abc 12" with Id "12" is cleared, while "abc 1 2" compares "1 2"
                // and is kept.
                Command = "";
            }
        }
    }
}
