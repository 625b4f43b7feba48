/*
 * Holds shared enums and counts for the CalteVia controller and its SIO slaves, and builds
 * C1SplitButton drop-down trees whose leaf Tags tell a handler which signal, timer or counter was
 * picked. Every builder reads the static counts when it runs, so SIO_NUM, IN_NUM and the rest
 * decide how many entries appear. Every button builder but SetCtrlDropDownItem clears the button
 * first and resets its text to NULL_DISPLAY_DEFAULT. FileSort and GetBetweenStrings order names by
 * a number in parentheses, and the property-value classes hold string fields with field-by-field
 * CopyObject methods.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1Input;
using System.Xml.Serialization;
using System.IO.Compression;

namespace ZenteTra
{
    /// <summary>
    /// Every member is static or a nested type, so callers use it without creating an instance.
    /// </summary>
    public class Common
    {
        #region enum定義
        // 制御先
        public enum CtrllerType : int
        {
            /// <summary>
            /// CALTEVIA is 0 and SIO_ID_01..SIO_ID_08 are 1..8. This matches the CtrlId that
            /// SetCtrlDropDownItem stores: 0 for CalteVia and 1 + i for slave i.
            /// </summary>
            CALTEVIA = 0,
            SIO_ID_01,
            SIO_ID_02,
            SIO_ID_03,
            SIO_ID_04,
            SIO_ID_05,
            SIO_ID_06,
            SIO_ID_07,
            /// <summary>
            /// SIO_ID_08 is 8, which matches SIO_NUM; if SIO_NUM were raised, SetCtrlDropDownItem
            /// would emit CtrlId values past the last member.
            /// </summary>
            SIO_ID_08,
        };
        // 初期表示時に使うフラグ
        public enum StartFlg : int
        {
            Read = 0,
            New
        };
        // 言語
        public enum Language : int
        {
            JAPANESE = 0,
        };
        // 信号タイプ
        public enum SignalType : int
        {
            /// <summary>
            /// The values 0, 1 and 2 are what SetCtrlDropDownItem stores in
            /// DropDownItemParam.Category, and its IN, OUT and FLAG submenus follow the same order.
            /// </summary>
            IN = 0,
            OUT,
            FLAG,
        };
        // カウンタータイプ
        public enum CounterType : int
        {
            TP_COUNTER = 0,
            GFLAG_COUNTER,
            /// <summary>
            /// NUM is 2, the count of the counter types before it, and is not itself a counter
            /// type.
            /// </summary>
            NUM,
        };
        // タイマータイプ
        public enum TimerType : int
        {
            TP_TIMER = 0,
            GFLAG_ON_TIMER,
            GFLAG_OFF1_TIMER,
            GFLAG_OFF2_TIMER,
            /// <summary>
            /// NUM is 4, and SetTpTimerDispDropDownItem uses it as a loop bound with j running 1 to
            /// 3, so every member but TP_TIMER becomes a leaf under each GFLAG.
            /// </summary>
            NUM,
        };
        #endregion
        #region グローバル定義
        // SIO側接続機器数
        public static int SIO_NUM = 8;
        // 割付け用
        public static int GFLAG_NUM = 48;
        /// <summary>
        /// Each SIO slave gets IN_NUM inputs, OUT_NUM outputs and FLAG_NUM flags in both the
        /// drop-down menu and PreViewList, which gives 16 + 16 + 48 = 80 entries per slave. These
        /// are mutable statics, not constants, so a change at run time alters every menu and
        /// dictionary built afterwards.
        /// </summary>
        public static int IN_NUM = 16;
        public static int OUT_NUM = 16;
        public static int FLAG_NUM = 48;

        /// <summary>
        /// These counts size the TP menus whose Tag is 1 &lt;&lt; i. At 32 the last Tag is 1
        /// &lt;&lt; 31 = -2147483648, and because C# takes int shift counts mod 32, a count above
        /// 32 would make the bits repeat from 1.
        /// </summary>
        public static int TP_SIG_NUM = 32;
        public static int TP_TIMER_NUM = 16;
        public static int TP_COUNTER_NUM = 16;
        public static int DISPLAY_MAX_NUM = 255;
        /// <summary>
        /// This is the text of each builder's first entry, which carries no Tag, and of the reset
        /// button text. HmiRadio.Error treats it like an empty SfogId.
        /// </summary>
        public static string NULL_DISPLAY_DEFAULT = "----";
        public static int TIMEOUT = 3_000_000;
        #endregion

        /// <summary>
        /// Returns a new array of names placed by the integer between the first "(" and the next
        /// ")", and names whose text there does not parse are left out. The first pass finds the
        /// largest number x, which stays 0 if no number is positive and sets the array size. Empty
        /// input gives an empty array, and negative numbers never raise x and are skipped. Two
        /// names with the same number share a slot, and the later one wins.
        /// </summary>
        public static string[] FileSort(string[] file1)
        {
            int x = 0;
            for (int i = 0; i < file1.Length; i++)
            {
                int num = 0;
                if (int.TryParse(GetBetweenStrings("(", ")", file1[i]), out num) && x < num)
                {
                    x = num;
                }
            }
            // Example: "a(1)", "a(2)", "a(3)" give x = 3 and fill slots 0..2. Slots whose number
            // never appears stay null. With a "(0)" name, every name goes to slot n of x + 1 slots.
            bool flag = Array.Exists(file1, f => int.TryParse(GetBetweenStrings("(", ")", f), out int z) && z == 0);
            // With a "(0)" name the extra slot lets x + 1 slots cover 0..x. Without one, every
            // "(n)" with 1 <= n <= x lands in 0..x-1, so no index can run past the end.
            string[] array = new string[flag ? x + 1 : x];
            int num2 = 0;
            for (int i = 0; i < file1.Length; i++)
            {
                if (int.TryParse(GetBetweenStrings("(", ")", file1[i]), out num2))
                {
                    // Without a "(0)" name, "(n)" goes to slot n - 1; with one, every name goes to
                    // slot n, whatever the input order.
                    if (flag)
                    {
                        if (num2 >= 0)
                        {
                            array[num2] = file1[i];
                        }
                    }
                    else if (num2 - 1 >= 0)
                    {
                        array[num2 - 1] = file1[i];
                    }
                }
            }
            return array;
        }
        /// <summary>
        /// Returns the text after the first str1 and before the first str2 that follows it. For
        /// example, "file(12).xml" with "(" and ")" gives "12). xml" after the first Remove, and
        /// Remove(2) then leaves "12". If str1 is absent, IndexOf gives -1 and Remove(0, 0) keeps
        /// the whole string. If str2 is then not found, Remove(-1) throws and the catch returns
        /// orgStr unchanged, so a name with neither mark comes back whole.
        /// </summary>
        public static string GetBetweenStrings(string str1, string str2, string orgStr)
        {
            int len1 = str1.Length;
            int num = orgStr.IndexOf(str1);
            string result = "";
            try
            {
                result = orgStr.Remove(0, num + len1);
                int num2 = result.IndexOf(str2);
                result = result.Remove(num2);
            }
            catch (Exception)
            {
                return orgStr;
            }
            return result;
        }
        /// <summary>
        /// This is the Tag payload for SetCtrlDropDownItem leaves. CtrlId holds a CtrllerType
        /// value, Category a SignalType, and SignalId the 0-based index within that category. All
        /// three start at -1 until they are set.
        /// </summary>
        public class DropDownItemParam
        {
            public int CtrlId
            {
                get { return m_CtrlId; }
                set { m_CtrlId = value; }
            }
            public int Category
            {
                get { return m_Category; }
                set { m_Category = value; }
            }
            public int SignalId
            {
                get { return m_SignalId; }
                set { m_SignalId = value; }
            }
            private int m_CtrlId = -1;
            private int m_Category = -1;
            private int m_SignalId = -1;
        };
        /// <summary>
        /// Unlike the other builders, this one appends without clearing Items, so calling it twice
        /// on the same button duplicates every entry. The shape is a placeholder, a CalteVia node with
        /// 48 GFLAG leaves, and one node per slave with IN, OUT and FLAG submenus.
        /// </summary>
        public static void SetCtrlDropDownItem(C1SplitButton splitbutton)
        {
            // The first entry carries no Tag, so a handler that reads the Tag as DropDownItemParam
            // must allow for this entry. This method also leaves splitbutton.Text as it was.
            DropDownItem items1 = new DropDownItem();
            items1.Text = NULL_DISPLAY_DEFAULT;
            splitbutton.Items.Add(items1);

            DropDownItem items2 = new DropDownItem();
            items2.Text = "CalteVia";

            // This produces 48 leaves labelled GFLAG01 to GFLAG48, while SignalId runs from 0 to
            // 47.
            for (int i = 0; i < GFLAG_NUM; i++)
            {
                DropDownItemParam param = new DropDownItemParam();
                param.CtrlId = (int)CtrllerType.CALTEVIA;
                // CalteVia's GFLAG leaves carry CtrlId 0 and Category IN.
                param.Category = (int)SignalType.IN;
                param.SignalId = i;
                DropDownItem subitems = new DropDownItem();
                subitems.Text = "GFLAG" + (i + 1).ToString("00");
                subitems.Tag = param;
                items2.Items.Add(subitems);
            }

            splitbutton.Items.Add(items2);

            // With the current counts the slave nodes hold 8 × (16 + 16 + 48) = 640 leaves, plus
            // the 48 under CalteVia.
            for (int i = 0; i < SIO_NUM; i++)
            {
                DropDownItem items = new DropDownItem();
                // Labels count from 01 while i starts at 0, so the leaves under "SiO id03" carry
                // CtrlId 3.
                items.Text = "SiO id" + (i + 1).ToString("00");
                DropDownItem subitems1 = new DropDownItem();
                subitems1.Text = "IN";
                for (int j = 0; j < IN_NUM; j++)
                {
                    DropDownItemParam param = new DropDownItemParam();
                    param.CtrlId = 1 + i;
                    param.Category = (int)SignalType.IN;
                    param.SignalId = j;
                    DropDownItem subsubitems = new DropDownItem();
                    subsubitems.Text = "IN" + (j + 1).ToString("00");
                    subsubitems.Tag = param;
                    subitems1.Items.Add(subsubitems);
                }
                DropDownItem subitems2 = new DropDownItem();
                subitems2.Text = "OUT";
                for (int j = 0; j < OUT_NUM; j++)
                {
                    DropDownItemParam param = new DropDownItemParam();
                    param.CtrlId = 1 + i;
                    param.Category = (int)SignalType.OUT;
                    param.SignalId = j;
                    DropDownItem subsubitems = new DropDownItem();
                    subsubitems.Text = "OUT" + (j + 1).ToString("00");
                    subsubitems.Tag = param;
                    subitems2.Items.Add(subsubitems);
                }
                DropDownItem subitems3 = new DropDownItem();
                subitems3.Text = "FLAG";
                for (int j = 0; j < FLAG_NUM; j++)
                {
                    DropDownItemParam param = new DropDownItemParam();
                    param.CtrlId = 1 + i;
                    param.Category = (int)SignalType.FLAG;
                    param.SignalId = j;
                    DropDownItem subsubitems = new DropDownItem();
                    subsubitems.Text = "FLAG" + (j + 1).ToString("00");
                    subsubitems.Tag = param;
                    subitems3.Items.Add(subsubitems);
                }

                // The submenu order IN, OUT, FLAG matches SignalType values 0, 1 and 2.
                items.Items.Add(subitems1);
                items.Items.Add(subitems2);
                items.Items.Add(subitems3);
                splitbutton.Items.Add(items);
            }
        }
        /// <summary>
        /// Builds a new map from signal name to false that covers every GFLAG and every slave
        /// signal, 48 + 8 × 80 = 688 keys with the current counts. Keys use unpadded numbers, and
        /// slaves are numbered from 0, so the first slave appears as "ID.0_IN1" while its menu
        /// label reads "SiO id01". Dictionary.Add would throw on a repeated key, but the loops
        /// build each key once.
        /// </summary>
        public static Dictionary<string, bool> PreViewList()
        {
            Dictionary<string, bool> dic = new Dictionary<string, bool>();
            // G-FLAG
            for (int i = 0; i < GFLAG_NUM; i++)
            {
                dic.Add("G-FLAG" + (i + 1).ToString(), false);
            }
            // SIO1～SIO8のIN/OUT/FLAG
            for (int i = 0; i < SIO_NUM; i++)
            {
                for (int j = 0; j < IN_NUM; j++)
                {
                    dic.Add("ID." + i.ToString() + "_IN" + (j + 1).ToString(), false);
                }
                for (int j = 0; j < OUT_NUM; j++)
                {
                    dic.Add("ID." + i.ToString() + "_OUT" + (j + 1).ToString(), false);
                }
                for (int j = 0; j < FLAG_NUM; j++)
                {
                    dic.Add("ID." + i.ToString() + "_FLAG" + (j + 1).ToString(), false);
                }
            }
            return dic;
        }
        /// <summary>
        /// Returns a new map from "TP.IN1" through "TP.IN32", all set to false. The keys are the
        /// same texts that SetTpSignalDropDownItem gives its entries.
        /// </summary>
        public static Dictionary<string, bool> PreViewList_Toggle()
        {
            Dictionary<string, bool> dic = new Dictionary<string, bool>();

            // TP_SIG
            for (int i = 0; i < Common.TP_SIG_NUM; i++)
            {
                dic.Add("TP.IN" + (i + 1).ToString(), false);
            }

            return dic;
        }

        /// <summary>
        /// Each entry's Tag is a one-bit mask 1 &lt;&lt; i, so "TP.IN1" has 1 and "TP.IN5" has 16,
        /// and no two entries share a bit.
        /// </summary>
        public static void SetTpSignalDropDownItem(C1SplitButton splitbutton)
        {
            // Clearing first lets this run again on the same button without duplicating entries.
            splitbutton.Items.Clear();

            DropDownItem item1 = new DropDownItem();
            item1.Text = NULL_DISPLAY_DEFAULT;
            splitbutton.Items.Add(item1);

            for (int i = 0; i < TP_SIG_NUM; i++)
            {
                DropDownItem items2 = new DropDownItem();
                items2.Text = "TP.IN" + (i + 1).ToString();
                items2.Tag = 1 << i;
                splitbutton.Items.Add(items2);
            }

            // Resetting the text drops any earlier pick shown on the button.
            splitbutton.Text = NULL_DISPLAY_DEFAULT;
        }
        /// <summary>
        /// This has the same flat layout as SetTpSignalDropDownItem but with TP_TIMER_NUM entries,
        /// and the tags run 1, 2, 4 up to 1 &lt;&lt; 15 = 32768 for "TP.TIMER16".
        /// </summary>
        public static void SetTpTimerSetDropDownItem(C1SplitButton splitbutton)
        {
            splitbutton.Items.Clear();

            DropDownItem item1 = new DropDownItem();
            item1.Text = NULL_DISPLAY_DEFAULT;
            splitbutton.Items.Add(item1);

            for (int i = 0; i < TP_TIMER_NUM; i++)
            {
                DropDownItem items2 = new DropDownItem();
                items2.Text = "TP.TIMER" + (i + 1).ToString();
                items2.Tag = 1 << i;
                splitbutton.Items.Add(items2);
            }

            splitbutton.Text = NULL_DISPLAY_DEFAULT;
        }
        /// <summary>
        /// This is the Tag payload for SetTpTimerDispDropDownItem leaves. Category holds a
        /// TimerType value and SignalId a 0-based TP timer or GFLAG index, and both start at -1.
        /// </summary>
        public class DropDownTimerItemParam
        {
            public int Category
            {
                get { return m_Category; }
                set { m_Category = value; }
            }
            public int SignalId
            {
                get { return m_SignalId; }
                set { m_SignalId = value; }
            }
            private int m_Category = -1;
            private int m_SignalId = -1;
        };
        /// <summary>
        /// After the placeholder this builds two branches. TP.TIMER holds 16 leaves of Category
        /// TP_TIMER, and GFLAG.TIMER holds 48 GFLAG nodes with three leaves each, 144 in all. The
        /// Tags here are DropDownTimerItemParam objects, not bit masks.
        /// </summary>
        public static void SetTpTimerDispDropDownItem(C1SplitButton splitbutton)
        {
            splitbutton.Items.Clear();

            DropDownItem item1 = new DropDownItem();
            item1.Text = NULL_DISPLAY_DEFAULT;
            splitbutton.Items.Add(item1);

            DropDownItem item2 = new DropDownItem();
            item2.Text = "TP.TIMER";
            for (int i = 0; i < TP_TIMER_NUM; i++)
            {
                DropDownItem items2 = new DropDownItem();
                items2.Text = "TP.TIMER" + (i + 1).ToString();
                DropDownTimerItemParam param = new DropDownTimerItemParam();
                param.Category = (int)TimerType.TP_TIMER;
                param.SignalId = i;
                items2.Tag = param;
                item2.Items.Add(items2);
            }
            DropDownItem item3 = new DropDownItem();
            item3.Text = "GFLAG.TIMER";
            for (int i = 0; i < GFLAG_NUM; i++)
            {
                DropDownItem items2 = new DropDownItem();
                items2.Text = "GFLAG" + (i + 1).ToString("00");
                // Starting j at 1 skips TP_TIMER (0), which the first branch already covers. Every
                // leaf under GFLAGnn shares SignalId nn - 1 and differs only in Category.
                for (int j = 1; j < (int)TimerType.NUM; j++)
                {
                    DropDownItem items3 = new DropDownItem();
                    DropDownTimerItemParam param = new DropDownTimerItemParam();
                    param.Category = j;
                    param.SignalId = i;
                    items3.Tag = param;
                    switch (j)
                    {
                        case (int)TimerType.GFLAG_ON_TIMER:
                            items3.Text = "GFLAG_ON_TIMER";
                            break;
                        case (int)TimerType.GFLAG_OFF1_TIMER:
                            items3.Text = "GFLAG_OFF1_TIMER";
                            break;
                        case (int)TimerType.GFLAG_OFF2_TIMER:
                            items3.Text = "GFLAG_OFF2_TIMER";
                            break;
                        // This branch leaves Text unset, and it is reached only if a TimerType is
                        // added between GFLAG_OFF2_TIMER and NUM.
                        default:
                            break;
                    }
                    items2.Items.Add(items3);
                }
                item3.Items.Add(items2);
            }
            splitbutton.Items.Add(item2);
            splitbutton.Items.Add(item3);

            splitbutton.Text = NULL_DISPLAY_DEFAULT;
        }
        /// <summary>
        /// This is a flat list of TP_COUNTER_NUM entries with bit-mask tags 1 &lt;&lt; i, built the
        /// same way as SetTpTimerSetDropDownItem.
        /// </summary>
        public static void SetTpCounterSetDropDownItem(C1SplitButton splitbutton)
        {
            splitbutton.Items.Clear();

            DropDownItem item1 = new DropDownItem();
            item1.Text = NULL_DISPLAY_DEFAULT;
            splitbutton.Items.Add(item1);

            for (int i = 0; i < TP_COUNTER_NUM; i++)
            {
                DropDownItem items2 = new DropDownItem();
                items2.Text = "TP.COUNTER" + (i + 1).ToString();
                items2.Tag = 1 << i;
                splitbutton.Items.Add(items2);
            }
            splitbutton.Text = NULL_DISPLAY_DEFAULT;
        }
        /// <summary>
        /// This is the Tag payload for SetTpCounterDispDropDownItem. Category holds a CounterType
        /// and SignalId a 0-based index, and both stay -1 until set.
        /// </summary>
        public class DropDownCounterItemParam
        {
            public int Category
            {
                get { return m_Category; }
                set { m_Category = value; }
            }
            public int SignalId
            {
                get { return m_SignalId; }
                set { m_SignalId = value; }
            }
            private int m_Category = -1;
            private int m_SignalId = -1;
        };
        /// <summary>
        /// This works like SetTpTimerDispDropDownItem, except each GFLAG has a single leaf such as
        /// "GFLAG01.COUNTER" with Category GFLAG_COUNTER. That keeps the GFLAG branch one level
        /// deep.
        /// </summary>
        public static void SetTpCounterDispDropDownItem(C1SplitButton splitbutton)
        {
            splitbutton.Items.Clear();

            DropDownItem item1 = new DropDownItem();
            item1.Text = NULL_DISPLAY_DEFAULT;
            splitbutton.Items.Add(item1);

            DropDownItem item2 = new DropDownItem();
            item2.Text = "TP.COUNTER";
            for (int i = 0; i < TP_COUNTER_NUM; i++)
            {
                DropDownItem items2 = new DropDownItem();
                items2.Text = "TP.COUNTER" + (i + 1).ToString();
                DropDownCounterItemParam param = new DropDownCounterItemParam();
                param.Category = (int)CounterType.TP_COUNTER;
                param.SignalId = i;
                items2.Tag = param;
                item2.Items.Add(items2);
            }
            DropDownItem item3 = new DropDownItem();
            item3.Text = "GFLAG.COUNTER";
            for (int i = 0; i < GFLAG_NUM; i++)
            {
                DropDownItem items2 = new DropDownItem();
                items2.Text = "GFLAG" + (i + 1).ToString("00") + ".COUNTER";
                DropDownCounterItemParam param = new DropDownCounterItemParam();
                param.Category = (int)CounterType.GFLAG_COUNTER;
                param.SignalId = i;
                items2.Tag = param;
                item3.Items.Add(items2);
            }

            splitbutton.Items.Add(item2);
            splitbutton.Items.Add(item3);

            splitbutton.Text = NULL_DISPLAY_DEFAULT;
        }
    }

    /// <summary>
    /// Holds the settings of one part, with every field kept as a string, including numeric ones
    /// such as X and Width.
    /// </summary>
    public class HmiPropertyValue
    {
        public string PropertyName;
        public string Value;
        public string X;
        public string Y;
        public string Width;
        public string Height;
        public string Position;
        public string FontSize;
        public string FontType;
        public string FontColore;
        public string MaxText;
        public string Kind;
        public string Normal;
        public string Moving;
        /// <summary>
        /// Every field is a string and strings are immutable, so nothing done later to either
        /// object can change the other. A field added to any of these classes must also be added to
        /// its CopyObject, or copies will lose it.
        /// </summary>
        public HmiPropertyValue CopyObject()
        {
            return new HmiPropertyValue()
            {
                PropertyName = this.PropertyName,
                Value = this.Value,
                X = this.X,
                Y = this.Y,
                Width = this.Width,
                Height = this.Height,
                Position = this.Position,
                FontSize = this.FontSize,
                FontType = this.FontType,
                FontColore = this.FontColore,
                MaxText = this.MaxText,
                Kind = this.Kind,
                Normal = this.Normal,
                Moving = this.Moving,
            };
        }
    };
    /// <summary>
    /// This list type adds no members to List&lt;T&gt;, and the other *Values classes follow the
    /// same pattern.
    /// </summary>
    public class HmiPropertyValues : List<HmiPropertyValue> { };

    public class FramePropertyValue
    {
        public string X;
        public string Y;
        public string Width;
        public string Height;
        public string Screen;
        public string PicNumber;
        public FramePropertyValue CopyObject()
        {
            return new FramePropertyValue()
            {
                X = this.X,
                Y = this.Y,
                Width = this.Width,
                Height = this.Height,
                Screen = this.Screen,
                PicNumber = this.PicNumber,
            };
        }
    };
    public class FramePropertyValues : List<FramePropertyValue> { };

    public class TimerCounterPropertyValue
    {
        public string Value;
        public string X;
        public string Y;
        public string Width;
        public string Height;
        public string Position;
        public string FontSize;
        public string FontType;
        public string FontColore;
        public string MaxNumber;
        public string MiniNumber;
        public string Kind;
        public TimerCounterPropertyValue CopyObject()
        {
            return new TimerCounterPropertyValue()
            {
                Value = this.Value,
                X = this.X,
                Y = this.Y,
                Width = this.Width,
                Height = this.Height,
                Position = this.Position,
                FontSize = this.FontSize,
                FontType = this.FontType,
                FontColore = this.FontColore,
                MaxNumber = this.MaxNumber,
                MiniNumber = this.MiniNumber,
                Kind = this.Kind,
            };
        }
    };
    public class TimerCounterPropertyValues : List<TimerCounterPropertyValue> { };

    /// <summary>
    /// ArrowPropertyValue, AlertPropertyValue and HomePropertyValue have the same five fields and
    /// identical copy code, yet remain separate types.
    /// </summary>
    public class ArrowPropertyValue
    {
        public string X;
        public string Y;
        public string Width;
        public string Height;
        public string PicNumber;
        public ArrowPropertyValue CopyObject()
        {
            return new ArrowPropertyValue()
            {
                X = this.X,
                Y = this.Y,
                Width = this.Width,
                Height = this.Height,
                PicNumber = this.PicNumber,
            };
        }
    };
    public class ArrowPropertyValues : List<ArrowPropertyValue> { };

    public class AlertPropertyValue
    {
        public string X;
        public string Y;
        public string Width;
        public string Height;
        public string PicNumber;
        public AlertPropertyValue CopyObject()
        {
            return new AlertPropertyValue()
            {
                X = this.X,
                Y = this.Y,
                Width = this.Width,
                Height = this.Height,
                PicNumber = this.PicNumber,
            };
        }
    };
    public class AlertPropertyValues : List<AlertPropertyValue> { };

    public class HomePropertyValue
    {
        public string X;
        public string Y;
        public string Width;
        public string Height;
        public string PicNumber;
        public HomePropertyValue CopyObject()
        {
            return new HomePropertyValue()
            {
                X = this.X,
                Y = this.Y,
                Width = this.Width,
                Height = this.Height,
                PicNumber = this.PicNumber,
            };
        }
    };
    public class HomePropertyValues : List<HomePropertyValue> { };

    public class TemplateBasePropertyValue
    {
        public string PicNumber;
        public TemplateBasePropertyValue CopyObject()
        {
            return new TemplateBasePropertyValue()
            {
                PicNumber = this.PicNumber,
            };
        }
    }
    public class TemplateBasePropertyValues : List<TemplateBasePropertyValue> { };

    public class HmiCaptionLists : List<HmiCaptionList> { };
}
