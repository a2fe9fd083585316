namespace RalnoNor
{
    partial class editForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.priceTextBox = new System.Windows.Forms.TextBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.smallFNPictureBox = new System.Windows.Forms.PictureBox();
            this.bigFNPictureBox = new System.Windows.Forms.PictureBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.smallFNLabel = new System.Windows.Forms.Label();
            this.copyButton = new System.Windows.Forms.Button();
            this.bigFNLabel = new System.Windows.Forms.Label();
            this.kakakuLabel = new System.Windows.Forms.Label();
            this.detailLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.smallFNPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bigFNPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // priceTextBox
            // 
            this.priceTextBox.Location = new System.Drawing.Point(14, 419);
            this.priceTextBox.Name = "priceTextBox";
            this.priceTextBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.priceTextBox.Size = new System.Drawing.Size(101, 19);
            this.priceTextBox.TabIndex = 76;
            this.priceTextBox.Visible = false;
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(13, 308);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(240, 146);
            this.richTextBox1.TabIndex = 75;
            this.richTextBox1.Text = "";
            // 
            // smallFNPictureBox
            // 
            this.smallFNPictureBox.BackColor = System.Drawing.SystemColors.ControlDark;
            this.smallFNPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.smallFNPictureBox.Location = new System.Drawing.Point(13, 26);
            this.smallFNPictureBox.Name = "smallFNPictureBox";
            this.smallFNPictureBox.Size = new System.Drawing.Size(101, 63);
            this.smallFNPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.smallFNPictureBox.TabIndex = 74;
            this.smallFNPictureBox.TabStop = false;
            this.smallFNPictureBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictureBox1_DragDrop);
            this.smallFNPictureBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.pictureBox1_DragEnter);
            // 
            // bigFNPictureBox
            // 
            this.bigFNPictureBox.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.bigFNPictureBox.BackColor = System.Drawing.SystemColors.ControlDark;
            this.bigFNPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bigFNPictureBox.Location = new System.Drawing.Point(13, 146);
            this.bigFNPictureBox.Name = "bigFNPictureBox";
            this.bigFNPictureBox.Size = new System.Drawing.Size(241, 133);
            this.bigFNPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.bigFNPictureBox.TabIndex = 75;
            this.bigFNPictureBox.TabStop = false;
            this.bigFNPictureBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictureBox2_DragDrop);
            this.bigFNPictureBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.pictureBox2_DragEnter);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(184, 460);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(69, 21);
            this.button2.TabIndex = 79;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(14, 461);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(68, 20);
            this.button1.TabIndex = 78;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // smallFNLabel
            // 
            this.smallFNLabel.AutoSize = true;
            this.smallFNLabel.Location = new System.Drawing.Point(12, 11);
            this.smallFNLabel.Name = "smallFNLabel";
            this.smallFNLabel.Size = new System.Drawing.Size(35, 12);
            this.smallFNLabel.TabIndex = 82;
            this.smallFNLabel.Text = "label1";
            // 
            // copyButton
            // 
            this.copyButton.Location = new System.Drawing.Point(31, 99);
            this.copyButton.Name = "copyButton";
            this.copyButton.Size = new System.Drawing.Size(57, 23);
            this.copyButton.TabIndex = 85;
            this.copyButton.Text = "↓↓↓";
            this.copyButton.UseVisualStyleBackColor = true;
            this.copyButton.Click += new System.EventHandler(this.copyButton_Click);
            // 
            // bigFNLabel
            // 
            this.bigFNLabel.AutoSize = true;
            this.bigFNLabel.Location = new System.Drawing.Point(12, 131);
            this.bigFNLabel.Name = "bigFNLabel";
            this.bigFNLabel.Size = new System.Drawing.Size(35, 12);
            this.bigFNLabel.TabIndex = 86;
            this.bigFNLabel.Text = "label1";
            // 
            // kakakuLabel
            // 
            this.kakakuLabel.AutoSize = true;
            this.kakakuLabel.Location = new System.Drawing.Point(11, 404);
            this.kakakuLabel.Name = "kakakuLabel";
            this.kakakuLabel.Size = new System.Drawing.Size(35, 12);
            this.kakakuLabel.TabIndex = 87;
            this.kakakuLabel.Text = "label1";
            this.kakakuLabel.Visible = false;
            // 
            // detailLabel
            // 
            this.detailLabel.AutoSize = true;
            this.detailLabel.Location = new System.Drawing.Point(12, 293);
            this.detailLabel.Name = "detailLabel";
            this.detailLabel.Size = new System.Drawing.Size(35, 12);
            this.detailLabel.TabIndex = 88;
            this.detailLabel.Text = "label1";
            // 
            // editForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(266, 493);
            this.Controls.Add(this.detailLabel);
            this.Controls.Add(this.kakakuLabel);
            this.Controls.Add(this.bigFNLabel);
            this.Controls.Add(this.copyButton);
            this.Controls.Add(this.smallFNLabel);
            this.Controls.Add(this.priceTextBox);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.smallFNPictureBox);
            this.Controls.Add(this.bigFNPictureBox);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Name = "editForm";
            this.Text = "editForm";
            ((System.ComponentModel.ISupportInitialize)(this.smallFNPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bigFNPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox priceTextBox;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.PictureBox smallFNPictureBox;
        private System.Windows.Forms.PictureBox bigFNPictureBox;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label smallFNLabel;
        private System.Windows.Forms.Button copyButton;
        private System.Windows.Forms.Label bigFNLabel;
        private System.Windows.Forms.Label kakakuLabel;
        private System.Windows.Forms.Label detailLabel;
    }
}
