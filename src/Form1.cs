/*
 * Main MDI window for the application. Main shows a welcome dialog modally and then runs this
 * form. The Open item reads a chosen text file through TextReader, builds a DataManager and shows
 * it in a ChartViewer child window. While that runs, a wait window runs on a second thread and is
 * aborted once the child is shown. The Close item is enabled after a file opens and disabled again
 * when the File menu pops up with no children left.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using System.Threading;


namespace WindowsApplication3
{
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MenuItem menuItem1;

		

		private System.Windows.Forms.StatusBar statusBar1;
		private static SortedList sl;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItem11;
		private System.Windows.Forms.MainMenu Data;
		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.MenuItem menuItem4;

		private System.Windows.Forms.MenuItem menuItem5;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;


		public Form1()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
			sl = new SortedList(); 
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.Data = new System.Windows.Forms.MainMenu();
			
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem12 = new System.Windows.Forms.MenuItem();
			
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// Data
			// 
			this.Data.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				  this.menuItem1,
																				  
																				  this.menuItem4,
																				  
																				  this.menuItem6});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {

																					   this.menuItem12,
																					   
																					   this.menuItem3,
																					   
																					   this.menuItem2});
			this.menuItem1.MergeType = System.Windows.Forms.MenuMerge.MergeItems;
			this.menuItem1.ShowShortcut = false;
			this.menuItem1.Text = "Datei";
			this.menuItem1.Popup += new System.EventHandler(this.menuItem1_Popup);
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// menuItem12
			// 
			this.menuItem12.Index = 0;
			this.menuItem12.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftN;
			this.menuItem12.Text = "Öffnen";
			this.menuItem12.Click += new System.EventHandler(this.menuItem12_Click_1);
			// 
			// menuItem3
			// 
			this.menuItem3.Enabled = false;
			this.menuItem3.Index = 1;
			this.menuItem3.Text = "Schliessen";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 2;
			this.menuItem2.Text = "Programm beenden";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 1;
			this.menuItem4.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem5});
			this.menuItem4.MergeOrder = 98;
			this.menuItem4.Text = "Extras";
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 0;
			this.menuItem5.Text = "Statistik";
			this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 2;
			this.menuItem6.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem11});
			this.menuItem6.MergeOrder = 99;
			this.menuItem6.Text = "Über";
			// 
			// menuItem11
			// 
			this.menuItem11.Index = 0;
			this.menuItem11.Text = "Über SYLADEX-Soft";
			this.menuItem11.Click += new System.EventHandler(this.menuItem11_Click);
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 395);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Size = new System.Drawing.Size(688, 22);
			this.statusBar1.TabIndex = 1;
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(688, 417);
			this.Controls.Add(this.statusBar1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.Menu = this.Data;
			this.Name = "Form1";
			this.Text = "SYLADEX-Soft V1.0 (08.05.06)";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.Form1_Load);
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Windows Forms needs the single-threaded apartment on the UI thread.
		/// </summary>
		[STAThread]

		static void Main() 
		{
			WelcomeDialog wd = new WelcomeDialog();
			wd.ShowDialog();
			
			Application.Run(new Form1());
		}




		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			// Confirmation is asked only while chart windows are open; otherwise the program exits
			// at once.
			if (this.MdiChildren.Length>0)
			{
				DialogResult dr = MessageBox.Show("Sind Sie sicher, dass Sie das Programm beenden wollen?", "Beenden?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				if (dr==DialogResult.Yes) Application.Exit();
			}
			else
			{
				Application.Exit ();
			}

		}


		private void menuItem12_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItem11_Click(object sender, System.EventArgs e)
		{
			
			About ab = new About();
			ab.ShowDialog();

		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
		}

		private void zeigeW()
		{
			// Application.Run gives the wait window its own message loop on this thread, so it
			// keeps painting while the UI thread builds the chart.
			SYLADEX_Soft.WaitInfo wi = new SYLADEX_Soft.WaitInfo();
			// Disposed when Abort ends the thread, so the window does not stay on the screen.
			try { Application.Run(wi); }
			finally { wi.Dispose(); }
		}

		private void menuItem12_Click_1(object sender, System.EventArgs e)
		{
			SortedList da;
			TextReader tr  = new TextReader();


				
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.openFileDialog1.Filter = "Textdateien (*.txt)|*.txt";
			this.openFileDialog1.Multiselect = false;
			if (this.openFileDialog1.ShowDialog () == DialogResult.OK)
			{
				// A null result from Read leaves the form unchanged; no chart or wait window is
				// created.
				if ((da = tr.Read(this.openFileDialog1.FileName,1))!=null) 
				{
				
					// Repaints the main form after the file dialog closes, before the blocking
					// work begins.
					this.Update ();
					this.Refresh();
					Thread th = new Thread(new ThreadStart(this.zeigeW));
					th.Start ();
					// Hier den Datamanager für den Chartviewer übergeben.

					DataManager dm = new DataManager(da,tr.getFileName()); //Datamanager
					ChartViewer cp = new ChartViewer(dm); 
					cp.MdiParent = this;
					// Close becomes available once a child exists; menuItem1_Popup turns it off
					// again when none remain.
					menuItem3.Enabled = true; 
					cp.Show();
					// The wait window's thread is ended only after the chart window has been
					// shown.
					th.Abort ();
				}
					

			}
		

		}

		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			// Closes only the active chart window, leaving the others open.
			if (this.MdiChildren.Length>0) this.ActiveMdiChild.Close();
		}

		private void menuItem1_Popup(object sender, System.EventArgs e)
		{
			// Closing a child with its own close box does not touch menuItem3, so the state is
			// re-checked each time the menu opens.
			if (this.MdiChildren.Length <1)
			{
				menuItem3.Enabled = false;
			}
		}

		private void menuItem1_Click(object sender, System.EventArgs e)
		{

		}


		private void menuItem7_Click(object sender, System.EventArgs e)
		{
		}
		private void menuItem5_Click(object sender, System.EventArgs e)
		{
				// The statistics dialog is created without a DataManager, so it does not depend on
				// an open file.
				Monthstatistic ms = new Monthstatistic();
				ms.ShowDialog();
		}

		private void menuItem10_Click(object sender, System.EventArgs e)
		{
		}

	}
}
