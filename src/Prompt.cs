/*
 * Asks a yes/no registration question and keeps the answer. Either button stores its choice in the
 * register flag and then closes the form. The caller reads the flag with GetRegistration once the
 * form is gone.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace OBNERIX
{
	public class Prompt : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblQuestion;
		private System.Windows.Forms.Button btnYes;
		private System.Windows.Forms.Button btnNo;
		/// <summary>
		/// Starts false, so closing the window without pressing a button reads as a no.
		/// </summary>
		private bool register = false;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Prompt()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblQuestion = new System.Windows.Forms.Label();
			this.btnYes = new System.Windows.Forms.Button();
			this.btnNo = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblQuestion
			// 
			this.lblQuestion.Location = new System.Drawing.Point(50, 30);
			this.lblQuestion.Name = "lblQuestion";
			this.lblQuestion.Size = new System.Drawing.Size(200, 24);
			this.lblQuestion.TabIndex = 0;
			this.lblQuestion.Text = "Do you want to register now?";
			// 
			// btnYes
			// 
			this.btnYes.Location = new System.Drawing.Point(48, 60);
			this.btnYes.Name = "btnYes";
			this.btnYes.Size = new System.Drawing.Size(76, 24);
			this.btnYes.TabIndex = 1;
			this.btnYes.Text = "Yes";
			this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
			// 
			// btnNo
			// 
			this.btnNo.Location = new System.Drawing.Point(130, 60);
			this.btnNo.Name = "btnNo";
			this.btnNo.TabIndex = 2;
			this.btnNo.Text = "No";
			this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
			// 
			// Prompt
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.Controls.Add(this.btnNo);
			this.Controls.Add(this.btnYes);
			this.Controls.Add(this.lblQuestion);
			this.Name = "Prompt";
			this.Text = "Game Registration";
			this.ResumeLayout(false);

		}
		#endregion
		
		/// <summary>
		/// The answer is stored before Close, so it is already in place once the form has closed.
		/// </summary>
		private void btnYes_Click(object sender, System.EventArgs e)
		{
			SetRegistration(true);
			Close();
		}

		private void btnNo_Click(object sender, System.EventArgs e)
		{
			SetRegistration(false);
			Close();
		}
		
		/// <summary>
		/// Returns only the last stored answer, so it reads false until Yes is pressed or
		/// SetRegistration is called.
		/// </summary>
		public bool GetRegistration()
		{
			return register;
		}
		
		public void SetRegistration(bool answer)
		{
			register = answer;
		}
	}
}
