using System;
using System.IO;
using System.Threading;

namespace VelvoBex
{
    public class SaveFile
    {
        /// <summary>
        /// Writes on a background thread and returns at once. A failed write is recorded in
        /// saveFile.txt, so it does not end the program.
        /// </summary>
        public void Start_File_Handle(string data, string savePath)
        {
            Thread startFileThread = new Thread(() =>
            {
                try { this.Save_File(data, savePath); }
                catch (Exception exception) { SaveMessage(exception.Message); }
            }) { IsBackground = true };
            startFileThread.Start();
        }

        private void Save_File(string data, string savePath)
        {
            // Records are separated by '%'. The part after the last '%' is never written, so data
            // should end with '%'; data without '%' writes an empty file.
            string[] dataParse = data.Split(new char[] { '%' });
            // Overwrites any existing file at savePath.
            StreamWriter streamWriter = new StreamWriter(savePath);
            for (int x = 0; x < dataParse.Length - 1; x++)
            {
                streamWriter.WriteLine(dataParse[x]);
            }
            streamWriter.Flush();
            streamWriter.Close();
        }
        private static void SaveMessage(string s)
        {
            StreamWriter sw = new StreamWriter("saveFile.txt", true);
            sw.WriteLine(s);
            sw.Close();
        }
    }
}
