/*
 * Lists the rainfall statistics of a chosen text file, one row per calendar month. zeigeMonate
 * reads column 1 with TextReader and wraps the result in a DataManager. It then walks the sorted
 * times, narrows dm to each run of readings from one month and adds that run's sum, maximum,
 * minimum and mean as a row.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication3
{
	/// <summary>
	/// Monatsstatistik einer gewählten Datei: eine Zeile je Kalendermonat des Messzeitraums.
	/// </summary>
	public class Monthstatistic : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;

		public Monthstatistic()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.listView1 = new System.Windows.Forms.ListView();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(8, 8);
			this.button1.Size = new System.Drawing.Size(120, 24);
			this.button1.Text = "Datei wählen ...";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.button2.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button2.Location = new System.Drawing.Point(472, 8);
			this.button2.Size = new System.Drawing.Size(80, 24);
			this.button2.Text = "Schliessen";
			// 
			// listView1
			// 
			this.listView1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.listView1.Columns.Add("Monat", 70, System.Windows.Forms.HorizontalAlignment.Left);
			this.listView1.Columns.Add("Summe", 110, System.Windows.Forms.HorizontalAlignment.Right);
			this.listView1.Columns.Add("Maximum", 120, System.Windows.Forms.HorizontalAlignment.Right);
			this.listView1.Columns.Add("Minimum", 120, System.Windows.Forms.HorizontalAlignment.Right);
			this.listView1.Columns.Add("Mittelwert", 120, System.Windows.Forms.HorizontalAlignment.Right);
			this.listView1.Location = new System.Drawing.Point(8, 40);
			this.listView1.Size = new System.Drawing.Size(544, 232);
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// Monthstatistic
			// 
			this.CancelButton = this.button2;
			this.ClientSize = new System.Drawing.Size(560, 280);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.listView1);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Statistik";
			this.ResumeLayout(false);
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.openFileDialog1.Filter = "Textdateien (*.txt)|*.txt";
			this.openFileDialog1.Multiselect = false;
			// The list is only rebuilt when the user confirms a file.
			if (this.openFileDialog1.ShowDialog () == DialogResult.OK) zeigeMonate(this.openFileDialog1.FileName);
		}

		// One row per calendar month of the file
		public void zeigeMonate(string fileName)
		{
			listView1.Items.Clear();
			TextReader tr = new TextReader();
			SortedList sl = tr.Read(fileName, 1);
			// TextReader has already shown its error message, so the list stays empty.
			if (sl==null) return;

			DataManager dm = new DataManager(sl, tr.getFileName());
			// The keys are copied first because each setMeasureIntervall below changes what
			// getSortedList returns.
			ArrayList keys = new ArrayList(dm.getSortedList().Keys);
			int start = 0;
			// i goes one past the last key so the final month is still flushed as a row.
			for (int i=1; i<=keys.Count; i++)
			{
				DateTime von = (DateTime)keys[start];
				// A run continues while the month and year text matches, so 31.05.2006 23:59
				// followed by 01.06.2006 00:00 starts a new row.
				if (i<keys.Count && ((DateTime)keys[i]).ToString("MM.yyyy")==von.ToString("MM.yyyy")) continue;
				// The range is inclusive, from the run's first time to its last time, keys[i-1].
				dm.setMeasureIntervall(von, (DateTime)keys[i-1]);
				listView1.Items.Add(new ListViewItem(new string[] {von.ToString("MM.yyyy"), dm.summTotal(DataManager.SELECTED_DATAS),
					dm.absMax(DataManager.SELECTED_DATAS), dm.absMin(DataManager.SELECTED_DATAS), dm.meanVal(DataManager.SELECTED_DATAS)}));
				start = i;
			}
		}
	}
}
