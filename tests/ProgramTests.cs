/*
 * xUnit tests for parsing logger files, the DataManager selection and statistics, the chart window
 * and the month statistics. Each test builds its own data, either in a temporary file or as an
 * in-memory series, so no test depends on another. The expected strings use German formatting,
 * with a comma as the decimal separator and units such as "mm" and "mm/Min.".
 */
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
	/// <summary>
	/// xUnit creates a new instance for every test, so each test starts under de-DE culture.
	/// </summary>
	public ProgramTests()
	{
		Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
	}

	static string Datei(params string[] zeilen)
	{
		// GetTempFileName already creates an empty file, which WriteAllLines then overwrites.
		string fn = Path.GetTempFileName();
		File.WriteAllLines(fn, zeilen);
		return fn;
	}

	// n readings, one a minute, with the values given in turn
	static SortedList Reihe(int n, params double[] werte)
	{
		SortedList sl = new SortedList();
		// The values repeat in turn, starting at 08.05.2006 00:00; for example, Reihe(4, 1, 2)
		// gives 1, 2, 1, 2.
		for (int i = 0; i < n; i++) sl.Add(new DateTime(2006, 5, 8).AddMinutes(i), werte[i % werte.Length]);
		return sl;
	}

	static IEnumerable<Control> Alle(Control c)
	{
		foreach (Control k in c.Controls)
		{
			yield return k;
			// Depth-first, so nested controls such as those on pnlUnten are found as well.
			foreach (Control e in Alle(k)) yield return e;
		}
	}

	[Fact]
	public void MainWindowLoadsItsIcon()
	{
		using (Form1 f = new Form1()) Assert.Equal(16, f.Icon.Width);
	}

	[Fact]
	public void ReadsGermanLoggerFileWhateverTheCulture()
	{
		// Switching to the invariant culture shows that the German date and comma format is read
		// regardless of the thread culture.
		Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
		// The header line and the empty line are skipped, and a tab works as a separator just like
		// ';'.
		string fn = Datei("Datum;Niederschlag", "08.05.2006 12:01;0,2", "", "08.05.2006 12:02\t1,5");
		WindowsApplication3.TextReader tr = new WindowsApplication3.TextReader();
		SortedList sl = tr.Read(fn, 1);
		Assert.Equal(fn, tr.getFileName());
		Assert.Equal(new object[] { new DateTime(2006, 5, 8, 12, 1, 0), new DateTime(2006, 5, 8, 12, 2, 0) }, sl.Keys.Cast<object>());
		Assert.Equal(new object[] { 0.2, 1.5 }, sl.Values.Cast<object>());
	}

	[Fact]
	public void ChartViewerAppliesSelectionAndKeepsTotal()
	{
		DataManager dm = new DataManager(Reihe(100, 0.5), "regen.txt");
		using (ChartViewer cv = new ChartViewer(dm))
		{
			cv.Show();
			ComboBox[] cb = Alle(cv).OfType<ComboBox>().ToArray();
			// cb[0] is the From box and cb[1] the To box, in the order they were added. Indices 10
			// to 19 select 10 readings of 0.5, which gives the expected sum of 5 mm, while the
			// total stays at 100 × 0.5 = 50 mm.
			cb[0].SelectedIndex = 10;
			cb[1].SelectedIndex = 19;
			Alle(cv).OfType<Button>().Single().PerformClick();
			string[] texte = Alle(cv).OfType<Label>().Select(l => l.Text).ToArray();
			Assert.Contains(texte, t => t.StartsWith("Gesamt:   Summe 50 mm"));
			Assert.Contains(texte, t => t.StartsWith("Auswahl: Summe 5 mm"));
			Assert.Equal("regen.txt", cv.Text);
		}
	}

	[Fact]
	public void SelectionIncludesBothEndsAndLeavesFullRange()
	{
		DataManager dm = new DataManager(Reihe(6, 0.1, 0.4, 0.2, 0.3, 0.9, 0.0), "regen.txt");
		DateTime t0 = new DateTime(2006, 5, 8);
		// Minutes 1 to 3 inclusive select 0.4, 0.2 and 0.3, giving a maximum of 0.4, a minimum of
		// 0.2 and a mean of 0.3.
		dm.setMeasureIntervall(t0.AddMinutes(1), t0.AddMinutes(3));
		Assert.Equal(3, dm.getSortedList().Count);
		Assert.Equal("0,4 mm/Min.", dm.absMax(DataManager.SELECTED_DATAS));
		Assert.Equal("0,2 mm/Min.", dm.absMin(DataManager.SELECTED_DATAS));
		Assert.Equal("0,3 mm/Min.", dm.meanVal(DataManager.SELECTED_DATAS));
		Assert.Equal("0,9 mm/Min.", dm.absMax(DataManager.ALL_DATAS));
		Assert.Equal("0 mm/Min.", dm.absMin(DataManager.ALL_DATAS));
		Assert.Equal(new[] { t0, t0.AddMinutes(5) }, dm.getMeasureTimeInterval());
	}

	[Fact]
	public void TrimmedDatasSumGroupsOfLongSeries()
	{
		DataManager kurz = new DataManager(Reihe(1000, 1.0), "kurz.txt");
		// A series of 1000 readings is plotted one bar per reading.
		Assert.Equal(1000, kurz.getTrimmedDatas(kurz.getSortedList()).Count);

		DataManager lang = new DataManager(Reihe(3000, 1.0), "lang.txt");
		SortedList plot = lang.getTrimmedDatas(lang.getSortedList());
		// For 3000 readings the test expects 99 bars; the first bar is keyed at minute 30, has
		// index 0 and has a height of 30, the sum of 30 readings of 1.0.
		Assert.Equal(99, plot.Count);
		Assert.Equal(new DateTime(2006, 5, 8).AddMinutes(30), plot.GetKey(0));
		Assert.Equal(new PointF(0, 30), plot.GetByIndex(0));
	}

	[Fact]
	public void MonthStatisticGivesOneRowPerMonth()
	{
		// May sums 0.5 + 1.5 = 2 mm with a maximum of 1.5; June sums 0.2 + 0.1 = 0.3 mm with a
		// maximum of 0.2.
		string fn = Datei("31.05.2006 23:58;0,5", "31.05.2006 23:59;1,5", "01.06.2006 00:00;0,2", "01.06.2006 00:01;0,1");
		using (Monthstatistic ms = new Monthstatistic())
		{
			ms.zeigeMonate(fn);
			ListView lv = ms.Controls.OfType<ListView>().Single();
			Assert.Equal(2, lv.Items.Count);
			Assert.Equal(new[] { "05.2006", "2 mm", "1,5 mm/Min." }, lv.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Take(3).Select(s => s.Text));
			Assert.Equal(new[] { "06.2006", "0,3 mm", "0,2 mm/Min." }, lv.Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Take(3).Select(s => s.Text));
		}
	}
}
