/*
 * Writes a byte array to a file, returning true on success; on any exception it shows the message
 * in a message box and returns false.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace ZenteTra
{
    public static class FileWrite
    {
        public static bool Write(string Path,byte[] Bytes)
        {
            try
            {

                // Create truncates an existing file first.
                using (FileStream fs = new FileStream(Path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    fs.Write(Bytes, 0, Bytes.Length);
                }
                return true;
            }                  
            catch(Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }
    }
}
