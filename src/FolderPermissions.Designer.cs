namespace vDC2
{
    partial class FolderPermissions
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblProblem = new System.Windows.Forms.Label();
            this.lblDataFolder = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnGrant = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblProblem
            // 
            this.lblProblem.AutoSize = true;
            this.lblProblem.Location = new System.Drawing.Point(10, 9);
            this.lblProblem.Name = "lblProblem";
            this.lblProblem.Size = new System.Drawing.Size(306, 13);
            this.lblProblem.TabIndex = 0;
            this.lblProblem.Text = "This utility requires read and write access to the following folder.";
            // 
            // lblDataFolder
            // 
            this.lblDataFolder.AutoSize = true;
            this.lblDataFolder.Location = new System.Drawing.Point(10, 33);
            this.lblDataFolder.Name = "lblDataFolder";
            this.lblDataFolder.Size = new System.Drawing.Size(69, 13);
            this.lblDataFolder.TabIndex = 1;
            this.lblDataFolder.Text = "lblDataFolder";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(351, 45);
            this.label2.TabIndex = 2;
            this.label2.Text = "Press the Create and Grant Permissions button to authorise read and write permiss" +
    "ions to the folder to your user account. You may need to authorise this change w" +
    "ith User Account Control.";
            // 
            // btnGrant
            // 
            this.btnGrant.Location = new System.Drawing.Point(12, 122);
            this.btnGrant.Name = "btnGrant";
            this.btnGrant.Size = new System.Drawing.Size(202, 23);
            this.btnGrant.TabIndex = 4;
            this.btnGrant.Text = "Create and Grant Permissions ";
            this.btnGrant.UseVisualStyleBackColor = true;
            this.btnGrant.Click += new System.EventHandler(this.btnGrant_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(261, 122);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(99, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FolderPermissions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(383, 165);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnGrant);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblDataFolder);
            this.Controls.Add(this.lblProblem);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FolderPermissions";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Folder Permissions Issue";
            this.Load += new System.EventHandler(this.FolderPermissions_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblProblem;
        private System.Windows.Forms.Label lblDataFolder;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnGrant;
        private System.Windows.Forms.Button btnClose;
    }
}
