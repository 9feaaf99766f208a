namespace HostApp
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ListBox lstOperationCalls;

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
            btnOpen = new System.Windows.Forms.Button();
            btnClose = new System.Windows.Forms.Button();
            lstOperationCalls = new System.Windows.Forms.ListBox();
            SuspendLayout();
            // 
            // btnOpen
            // 
            btnOpen.Location = new System.Drawing.Point(12, 32);
            btnOpen.Name = "btnOpen";
            btnOpen.Size = new System.Drawing.Size(75, 23);
            btnOpen.TabIndex = 0;
            btnOpen.Text = "Open";
            btnOpen.UseVisualStyleBackColor = true;
            btnOpen.Click += new System.EventHandler(btnOpen_Click);
            // 
            // btnClose
            // 
            btnClose.Location = new System.Drawing.Point(471, 32);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(75, 23);
            btnClose.TabIndex = 1;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new System.EventHandler(btnClose_Click);
            // 
            // lstOperationCalls
            // 
            lstOperationCalls.FormattingEnabled = true;
            lstOperationCalls.Location = new System.Drawing.Point(12, 77);
            lstOperationCalls.Name = "lstOperationCalls";
            lstOperationCalls.Size = new System.Drawing.Size(534, 173);
            lstOperationCalls.TabIndex = 2;
            // 
            // Form1
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(558, 262);
            Controls.Add(lstOperationCalls);
            Controls.Add(btnClose);
            Controls.Add(btnOpen);
            Name = "Form1";
            Text = "Service Host";
            ResumeLayout(false);
        }

        #endregion


    }
}
