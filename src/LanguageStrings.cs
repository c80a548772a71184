/*
 * Looks up user-interface text in a SQLite file whose Strings table has a Tag column and one
 * column per language. Open stores the connection and must run before the other methods, and each
 * query then opens and closes the connection around itself. FillLanguagesComboBox lists the
 * language columns, SetLanguage picks one of them, and Translate reads a tag in that language,
 * falling back to the English column and then to "NO TRANSLATION".
 */
namespace VelvoBex
{
    using IXRALIOUtil;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using System.Data.SQLite;

    public class LanguageStrings
    {
        readonly GenericLogFile swDebugLogFile;
        SQLiteConnection languageDatabase;
        string langDBPath = "";

        public LanguageStrings(GenericLogFile SwDebugLogFile)
        {
            this.swDebugLogFile = SwDebugLogFile;
        }

        public string SelectedLanguage { get; private set; }

        public bool Open(string LangDBPath)
        {
            this.langDBPath = LangDBPath;
            if (File.Exists(this.langDBPath))
            {
                try
                {
                    // Creating the connection does not open the file; that happens in OpenDB, so
                    // true here means only that the file exists and the connection object was
                    // built.
                    this.languageDatabase = new SQLiteConnection("Data Source=" + this.langDBPath + ";Version=3;");
                }
                catch (SQLiteException exception)
                {
                    this.swDebugLogFile.Write("SQlite Exception opening Language DB", exception, GenericLogFile.LW_MsgLog.Error | GenericLogFile.LW_MsgLog.LanguageStrings);
                    return false;
                }
                catch (Exception exception)
                {
                    this.swDebugLogFile.Write("Generic Exception opening Language DB", exception, GenericLogFile.LW_MsgLog.Error | GenericLogFile.LW_MsgLog.LanguageStrings);
                    return false;
                }
            }
            else
            {
                this.swDebugLogFile.Write("Language DB file not found: " + this.langDBPath, GenericLogFile.LW_MsgLog.Error | GenericLogFile.LW_MsgLog.LanguageStrings);
                return false;
            }
            return true;
        }

        public void FillLanguagesComboBox(ComboBox LanguageSelectorComboBox)
        {
            string columnName;

            Queue<string> queue = new Queue<string>();
            if (this.OpenDB())
            {
                SQLiteDataReader sqLiteDataReader;
                SQLiteCommand sqLiteCommand = new SQLiteCommand("pragma table_info(Strings)", this.languageDatabase);
                sqLiteDataReader = sqLiteCommand.ExecuteReader();
                while (sqLiteDataReader.Read())
                {
                    columnName = sqLiteDataReader.GetString(1);
                    queue.Enqueue(columnName);
                }
                this.CloseDB();
                queue.Dequeue();
                queue.Dequeue();
                int count = queue.Count;
                for (int x = 0; x < count; x++)
                {
                    columnName = queue.Dequeue();
                    _ = LanguageSelectorComboBox.Items.Add(columnName);
                }
            }
        }

        /// <summary>
        /// Returns "Error" when no language is selected. The text of every matching row is
        /// concatenated. An empty result in the selected language falls back to the English column,
        /// and an empty English result gives "NO TRANSLATION".
        /// </summary>
        public string Translate(string tag)
        {
            if (this.SelectedLanguage != "")
            {
                try
                {
                    string translation = "";
                    if (this.OpenDB())
                    {
                        // A column name cannot be an SQL parameter, so SelectedLanguage is placed
                        // into the query text as it is, while the tag is bound as @tag.
                        SQLiteCommand sQLiteCommand = new SQLiteCommand("SELECT " + this.SelectedLanguage + " FROM `Strings` WHERE(Tag=@tag)", this.languageDatabase);
                        _ = sQLiteCommand.Parameters.AddWithValue("@tag", tag);
                        SQLiteDataReader sQLiteDataReader = sQLiteCommand.ExecuteReader();
                        while (sQLiteDataReader.Read())
                        {
                            translation += sQLiteDataReader[this.SelectedLanguage].ToString();
                        }
                        this.CloseDB();
                    }
                    if ((translation == "") && this.OpenDB())
                    {
                        string englishString = "English";
                        SQLiteCommand sQLiteCommand = new SQLiteCommand("SELECT " + englishString + " FROM `Strings` WHERE(Tag=@tag)", this.languageDatabase);
                        _ = sQLiteCommand.Parameters.AddWithValue("@tag", tag);
                        SQLiteDataReader sQLiteDataReader = sQLiteCommand.ExecuteReader();
                        while (sQLiteDataReader.Read())
                        {
                            translation += sQLiteDataReader[englishString].ToString();
                        }
                        if (translation == "")
                        {
                            translation = "NO TRANSLATION";
                        }
                        _ = this.CloseDB();
                    }
                    return translation;
                }
                catch
                {
                    // After any failure the connection is closed and the language is cleared,
                    // so every later call returns "Error" until SetLanguage runs again.
                    _ = this.CloseDB();
                    this.SelectedLanguage = "";
                    return "Error";
                }
            }
            return "Error";
        }

        /// <summary>
        /// Failures are written to the console, not to the log file, and the caller sees only
        /// false.
        /// </summary>
        private bool OpenDB()
        {
            try
            {
                this.languageDatabase.Open();
                return true;
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.ToString());
                return false;
            }
        }

        private bool CloseDB()
        {
            try
            {
                this.languageDatabase.Close();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Matches NewLanguage exactly against the box's item text, so FillLanguagesComboBox must
        /// have run first. With no match the box shows no selection, English is used, and the
        /// method returns false.
        /// </summary>
        public bool SetLanguage(string NewLanguage, ComboBox LanguageSelectorComboBox)
        {
            for (int x = 0; x < LanguageSelectorComboBox.Items.Count; x++)
                if (LanguageSelectorComboBox.Items[x].ToString() == NewLanguage)
                {
                    LanguageSelectorComboBox.SelectedItem = LanguageSelectorComboBox.Items[x];
                    this.SelectedLanguage = NewLanguage;
                    return true;
                }
            LanguageSelectorComboBox.SelectedItem = null;  // Message the user that the system language setting wasn't found
            this.SelectedLanguage = "English";
            return false;
        }
    }
}
