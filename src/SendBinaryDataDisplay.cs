/*
 * Splits a byte array into fixed 51-byte rows and builds ASCII command frames to send them. The
 * calls must run in order: set BinaryForFileSet, call RoundDecide for the row count, then
 * SendDatasMake to fill the rows. After that, ChangeNumberDataToBinary gives the count frame and
 * ChangeSendDataToBinary gives each row's frame. Each frame is a command prefix, an eight-digit
 * uppercase hex number, the row data if any, and CR LF.
 */
using System;
using System.Text;

namespace ZenteTra
{
	class SendBinaryDataDisplay
	{
		const int _SendDataOfOneTransfer = 51;
		byte[] _BinaryForFile;
		byte[,] _SendDatas;
		string _NumberCommand = "";
		string _DataCommand = "";
		string _SendDataForFirst = "";
		int _TransferRound;

		//---------------------------------------------------------------------
		public byte[] BinaryForFileSet
		{
			set
			{
				_BinaryForFile = value;
			}
		}
		//---------------------------------------------------------------------
		public int TransferRoundGet
		{
			get
			{
				return _TransferRound;
			}
		}
		//---------------------------------------------------------------------
		public string NumberCommand
		{
			get
			{
				return _NumberCommand;
			}
			set
			{
				_NumberCommand = value;
			}
		}
		//---------------------------------------------------------------------
		public string DataCommandSet
		{
			get
			{
				return _DataCommand;
			}
			set
			{
				_DataCommand = value;
			}

		}
		//---------------------------------------------------------------------
		public string SendDataForFirstGet
		{
			get
			{
				return _SendDataForFirst;
			}

		}
		//---------------------------------------------------------------------
		public void RoundDecide()
		{
			// 総バイナリサイズを1回の送信サイズで割ったら、何回送信すればいいかわかる
			if (_BinaryForFile.Length % _SendDataOfOneTransfer == 0)
			{
				// Ceiling division: 102 bytes give 2 rounds, 103 bytes give 3, and an empty array
				// gives 0.
				_TransferRound = _BinaryForFile.Length / _SendDataOfOneTransfer;
			}
			else
			{
				_TransferRound = (_BinaryForFile.Length / _SendDataOfOneTransfer) + 1;
			}
		}
		//---------------------------------------------------------------------
		public byte[] ChangeNumberDataToBinary()
		{
			// Sends the last row index, not the row count. With 3 rounds the number part is
			// "00000002"; with 0 rounds, -1 formats as "FFFFFFFF".
			string com = _NumberCommand + (_TransferRound - 1).ToString("X8");
			byte[] Commands = System.Text.Encoding.ASCII.GetBytes(com);
			byte[] FinishCommand = System.Text.Encoding.ASCII.GetBytes("\r\n");
			return CommandAddNumberDatas(Commands, FinishCommand);
		}
		//---------------------------------------------------------------------
		public byte[] CommandAddNumberDatas(byte[] Commands, byte[] FinishCommand)
		{
			// Frame layout is the command bytes followed directly by CR LF.
			byte[] send = new byte[Commands.Length + FinishCommand.Length];
			System.Array.Copy(Commands, send, Commands.Length);
			System.Array.Copy(FinishCommand, 0, send, Commands.Length, FinishCommand.Length);
			return send;
		}
		//---------------------------------------------------------------------
		public byte[] ChangeSendDataToBinary(int Index)
		{
			// The prefix plus index is also kept for SendDataForFirstGet. Index 10 formats as
			// "0000000A". Every row frame carries all 51 data bytes, padding included.
			_SendDataForFirst = _DataCommand + Index.ToString("X8");
			byte[] Commands = System.Text.Encoding.ASCII.GetBytes(_SendDataForFirst);

			// 配列一行分を取得
			byte[] SendData = OneRowOfSendDatas(Index);

			// 終端変換
			byte[] FinishData = System.Text.Encoding.ASCII.GetBytes("\r\n");
			return CommandAddSendDatas(Commands, SendData, FinishData);
		}
		//---------------------------------------------------------------------
		public byte[] CommandAddSendDatas(byte[] Commands, byte[] SendData, byte[] FinishCommand)
		{
			byte[] send = new byte[Commands.Length + SendData.Length + FinishCommand.Length];
			System.Array.Copy(Commands, send, Commands.Length);
			System.Array.Copy(SendData, 0, send, Commands.Length, SendData.Length);
			System.Array.Copy(FinishCommand, 0, send, Commands.Length + SendData.Length, FinishCommand.Length);
			return send;
		}
		//---------------------------------------------------------------------
		public byte[] OneRowOfSendDatas(int index)
		{
			// The index must be below TransferRound, because the array has that many rows.
			byte[] oneRowData = new byte[_SendDatas.GetLength(1)];

			for (int indexRow = 0; indexRow < oneRowData.Length; indexRow++)
            {
				oneRowData[indexRow] = _SendDatas[index, indexRow];
            }
			return oneRowData;
		}
		//---------------------------------------------------------------------
		public void SendDatasMake()
		{
			// Rows are sized from TransferRound, so RoundDecide must run first. With 103 bytes,
			// row 2 gets byte 102 in column 0, and columns 1–50 stay zero.
			_SendDatas = new byte[TransferRoundGet, _SendDataOfOneTransfer];
			// 送信データを作成する
			// 送信データは1データ分場送られる文字数がSendDataOfOneTransferなので、HmiData.xmlの量にかかわらずその文字数を送る
			for (int indexRow = 0; indexRow < _SendDatas.GetLength(0); indexRow++)
			{
				for (int indexCol = 0; indexCol < _SendDatas.GetLength(1); indexCol++)
				{
					// The source offset is row * 51 + column; once it passes the end of the data,
					// the rest of that row is left zero.
					if (indexCol + (indexRow * _SendDatas.GetLength(1)) >= _BinaryForFile.Length)
					{
						// バイナリデータが51単位で収まってないので残りは0のままとする
						break;
					}
					_SendDatas[indexRow, indexCol] = _BinaryForFile[indexCol + (indexRow * _SendDatas.GetLength(1))];
				}
			}
		}
	}
}
