// Stand-in for IXRALIOUtil, an outside library that can't be had here. It holds only the members
// that Lightning Works calls: the debug log (GenericLogFile), the ini file reader (IniFile) and the
// floating debug log window (LoggingForm).
namespace IXRALIOUtil
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Writes each line to a log file, a text box and the console, each output with its own
    /// options and category mask. A new file is started every AutoNewFilePeriodSeconds.
    /// </summary>
    public class GenericLogFile
    {
        [Flags]
        public enum OptionFlags
        {
            None = 0,
            Enabled = 0x01,
            OutputDateTime = 0x02,
            DateTimeMessageLocalTime = 0x04,
            DateTimeFileLocalTime = 0x08,
            VerboseExceptions = 0x10,
            ClearEnabled = 0x20,
            FreezeTextBoxUpdate = 0x40
        }

        /// <summary>
        /// The category bits, as VelvoBex.SwDebug.LogCategories names them.
        /// </summary>
        public enum Category : ushort
        {
            Normal = 0x0001
        }

        [Flags]
        public enum LW_MsgLog : ushort
        {
            Debug = 0x0001,         // General
            COMErrors = 0x0008,     // ServerIOError
            Rx = 0x0010,            // ServerRx
            Tx = 0x0020,            // ServerTx
            LWI = 0x0040,           // ServerInfo
            LanguageStrings = 0x0200, // Info
            Error = 0x0800          // InitialisationError
        }

        private readonly object sync = new object();
        private readonly Queue<string> textBoxLines = new Queue<string>();
        private TextBox outputTextBox;
        private string currentFilePath;
        private DateTime currentFileStartUtc;

        public OptionFlags FileOptions { get; set; }
        public int FileCategories { get; set; }
        public OptionFlags ConsoleOptions { get; set; }
        public int ConsoleCategories { get; set; }
        public OptionFlags TextBoxOptions { get; set; }
        public int TextBoxCategories { get; set; }
        public OptionFlags MessageBoxOptions { get; set; }
        public int MessageBoxCategories { get; set; }
        public int AutoNewFilePeriodSeconds { get; set; }
        public int TextBoxMaxLines { get; set; } = 100;
        public string FolderPath { get; set; }

        public void IniReadSettings(IniFile IniFile, string Section)
        {
            FileCategories = IniFile.ReadInt(Section, "FileCategories", FileCategories, false);
            ConsoleCategories = IniFile.ReadInt(Section, "ConsoleCategories", ConsoleCategories, false);
            TextBoxCategories = IniFile.ReadInt(Section, "TextBoxCategories", TextBoxCategories, false);
            AutoNewFilePeriodSeconds = IniFile.ReadInt(Section, "AutoNewFilePeriodSeconds", AutoNewFilePeriodSeconds, false);
            if (IniFile.ReadBool(Section, "ConsoleEnabled", ConsoleOptions.HasFlag(OptionFlags.Enabled), false))
                ConsoleOptions |= OptionFlags.Enabled;
        }

        public void SetOutputTextBox(TextBox TextBox)
        {
            outputTextBox = TextBox;
        }

        public void Write(string Message) => Write(Message, null, (ushort)Category.Normal);

        public void Write(string Message, LW_MsgLog Categories) => Write(Message, null, (ushort)Categories);

        public void Write(string Message, ushort Categories) => Write(Message, null, Categories);

        public void Write(string Message, Exception Exception, LW_MsgLog Categories) => Write(Message, Exception, (ushort)Categories);

        public void Write(string Message, Exception Exception, ushort Categories)
        {
            DateTime utcNow = DateTime.UtcNow;
            bool toTextBox = Wanted(TextBoxOptions, TextBoxCategories, Categories);
            lock (sync)
            {
                if (Wanted(FileOptions, FileCategories, Categories) && !string.IsNullOrEmpty(FolderPath))
                {
                    if (currentFilePath == null)
                    {
                        Directory.CreateDirectory(FolderPath);
                        DateTime fileTime = FileOptions.HasFlag(OptionFlags.DateTimeFileLocalTime) ? utcNow.ToLocalTime() : utcNow;
                        currentFilePath = Path.Combine(FolderPath, "SwDebug " + fileTime.ToString("yyyy-MM-dd HH-mm-ss-fff", CultureInfo.InvariantCulture) + ".log");
                        currentFileStartUtc = utcNow;
                    }
                    File.AppendAllText(currentFilePath, Format(FileOptions, utcNow, Message, Exception) + Environment.NewLine);
                }

                if (Wanted(ConsoleOptions, ConsoleCategories, Categories))
                    Console.WriteLine(Format(ConsoleOptions, utcNow, Message, Exception));

                if (toTextBox)
                {
                    textBoxLines.Enqueue(Format(TextBoxOptions, utcNow, Message, Exception));
                    while (textBoxLines.Count > TextBoxMaxLines)
                        textBoxLines.Dequeue();
                }
            }
            if (toTextBox)
                TextBoxRefresh();
        }

        private static bool Wanted(OptionFlags Options, int Mask, ushort Categories)
        {
            return Options.HasFlag(OptionFlags.Enabled) && (Mask & Categories) != 0;
        }

        private static string Format(OptionFlags Options, DateTime UtcTime, string Message, Exception Exception)
        {
            string line = Message;
            if (Exception != null)
                line += ": " + (Options.HasFlag(OptionFlags.VerboseExceptions) ? Exception.ToString() : Exception.Message);
            if (Options.HasFlag(OptionFlags.OutputDateTime))
            {
                DateTime time = Options.HasFlag(OptionFlags.DateTimeMessageLocalTime) ? UtcTime.ToLocalTime() : UtcTime;
                line = time.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + " " + line;
            }
            return line;
        }

        /// <summary>
        /// Shows the kept lines in the text box, on the thread that owns it, unless updates are
        /// frozen.
        /// </summary>
        public void TextBoxRefresh()
        {
            TextBox textBox = outputTextBox;
            if (textBox == null || TextBoxOptions.HasFlag(OptionFlags.FreezeTextBoxUpdate))
                return;
            string[] lines;
            lock (sync)
                lines = textBoxLines.ToArray();
            Action show = () =>
            {
                textBox.Lines = lines;
                textBox.SelectionStart = textBox.TextLength;
                textBox.ScrollToCaret();
            };
            if (!textBox.InvokeRequired)
                show();
            else if (textBox.IsHandleCreated)
                textBox.BeginInvoke(show);
        }

        public void Clear()
        {
            if (!TextBoxOptions.HasFlag(OptionFlags.ClearEnabled))
                return;
            lock (sync)
                textBoxLines.Clear();
            TextBoxRefresh();
        }

        /// <summary>
        /// Says whether the current file is older than AutoNewFilePeriodSeconds; if so, the next
        /// line starts a new file.
        /// </summary>
        public void NewFileCheck(out bool NewFile)
        {
            lock (sync)
            {
                NewFile = currentFilePath != null && AutoNewFilePeriodSeconds > 0 &&
                          (DateTime.UtcNow - currentFileStartUtc).TotalSeconds >= AutoNewFilePeriodSeconds;
                if (NewFile)
                    currentFilePath = null;
            }
        }

        /// <summary>
        /// Deletes the log files in the folder last written before the given UTC time.
        /// </summary>
        public void DeleteOldFiles(DateTime OlderThanUtc)
        {
            if (string.IsNullOrEmpty(FolderPath) || !Directory.Exists(FolderPath))
                return;
            foreach (string path in Directory.GetFiles(FolderPath, "SwDebug *.log"))
                if (path != currentFilePath && File.GetLastWriteTimeUtc(path) < OlderThanUtc)
                    File.Delete(path);
        }

        /// <summary>
        /// Writes the current log file to the chosen path. Align is the caller's way of placing a
        /// window beside its own; the export opens none.
        /// </summary>
        public void ExportActivityLogFile(string ExportPath, Action<Form> Align)
        {
            lock (sync)
            {
                if (currentFilePath != null && File.Exists(currentFilePath))
                    File.Copy(currentFilePath, ExportPath, true);
                else
                    File.WriteAllText(ExportPath, "");
            }
        }
    }

    /// <summary>
    /// Reads keys of a Windows-style ini file; a missing key gives the default and, when asked,
    /// is written back with it.
    /// </summary>
    public class IniFile
    {
        private readonly string filePath;

        public IniFile(string FilePath)
        {
            filePath = FilePath;
        }

        public int ReadInt(string Section, string Key, int Default, bool WriteIfMissing)
        {
            string text = ReadString(Section, Key, Default.ToString(CultureInfo.InvariantCulture), WriteIfMissing);
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : Default;
        }

        public bool ReadBool(string Section, string Key, bool Default, bool WriteIfMissing)
        {
            string text = ReadString(Section, Key, Default.ToString(CultureInfo.InvariantCulture), WriteIfMissing);
            return bool.TryParse(text, out bool value) ? value : Default;
        }

        public string ReadString(string Section, string Key, string Default, bool WriteIfMissing)
        {
            List<string> lines = File.Exists(filePath) ? new List<string>(File.ReadAllLines(filePath)) : new List<string>();
            int end = lines.FindIndex(l => l.Trim().Equals("[" + Section + "]", StringComparison.OrdinalIgnoreCase)) + 1;
            if (end > 0)
            {
                for (; end < lines.Count && !lines[end].TrimStart().StartsWith("[", StringComparison.Ordinal); end++)
                {
                    int equals = lines[end].IndexOf('=');
                    if (equals > 0 && lines[end].Substring(0, equals).Trim().Equals(Key, StringComparison.OrdinalIgnoreCase))
                        return lines[end].Substring(equals + 1).Trim();
                }
            }
            if (WriteIfMissing)
            {
                if (end == 0)
                {
                    lines.Add("[" + Section + "]");
                    end = lines.Count;
                }
                lines.Insert(end, Key + "=" + Default);
                File.WriteAllLines(filePath, lines);
            }
            return Default;
        }
    }

    /// <summary>
    /// A window that takes a text box from its owner and shows it on its own.
    /// </summary>
    public class LoggingForm : Form
    {
        public void SetTextBox(TextBox TextBox, int Margin)
        {
            ClientSize = new Size(TextBox.Width + 2 * Margin, TextBox.Height + 2 * Margin);
            Controls.Add(TextBox);
            TextBox.Location = new Point(Margin, Margin);
        }

        public void MoveToBottomRight()
        {
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
            StartPosition = FormStartPosition.Manual;
            Location = new Point(workingArea.Right - Width, workingArea.Bottom - Height);
        }
    }
}
