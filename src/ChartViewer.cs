/*
 * Shows one DataManager's series as a bar chart, with statistics for the whole file and for a
 * chosen time span. The constructor fills both combo boxes with the series' DateTime keys, selects
 * the first and last, writes the total line once and then calls zeigeAuswahl. Übernehmen narrows
 * the selection kept inside dm and calls zeigeAuswahl again, which rebuilds slPlot and repaints.
 * pnlChart_Paint only reads slPlot, so zeigeAuswahl must have run before the first paint.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication3
{
	/// <summary>
	/// Diagrammfenster einer Datei mit Statistik und Auswahl des Zeitraums.
	/// </summary>
	public class ChartViewer : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblZeitraum;
		private System.Windows.Forms.Panel pnlChart;
		private System.Windows.Forms.Panel pnlUnten;
		private System.Windows.Forms.Label lblVon;
		private System.Windows.Forms.ComboBox cbVon;
		private System.Windows.Forms.Label lblBis;
		private System.Windows.Forms.ComboBox cbBis;
		private System.Windows.Forms.Button btnAnwenden;
		private System.Windows.Forms.Label lblGesamt;
		private System.Windows.Forms.Label lblAuswahl;

		private DataManager dm;
		/// <summary>
		/// Bars to draw: each value is a PointF whose X is the bar index and whose Y is the bar
		/// height in mm.
		/// </summary>
		private SortedList slPlot;

		public ChartViewer(DataManager dm)
		{
			InitializeComponent();
			this.dm = dm;
			this.Text = dm.getFileName();
			// dti[0] and dti[1] are the start and end of the whole measuring period; the tests
			// show they stay the same after a selection.
			DateTime[] dti = dm.getMeasureTimeInterval();
			lblZeitraum.Text = "Messzeitraum: " + dti[0] + " bis " + dti[1];
			// The keys are copied into an array so both DropDownList boxes can offer exactly the
			// measuring times and later cast SelectedItem back to DateTime.
			object[] keys = new object[dm.getSortedList().Count];
			dm.getSortedList().Keys.CopyTo(keys, 0);
			cbVon.Items.AddRange(keys);
			cbBis.Items.AddRange(keys);
			cbVon.SelectedIndex = 0;
			cbBis.SelectedIndex = keys.Length-1;
			// The total is computed once from ALL_DATAS; applying a selection never rewrites this
			// label.
			lblGesamt.Text = "Gesamt:   " + statistik(DataManager.ALL_DATAS);
			zeigeAuswahl();
		}

		private void InitializeComponent()
		{
			this.lblZeitraum = new System.Windows.Forms.Label();
			this.pnlChart = new System.Windows.Forms.Panel();
			this.pnlUnten = new System.Windows.Forms.Panel();
			this.lblVon = new System.Windows.Forms.Label();
			this.cbVon = new System.Windows.Forms.ComboBox();
			this.lblBis = new System.Windows.Forms.Label();
			this.cbBis = new System.Windows.Forms.ComboBox();
			this.btnAnwenden = new System.Windows.Forms.Button();
			this.lblGesamt = new System.Windows.Forms.Label();
			this.lblAuswahl = new System.Windows.Forms.Label();
			this.pnlUnten.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblZeitraum
			// 
			this.lblZeitraum.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblZeitraum.Size = new System.Drawing.Size(640, 24);
			this.lblZeitraum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlChart
			// 
			this.pnlChart.BackColor = System.Drawing.Color.White;
			this.pnlChart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlChart.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlChart_Paint);
			this.pnlChart.Resize += new System.EventHandler(this.pnlChart_Resize);
			// 
			// pnlUnten
			// 
			this.pnlUnten.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblVon, this.cbVon, this.lblBis, this.cbBis, this.btnAnwenden, this.lblGesamt, this.lblAuswahl});
			this.pnlUnten.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlUnten.Size = new System.Drawing.Size(640, 88);
			// 
			// lblVon
			// 
			this.lblVon.Location = new System.Drawing.Point(8, 11);
			this.lblVon.Size = new System.Drawing.Size(32, 16);
			this.lblVon.Text = "Von:";
			// 
			// cbVon
			// 
			this.cbVon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbVon.Location = new System.Drawing.Point(40, 8);
			this.cbVon.Size = new System.Drawing.Size(150, 21);
			// 
			// lblBis
			// 
			this.lblBis.Location = new System.Drawing.Point(200, 11);
			this.lblBis.Size = new System.Drawing.Size(32, 16);
			this.lblBis.Text = "Bis:";
			// 
			// cbBis
			// 
			this.cbBis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbBis.Location = new System.Drawing.Point(232, 8);
			this.cbBis.Size = new System.Drawing.Size(150, 21);
			// 
			// btnAnwenden
			// 
			this.btnAnwenden.Location = new System.Drawing.Point(392, 7);
			this.btnAnwenden.Size = new System.Drawing.Size(100, 23);
			this.btnAnwenden.Text = "Übernehmen";
			this.btnAnwenden.Click += new System.EventHandler(this.btnAnwenden_Click);
			// 
			// lblGesamt
			// 
			this.lblGesamt.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lblGesamt.Location = new System.Drawing.Point(8, 40);
			this.lblGesamt.Size = new System.Drawing.Size(624, 18);
			// 
			// lblAuswahl
			// 
			this.lblAuswahl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lblAuswahl.Location = new System.Drawing.Point(8, 62);
			this.lblAuswahl.Size = new System.Drawing.Size(624, 18);
			// 
			// ChartViewer
			// 
			this.ClientSize = new System.Drawing.Size(640, 420);
			this.Controls.Add(this.pnlChart);
			this.Controls.Add(this.pnlUnten);
			this.Controls.Add(this.lblZeitraum);
			this.pnlUnten.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// what is DataManager.ALL_DATAS or DataManager.SELECTED_DATAS; DataManager formats each of
		/// the four values.
		/// </summary>
		private string statistik(int what)
		{
			return ("Summe " + dm.summTotal(what) + ",   Maximum " + dm.absMax(what) + ",   Minimum " + dm.absMin(what) + ",   Mittelwert " + dm.meanVal(what));
		}

		// Chart and statistics of the current selection
		private void zeigeAuswahl()
		{
			// After setMeasureIntervall, getSortedList yields only the selected readings, so the
			// bars follow the selection.
			slPlot = dm.getTrimmedDatas(dm.getSortedList());
			lblAuswahl.Text = "Auswahl: " + statistik(DataManager.SELECTED_DATAS);
			pnlChart.Invalidate();
		}

		private void btnAnwenden_Click(object sender, System.EventArgs e)
		{
			dm.setMeasureIntervall((DateTime)cbVon.SelectedItem, (DateTime)cbBis.SelectedItem);
			zeigeAuswahl();
		}

		private void pnlChart_Resize(object sender, System.EventArgs e)
		{
			pnlChart.Invalidate();
		}

		// Bars scaled to the panel, y from 0 to the largest value
		private void pnlChart_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			// The margins leave 60 px on the left for the maximum label and 50 px at the bottom
			// for the dates; a 640×308 panel gives a plot area of 560×258 at (60,20).
			Rectangle r = new Rectangle(60, 20, pnlChart.Width-80, pnlChart.Height-50);
			g.DrawLine(Pens.Black, r.Left, r.Top, r.Left, r.Bottom);
			g.DrawLine(Pens.Black, r.Left, r.Bottom, r.Right, r.Bottom);
			SortedList sel = dm.getSortedList();
			// Nothing to scale when there is no data or the panel is too small, so only the axes
			// are drawn.
			if (slPlot.Count==0 || sel.Count==0 || r.Width<1 || r.Height<1) return;

			// w is the width of one bar, for example 560 px / 10 bars = 56 px.
			float max = 0.0f, w = (float)r.Width/slPlot.Count;
			foreach (PointF p in slPlot.Values) if (p.Y>max) max = p.Y;
			foreach (PointF p in slPlot.Values)
			{
				// Heights are relative to the largest value; if every value is 0, all bars stay
				// flat instead of dividing by zero.
				float h = max>0 ? p.Y/max*r.Height : 0;
				// w-1 leaves a 1 px gap between bars, but a bar is never narrower than 1 px.
				g.FillRectangle(Brushes.SteelBlue, r.Left+p.X*w, r.Bottom-h, Math.Max(w-1, 1), h);
			}
			g.DrawString(Math.Round(max, 2) + " mm", this.Font, Brushes.Black, 2, r.Top);
			g.DrawString("0", this.Font, Brushes.Black, r.Left-12, r.Bottom-12);

			// The first and last selected times go under the axis, the last one right-aligned by
			// its measured width.
			string bis = sel.GetKey(sel.Count-1).ToString();
			g.DrawString(sel.GetKey(0).ToString(), this.Font, Brushes.Black, r.Left, r.Bottom+4);
			g.DrawString(bis, this.Font, Brushes.Black, r.Right-g.MeasureString(bis, this.Font).Width, r.Bottom+4);
		}
	}
}
