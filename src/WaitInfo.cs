/*
 * Shows a fixed, centred "please wait" notice with no buttons and no control box while data is
 * loaded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SYLADEX_Soft
{
	/// <summary>
	/// Hinweis ohne Knöpfe, solange eine Datei geladen wird.
	/// </summary>
	public class WaitInfo : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;

		public WaitInfo()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Text = "Die Daten werden geladen, bitte warten ...";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// WaitInfo
			// 
			this.ClientSize = new System.Drawing.Size(280, 64);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Bitte warten";
			this.ResumeLayout(false);
		}
	}
}
