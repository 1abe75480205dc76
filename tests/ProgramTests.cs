using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WindowsApplication3;
using Xunit;

// One class, so that no two tests build forms at the same time. No test reaches a MessageBox.
public class ProgramTests
{
	public ProgramTests()
	{
		Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
	}

	static string Datei(params string[] zeilen)
	{
		string fn = Path.GetTempFileName();
		File.WriteAllLines(fn, zeilen);
		return fn;
	}

	// n readings, one a minute, with the values given in turn
	static SortedList Reihe(int n, params double[] werte)
	{
		SortedList sl = new SortedList();
		for (int i = 0; i < n; i++) sl.Add(new DateTime(2006, 5, 8).AddMinutes(i), werte[i % werte.Length]);
		return sl;
	}

	static IEnumerable<Control> Alle(Control c)
	{
		foreach (Control k in c.Controls)
		{
			yield return k;
			foreach (Control e in Alle(k)) yield return e;
		}
	}

	[Fact]
	public void MainWindowLoadsItsIcon()
	{
		using (Form1 f = new Form1()) Assert.Equal(16, f.Icon.Width);
	}
}
