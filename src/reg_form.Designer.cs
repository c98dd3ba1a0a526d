namespace WindowsFormsApplication2
{
    partial class reg_form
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
            this.log_box = new System.Windows.Forms.TextBox();
            this.pass_box = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.pass2_box = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.word_box = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.owner_label = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.owner_box = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // log_box
            // 
            this.log_box.AcceptsTab = true;
            this.log_box.Location = new System.Drawing.Point(94, 28);
            this.log_box.Margin = new System.Windows.Forms.Padding(2);
            this.log_box.Name = "log_box";
            this.log_box.Size = new System.Drawing.Size(252, 20);
            this.log_box.TabIndex = 0;
            this.log_box.TextChanged += new System.EventHandler(this.log_box_TextChanged);
            // 
            // pass_box
            // 
            this.pass_box.AcceptsTab = true;
            this.pass_box.Location = new System.Drawing.Point(94, 65);
            this.pass_box.Margin = new System.Windows.Forms.Padding(2);
            this.pass_box.Name = "pass_box";
            this.pass_box.Size = new System.Drawing.Size(252, 20);
            this.pass_box.TabIndex = 1;
            this.pass_box.TextChanged += new System.EventHandler(this.pass_box_TextChanged);
            // 
            // button1
            // 
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button1.Location = new System.Drawing.Point(11, 246);
            this.button1.Margin = new System.Windows.Forms.Padding(2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(144, 33);
            this.button1.TabIndex = 5;
            this.button1.Text = "Зарегистрировать";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.button1_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(46, 31);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Логин";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(46, 67);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Пароль";
            // 
            // button2
            // 
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button2.Location = new System.Drawing.Point(202, 246);
            this.button2.Margin = new System.Windows.Forms.Padding(2);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(144, 33);
            this.button2.TabIndex = 6;
            this.button2.Text = "Отменить";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // pass2_box
            // 
            this.pass2_box.AcceptsTab = true;
            this.pass2_box.Location = new System.Drawing.Point(94, 102);
            this.pass2_box.Margin = new System.Windows.Forms.Padding(2);
            this.pass2_box.Name = "pass2_box";
            this.pass2_box.Size = new System.Drawing.Size(252, 20);
            this.pass2_box.TabIndex = 2;
            this.pass2_box.TextChanged += new System.EventHandler(this.pass2_box_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 105);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Повт. пароль";
            // 
            // word_box
            // 
            this.word_box.AcceptsTab = true;
            this.word_box.Location = new System.Drawing.Point(94, 137);
            this.word_box.Margin = new System.Windows.Forms.Padding(2);
            this.word_box.Name = "word_box";
            this.word_box.Size = new System.Drawing.Size(252, 20);
            this.word_box.TabIndex = 3;
            this.word_box.TextChanged += new System.EventHandler(this.word_box_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 140);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Кодовое";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(55, 140);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "слово";
            // 
            // owner_label
            // 
            this.owner_label.AutoSize = true;
            this.owner_label.Location = new System.Drawing.Point(28, 176);
            this.owner_label.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.owner_label.Name = "owner_label";
            this.owner_label.Size = new System.Drawing.Size(56, 13);
            this.owner_label.TabIndex = 15;
            this.owner_label.Text = "Владелец";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(11, 212);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(211, 17);
            this.checkBox1.TabIndex = 13;
            this.checkBox1.Text = "Администрирование учётной записи";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // owner_box
            // 
            this.owner_box.Location = new System.Drawing.Point(94, 173);
            this.owner_box.Name = "owner_box";
            this.owner_box.Size = new System.Drawing.Size(252, 20);
            this.owner_box.TabIndex = 4;
            this.owner_box.TextChanged += new System.EventHandler(this.owner_box_TextChanged);
            // 
            // button3
            // 
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button3.Location = new System.Drawing.Point(219, 208);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(25, 23);
            this.button3.TabIndex = 16;
            this.button3.Text = "?";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // reg_form
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(353, 286);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.owner_label);
            this.Controls.Add(this.owner_box);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.word_box);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pass2_box);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.pass_box);
            this.Controls.Add(this.log_box);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.Name = "reg_form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Регистрация";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.reg_form_FormClosing);
            this.Load += new System.EventHandler(this.reg_form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox log_box;
        private System.Windows.Forms.TextBox pass_box;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox pass2_box;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox word_box;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label owner_label;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.TextBox owner_box;
        private System.Windows.Forms.Button button3;
    }
}
