using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication3
{
	/// <summary>
	/// Programmname und Version.
	/// </summary>
	public class About : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button1;

		public About()
		{
			InitializeComponent();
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
			this.label1.Size = new System.Drawing.Size(224, 48);
			this.label1.Text = "SYLADEX-Soft\nVersion 1.0 (08.05.06)";
			// 
			// button1
			// 
			this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button1.Location = new System.Drawing.Point(88, 72);
			this.button1.Size = new System.Drawing.Size(80, 24);
			this.button1.Text = "OK";
			// 
			// About
			// 
			this.AcceptButton = this.button1;
			this.ClientSize = new System.Drawing.Size(256, 112);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Über";
			this.ResumeLayout(false);
		}
	}
}
