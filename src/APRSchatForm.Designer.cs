namespace BlueDV
{
    partial class APRSchatForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(APRSchatForm));
            this.MessagetextBox = new System.Windows.Forms.TextBox();
            this.ChattextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.calltextBox = new System.Windows.Forms.TextBox();
            this.HelplinkLabel1 = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // MessagetextBox
            // 
            this.MessagetextBox.Location = new System.Drawing.Point(91, 262);
            this.MessagetextBox.MaxLength = 68;
            this.MessagetextBox.Name = "MessagetextBox";
            this.MessagetextBox.Size = new System.Drawing.Size(400, 20);
            this.MessagetextBox.TabIndex = 1;
            this.MessagetextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.messageKeyDown);
            this.MessagetextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.messageKeyPress);
            // 
            // ChattextBox
            // 
            this.ChattextBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChattextBox.Location = new System.Drawing.Point(13, 12);
            this.ChattextBox.Multiline = true;
            this.ChattextBox.Name = "ChattextBox";
            this.ChattextBox.ReadOnly = true;
            this.ChattextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ChattextBox.Size = new System.Drawing.Size(478, 191);
            this.ChattextBox.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(13, 268);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Message";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(13, 226);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Call";
            // 
            // calltextBox
            // 
            this.calltextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.calltextBox.Location = new System.Drawing.Point(91, 223);
            this.calltextBox.Name = "calltextBox";
            this.calltextBox.Size = new System.Drawing.Size(100, 20);
            this.calltextBox.TabIndex = 0;
            // 
            // HelplinkLabel1
            // 
            this.HelplinkLabel1.AutoSize = true;
            this.HelplinkLabel1.BackColor = System.Drawing.Color.Transparent;
            this.HelplinkLabel1.Location = new System.Drawing.Point(224, 226);
            this.HelplinkLabel1.Name = "HelplinkLabel1";
            this.HelplinkLabel1.Size = new System.Drawing.Size(32, 13);
            this.HelplinkLabel1.TabIndex = 6;
            this.HelplinkLabel1.TabStop = true;
            this.HelplinkLabel1.Text = "INFO";
            this.HelplinkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.HelplinkLabel1_LinkClicked);
            // 
            // APRSchatForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::BlueDV.Properties.Resources.bluedv_background;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(503, 305);
            this.Controls.Add(this.HelplinkLabel1);
            this.Controls.Add(this.calltextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ChattextBox);
            this.Controls.Add(this.MessagetextBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "APRSchatForm";
            this.Text = "BlueDV APRS chat by Sam EX4MPL";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.APRSchatForm_FormClosed);
            this.Load += new System.EventHandler(this.APRSchatForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TextBox MessagetextBox;
        private System.Windows.Forms.TextBox ChattextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox calltextBox;
        private System.Windows.Forms.LinkLabel HelplinkLabel1;
    }
}
