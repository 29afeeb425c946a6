/*
 * Collects a user name and product ID. Ok copies both text boxes into the userName and userID
 * fields and then closes the form. Cancil closes without copying, so the getters keep whatever the
 * fields already held. Text is stored exactly as typed, with no trimming or checking, so an empty
 * box gives an empty string.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace OBNERIX
{
	public class Registration : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblID;
		private System.Windows.Forms.TextBox txtID;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancil;
		/// <summary>
		/// Both start empty and change only on Ok or through a setter. A caller therefore gets the
		/// same empty strings after a cancel as after pressing Ok with both boxes blank.
		/// </summary>
		private string userName = "";
		private string userID = "";
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		
      public Registration()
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
         this.lblName = new System.Windows.Forms.Label();
         this.txtName = new System.Windows.Forms.TextBox();
         this.lblID = new System.Windows.Forms.Label();
         this.txtID = new System.Windows.Forms.TextBox();
         this.btnOk = new System.Windows.Forms.Button();
         this.btnCancil = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // lblName
         // 
         this.lblName.Location = new System.Drawing.Point(65, 30);
         this.lblName.Name = "lblName";
         this.lblName.Size = new System.Drawing.Size(100, 24);
         this.lblName.TabIndex = 0;
         this.lblName.Text = "User Name:";

         // 
         // txtName
         // 
         this.txtName.Location = new System.Drawing.Point(65, 46);
         this.txtName.Name = "txtName";
         this.txtName.TabIndex = 1;
         this.txtName.Text = "";

         // 
         // lblID
         // 
         this.lblID.Location = new System.Drawing.Point(65, 72);
         this.lblID.Name = "lblID";
         this.lblID.Size = new System.Drawing.Size(100, 24);
         this.lblID.TabIndex = 2;
         this.lblID.Text = "Product ID:";

         // 
         // txtID
         // 
         this.txtID.Location = new System.Drawing.Point(65, 98);
         this.txtID.Name = "txtID";
         this.txtID.TabIndex = 3;
         this.txtID.Text = "";

         // 
         // btnOk
         // 
         this.btnOk.Location = new System.Drawing.Point(128, 125);
         this.btnOk.Name = "btnOk";
         this.btnOk.Size = new System.Drawing.Size(76, 24);
         this.btnOk.TabIndex = 4;
         this.btnOk.Text = "Ok";
         this.btnOk.Click += new System.EventHandler(this.btnOk_Click);

         // 
         // btnCancil
         // 
         this.btnCancil.Location = new System.Drawing.Point(210, 125);
         this.btnCancil.Name = "btnCancil";
         this.btnCancil.TabIndex = 5;
         this.btnCancil.Text = "Cancil";
         this.btnCancil.Click += new System.EventHandler(this.btnCancil_Click);

         // 
         // Registration
         // 
         this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
         this.ClientSize = new System.Drawing.Size(292, 273);
         this.Controls.Add(this.btnCancil);
         this.Controls.Add(this.btnOk);
         this.Controls.Add(this.txtID);
         this.Controls.Add(this.lblID);
         this.Controls.Add(this.txtName);
         this.Controls.Add(this.lblName);
         this.Name = "Registration";
         this.Text = "Enter Registration";
         this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// The boxes are read once at the moment Ok is clicked, and the getters return these
		/// copies.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			SetUserName(txtName.Text);
			SetUserID(txtID.Text);
			Close();
		}

		private void btnCancil_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		
		public string GetUserName()
		{
			return userName;
		}
		
		public string GetUserID()
		{
			return userID;
		}
		
		public void SetUserName(string name)
		{
			userName = name;
		}
		
		public void SetUserID(string id)
		{
			userID = id;
		}
	}
}
