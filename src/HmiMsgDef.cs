/*
 * Holds HMI message lists, message boxes and Tp register snapshots, each with a copy method that
 * builds a new object and duplicates nested items through their own copy methods. It also adds a
 * stream extension that copies a whole stream's content.
 */
namespace ZenteTra
{
    public class HmiMsgList
    {
        public string LanguageCode;
        public string LanguageTitle;
        public HmiMsgs Msgs = new HmiMsgs();
        /// <summary>
        /// Strings are shared because they are immutable; each message is duplicated through its
        /// own ObjectCopy, so editing the copy's list leaves this one unchanged.
        /// </summary>
        public HmiMsgList ObjectCopy()
        {
            HmiMsgList retObj = new HmiMsgList();
            retObj.LanguageCode = LanguageCode;
            retObj.LanguageTitle = LanguageTitle;
            for (int i = 0; i < Msgs.Count; i++) retObj.Msgs.Add(Msgs[i].ObjectCopy());
            return retObj;
        }
    }
    public class HmiMsgBox
    {
        public HmiMsgBox()
        {

        }
        public string MsgLvlId;
        public HmiMsgBoxTypes MsgBoxTypes = new HmiMsgBoxTypes();
        public HmiMsgLists MsgLists = new HmiMsgLists();
        /// <summary>
        /// Copies MsgLvlId and the box types only; the returned MsgLists stays empty.
        /// </summary>
        public HmiMsgBox ObjectCopy()
        {
            HmiMsgBox retObj = new HmiMsgBox();
            retObj.MsgLvlId = MsgLvlId;
            for (int i = 0; i < MsgBoxTypes.Count; i++) retObj.MsgBoxTypes.Add(MsgBoxTypes[i].ObjectCopy());
            return retObj;
        }
        /// <summary>
        /// Like ObjectCopy, but also duplicates every message list through HmiMsgList.ObjectCopy.
        /// </summary>
        public HmiMsgBox Copy()
        {
            HmiMsgBox retObj = new HmiMsgBox();
            retObj.MsgLvlId = MsgLvlId;
            for (int i = 0; i < MsgBoxTypes.Count; i++) retObj.MsgBoxTypes.Add(MsgBoxTypes[i].ObjectCopy());
            for (int i = 0; i < MsgLists.Count; i++) retObj.MsgLists.Add(MsgLists[i].ObjectCopy());
            return retObj;
        }
    }


    public class HmiTpRegisters
    {
        public bool[] DIns = new bool[InputOutPut.NoOfTP_IN];
        public HmiWordRegister[] Counters = new HmiWordRegister[Common.TP_COUNTER_NUM];
        public HmiWordRegister[] Timers = new HmiWordRegister[Common.TP_TIMER_NUM];

        public HmiTpRegisters CopyObj()
        {
            HmiTpRegisters retObj = new HmiTpRegisters();
            // Inputs are bools, copied by value; counters and timers are duplicated through their
            // own CopyObj.
            for (int i = 0; i < DIns.Length; i++) retObj.DIns[i] = DIns[i];
            for (int i = 0; i < Counters.Length; i++) retObj.Counters[i] = Counters[i].CopyObj();
            for (int i = 0; i < Timers.Length; i++) retObj.Timers[i] = Timers[i].CopyObj();
            return retObj;
        }
    }
    public static class ExtentionMethods_Stream
    {
        /// <summary>
        /// Copies the whole input from its start, whatever its current position, to outStream's
        /// current position; inStream must support Seek and Length.
        /// </summary>
        public static void BinaryCopyTo(this System.IO.Stream inStream, System.IO.Stream outStream)
        {
            inStream.Seek(0, System.IO.SeekOrigin.Begin);
            byte[] buffer = new byte[inStream.Length];
            // Read may return fewer bytes than asked for, so it is called until the buffer is full.
            int offset = 0, count;
            while (offset < buffer.Length && (count = inStream.Read(buffer, offset, buffer.Length - offset)) > 0) offset += count;
            // offset stays below Length only if the stream ended early, so only bytes actually
            // read are written.
            outStream.Write(buffer, 0, offset);
        }
    }

}
