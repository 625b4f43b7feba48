// 代替品 (stand-in): USB の接続と、その先のタッチパネル。
// 本物の装置の代わりに、パネル側の手順 (0TI, 0DN/0DD, 0RN/0RD, 0HN/0HD, 0HR) をここで実際に行う。
// 受け取ったファイルは一時フォルダの下 (ZenteTraPanel) に残し、次に起動したときもそこから答える。
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml;

namespace ZenteTra
{
	public class USBTransfer
	{
		/// <summary>タッチパネルのデバイスインターフェイス GUID</summary>
		public const string TRANS_MEASURE_GUID_STRING = "{3F2B8C1A-7D4E-4A6B-9C5F-1E0D2A3B4C5D}";

		private const int _OneLine = 51;
		private static readonly string _Folder = Path.Combine(Path.GetTempPath(), "ZenteTraPanel");

		private bool _Open;
		private readonly Queue<byte[]> _Replies = new Queue<byte[]>();
		private string _ReceiveFile;
		private byte[][] _ReceiveLines;

		/// <summary>GUID のパネルを開く。ほかの GUID ではパネルは見つからない</summary>
		public bool Open(string guid)
		{
			_Open = string.Equals(guid, TRANS_MEASURE_GUID_STRING, StringComparison.OrdinalIgnoreCase);
			return _Open;
		}

		public void Close()
		{
			_Open = false;
			_Replies.Clear();
		}

		/// <summary>コマンドを一行送る。パネルは受け取るとすぐに返事を用意する</summary>
		public bool Write(byte[] data)
		{
			if (!_Open || data == null || data.Length > 64) return false;
			string text = Encoding.ASCII.GetString(data);
			string command = text.Length >= 3 ? text.Substring(0, 3) : text;

			if (text == "0TI\r\n")
			{
				InfoReply();
			}
			else if (text == "0HR\r\n")
			{
				ReadBackReply();
			}
			else if (command[2] == 'N' && FileName(command[1]) != null && text.Length == 13)
			{
				// 件数の行: 最後のインデックス (16進8桁)
				_ReceiveFile = FileName(command[1]);
				_ReceiveLines = new byte[Convert.ToInt32(text.Substring(3, 8), 16) + 1][];
				_Replies.Enqueue(data);
			}
			else if (command[2] == 'D' && _ReceiveFile != null && FileName(command[1]) == _ReceiveFile && data.Length == 11 + _OneLine + 2)
			{
				int index = Convert.ToInt32(text.Substring(3, 8), 16);
				if (index >= _ReceiveLines.Length) return true;
				_ReceiveLines[index] = data.Skip(11).Take(_OneLine).ToArray();
				_Replies.Enqueue(data.Take(11).ToArray());
				if (index == _ReceiveLines.Length - 1) FileSave();
			}
			return true;
		}

		/// <summary>返事を一つ読む。返事がなければ null (タイムアウト)</summary>
		public byte[] Read()
		{
			if (!_Open || _Replies.Count == 0) return null;
			return _Replies.Dequeue();
		}

		private static string FileName(char kind)
		{
			switch (kind)
			{
				case 'D': return "DisplayData.zip";
				case 'R': return "RuntimeData.zip";
				case 'H': return "HmiData.zip";
			}
			return null;
		}

		private void FileSave()
		{
			if (_ReceiveLines.Any(l => l == null)) return;
			Directory.CreateDirectory(_Folder);
			File.WriteAllBytes(Path.Combine(_Folder, _ReceiveFile), _ReceiveLines.SelectMany(l => l).ToArray());
			_ReceiveFile = null;
		}

		/// <summary>受け取った HmiData.zip を 51 バイトずつ返す</summary>
		private void ReadBackReply()
		{
			string path = Path.Combine(_Folder, "HmiData.zip");
			if (!File.Exists(path))
			{
				_Replies.Enqueue(Encoding.ASCII.GetBytes("0HE\r\n"));
				return;
			}
			byte[] file = File.ReadAllBytes(path);
			int count = (file.Length + _OneLine - 1) / _OneLine;
			_Replies.Enqueue(Encoding.ASCII.GetBytes("0HN" + (count - 1).ToString("X8") + "\r\n"));
			for (int i = 0; i < count; i++)
			{
				byte[] line = new byte[11 + _OneLine + 2];
				Encoding.ASCII.GetBytes("0HD" + i.ToString("X8")).CopyTo(line, 0);
				Array.Copy(file, i * _OneLine, line, 11, Math.Min(_OneLine, file.Length - i * _OneLine));
				line[line.Length - 2] = (byte)'\r';
				line[line.Length - 1] = (byte)'\n';
				_Replies.Enqueue(line);
			}
		}

		/// <summary>受け取ったものから 7 項目を読み、4 回の返事 (64 バイト) にする</summary>
		private void InfoReply()
		{
			XmlDocument data = XmlInZip("HmiData.zip", "HmiData.xml");
			XmlDocument template = XmlInZip("DisplayData.zip", "HmiData.xml");
			string runtime = TextInZip("RuntimeData.zip", "Version.txt");
			string[] fields =
			{
				Field(data, "HmiDataFormatVersion"), Field(template, "TemplateName"), Field(template, "TemplateVersion"),
				Field(data, "HmiDataVersion"), Field(data, "HmiDataComment"), Field(data, "HmiDataDate"),
				string.IsNullOrEmpty(runtime) ? "-" : runtime
			};
			byte[] payload = new byte[58 * 3 + 48];
			byte[] text = Encoding.Unicode.GetBytes(string.Join("\0", fields) + "\0");
			Array.Copy(text, payload, Math.Min(text.Length, payload.Length));

			for (int n = 1; n <= 4; n++)
			{
				byte[] reply = new byte[64];
				Encoding.ASCII.GetBytes("0TI" + n.ToString("X")).CopyTo(reply, 0);
				Array.Copy(payload, (n - 1) * 58, reply, 4, n == 4 ? 48 : 58);
				reply[62] = (byte)'\r';
				reply[63] = (byte)'\n';
				_Replies.Enqueue(reply);
			}
		}

		private static string Field(XmlDocument doc, string name)
		{
			string value = doc?.DocumentElement?[name]?.InnerText;
			return string.IsNullOrEmpty(value) ? "-" : value;
		}

		private static Stream EntryOpen(string zip, string entry, out ZipArchive archive)
		{
			archive = null;
			string path = Path.Combine(_Folder, zip);
			if (!File.Exists(path)) return null;
			try
			{
				archive = new ZipArchive(new MemoryStream(File.ReadAllBytes(path)), ZipArchiveMode.Read);
				return archive.GetEntry(entry)?.Open();
			}
			catch (InvalidDataException)
			{
				return null;
			}
		}

		private static XmlDocument XmlInZip(string zip, string entry)
		{
			using (Stream stream = EntryOpen(zip, entry, out ZipArchive archive))
			{
				if (stream == null) return null;
				var doc = new XmlDocument();
				doc.Load(stream);
				archive.Dispose();
				return doc;
			}
		}

		private static string TextInZip(string zip, string entry)
		{
			using (Stream stream = EntryOpen(zip, entry, out ZipArchive archive))
			{
				if (stream == null) return null;
				string text = new StreamReader(stream).ReadToEnd().Trim();
				archive.Dispose();
				return text;
			}
		}
	}
}
