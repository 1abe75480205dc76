/*
 * Modal notice with one OK button, which closes it with DialogResult.OK and is also triggered by
 * Enter. The public constructor supplies the welcome text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication3
{
	/// <summary>
	/// Begrüssung, modal vor dem Hauptfenster gezeigt; About zeigt sich im selben Fenster.
	/// </summary>
	public class WelcomeDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button1;

		public WelcomeDialog() : this("Willkommen", "Willkommen!\n\nDieses Programm liest die Daten eines Niederschlagsschreibers, zeigt sie als Diagramm und berechnet ihre Statistik.")
		{
		}

		/// <summary>
		/// Subclasses such as About reuse this layout with their own caption and text;
		/// InitializeComponent runs first so that label1 exists.
		/// </summary>
		protected WelcomeDialog(string caption, string text)
		{
			InitializeComponent();
			this.Text = caption;
			this.label1.Text = text;
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Size = new System.Drawing.Size(288, 80);
			// 
			// button1
			// 
			this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button1.Location = new System.Drawing.Point(120, 104);
			this.button1.Size = new System.Drawing.Size(80, 24);
			this.button1.Text = "OK";
			// 
			// WelcomeDialog
			// 
			this.AcceptButton = this.button1;
			this.ClientSize = new System.Drawing.Size(320, 144);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
	}
}
