using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace WindowsApplication3
{
	/// <summary>
	/// Liest die Textdatei des Niederschlagsschreibers: eine Messung je Zeile, Felder durch ';'
	/// oder Tabulator getrennt, Feld 0 Datum und Uhrzeit, deutsches Format.
	/// </summary>
	public class TextReader
	{
		string sFileName;

		// Returns DateTime keys with double values, or null after a message
		public SortedList Read(string fileName, int column)
		{
			sFileName = fileName;
			CultureInfo de = new CultureInfo("de-DE");
			SortedList sl = new SortedList();
			try
			{
				foreach (string line in File.ReadAllLines(fileName))
				{
					string[] fields = line.Split(';', '\t');
					DateTime dt;
					double d;
					// Lines that do not parse, such as a header, are passed over.
					if (fields.Length > column && DateTime.TryParse(fields[0].Trim(), de, DateTimeStyles.None, out dt)
						&& double.TryParse(fields[column].Trim(), NumberStyles.Float, de, out d))
					{
						sl[dt] = d;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show ("Die Datei kann nicht gelesen werden:\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return (null);
			}
			if (sl.Count==0)
			{
				MessageBox.Show ("Die Datei enthält keine Messwerte.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return (null);
			}
			return (sl);
		}

		// Returns the file name of the last Read
		public string getFileName()
		{
			return (sFileName);
		}
	}
}
