namespace WindowsFormsApplication2
{
    partial class account_editor_form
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
            this.components = new System.ComponentModel.Container();
            this.log_box = new System.Windows.Forms.TextBox();
            this.pass_box = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.pass2_box = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.word_box = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // log_box
            // 
            this.log_box.AcceptsTab = true;
            this.log_box.Location = new System.Drawing.Point(98, 24);
            this.log_box.Margin = new System.Windows.Forms.Padding(2);
            this.log_box.Name = "log_box";
            this.log_box.Size = new System.Drawing.Size(289, 20);
            this.log_box.TabIndex = 0;
            this.log_box.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // pass_box
            // 
            this.pass_box.AcceptsTab = true;
            this.pass_box.Location = new System.Drawing.Point(98, 72);
            this.pass_box.Margin = new System.Windows.Forms.Padding(2);
            this.pass_box.Name = "pass_box";
            this.pass_box.Size = new System.Drawing.Size(289, 20);
            this.pass_box.TabIndex = 1;
            this.pass_box.TextChanged += new System.EventHandler(this.pass_box_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 26);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Новый логин";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 75);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Новый пароль";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(11, 213);
            this.button1.Margin = new System.Windows.Forms.Padding(2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(154, 34);
            this.button1.TabIndex = 4;
            this.button1.Text = "Редактировать";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(232, 213);
            this.button2.Margin = new System.Windows.Forms.Padding(2);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(154, 34);
            this.button2.TabIndex = 5;
            this.button2.Text = "Назад";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 121);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Повтор пароля";
            // 
            // pass2_box
            // 
            this.pass2_box.AcceptsTab = true;
            this.pass2_box.Location = new System.Drawing.Point(98, 119);
            this.pass2_box.Margin = new System.Windows.Forms.Padding(2);
            this.pass2_box.Name = "pass2_box";
            this.pass2_box.Size = new System.Drawing.Size(289, 20);
            this.pass2_box.TabIndex = 2;
            this.pass2_box.TextChanged += new System.EventHandler(this.pass2_box_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 168);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Кодовое слово";
            // 
            // word_box
            // 
            this.word_box.AcceptsTab = true;
            this.word_box.Location = new System.Drawing.Point(98, 166);
            this.word_box.Margin = new System.Windows.Forms.Padding(2);
            this.word_box.Name = "word_box";
            this.word_box.Size = new System.Drawing.Size(289, 20);
            this.word_box.TabIndex = 3;
            this.word_box.TextChanged += new System.EventHandler(this.word_box_TextChanged);
            // 
            // timer1
            // 
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(11, 195);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(375, 13);
            this.progressBar1.TabIndex = 15;
            this.progressBar1.Visible = false;
            // 
            // account_editor_form
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 252);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.word_box);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pass2_box);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pass_box);
            this.Controls.Add(this.log_box);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.Name = "account_editor_form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Редактирование";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.account_editor_form_FormClosing);
            this.Load += new System.EventHandler(this.account_editor_form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox log_box;
        private System.Windows.Forms.TextBox pass_box;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox pass2_box;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox word_box;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ProgressBar progressBar1;
    }
}
