namespace Audio_Module_Maker {
    partial class Form1 {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radNew;
        private System.Windows.Forms.RadioButton radOld;
        private System.Windows.Forms.RadioButton radWhole;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.TextBox txtTabName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnFolder;
        private System.Windows.Forms.FolderBrowserDialog audioFolderBrowserDialog;
        private System.Windows.Forms.TextBox txtAudio;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtOutput;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtLinkText;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radFiles;
        private System.Windows.Forms.RadioButton radFolders;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnAbout;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.btnCreate = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radNew = new System.Windows.Forms.RadioButton();
            this.radOld = new System.Windows.Forms.RadioButton();
            this.radWhole = new System.Windows.Forms.RadioButton();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtTabName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnFolder = new System.Windows.Forms.Button();
            this.audioFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.txtAudio = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtOutput = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtLinkText = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radFiles = new System.Windows.Forms.RadioButton();
            this.radFolders = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnAbout = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point(264, 414);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(179, 58);
            this.btnCreate.TabIndex = 0;
            this.btnCreate.Text = "Create Module";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radNew);
            this.groupBox1.Controls.Add(this.radOld);
            this.groupBox1.Controls.Add(this.radWhole);
            this.groupBox1.Location = new System.Drawing.Point(28, 23);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(297, 123);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Audio files for  ";
            // 
            // radNew
            // 
            this.radNew.AutoSize = true;
            this.radNew.Location = new System.Drawing.Point(19, 81);
            this.radNew.Name = "radNew";
            this.radNew.Size = new System.Drawing.Size(134, 22);
            this.radNew.TabIndex = 2;
            this.radNew.Text = "New Testament";
            this.radNew.UseVisualStyleBackColor = true;
            // 
            // radOld
            // 
            this.radOld.AutoSize = true;
            this.radOld.Location = new System.Drawing.Point(19, 53);
            this.radOld.Name = "radOld";
            this.radOld.Size = new System.Drawing.Size(127, 22);
            this.radOld.TabIndex = 1;
            this.radOld.Text = "Old Testament";
            this.radOld.UseVisualStyleBackColor = true;
            // 
            // radWhole
            // 
            this.radWhole.AutoSize = true;
            this.radWhole.Checked = true;
            this.radWhole.Location = new System.Drawing.Point(19, 25);
            this.radWhole.Name = "radWhole";
            this.radWhole.Size = new System.Drawing.Size(103, 22);
            this.radWhole.TabIndex = 0;
            this.radWhole.TabStop = true;
            this.radWhole.Text = "Whole Bible";
            this.radWhole.UseVisualStyleBackColor = true;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(125, 100);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(201, 25);
            this.txtDescription.TabIndex = 4;
            // 
            // txtTabName
            // 
            this.txtTabName.Location = new System.Drawing.Point(125, 42);
            this.txtTabName.Name = "txtTabName";
            this.txtTabName.Size = new System.Drawing.Size(201, 25);
            this.txtTabName.TabIndex = 3;
            this.txtTabName.TextChanged += new System.EventHandler(this.txtTabName_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 18);
            this.label1.TabIndex = 4;
            this.label1.Text = "Title";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 105);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 18);
            this.label2.TabIndex = 5;
            this.label2.Text = "Description";
            // 
            // btnFolder
            // 
            this.btnFolder.Location = new System.Drawing.Point(546, 283);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Size = new System.Drawing.Size(128, 44);
            this.btnFolder.TabIndex = 6;
            this.btnFolder.Text = "Browse";
            this.btnFolder.UseVisualStyleBackColor = true;
            this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
            // 
            // txtAudio
            // 
            this.txtAudio.Location = new System.Drawing.Point(28, 294);
            this.txtAudio.Name = "txtAudio";
            this.txtAudio.Size = new System.Drawing.Size(485, 25);
            this.txtAudio.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(25, 273);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(190, 18);
            this.label3.TabIndex = 8;
            this.label3.Text = "Folder Containing Audio Files";
            // 
            // txtOutput
            // 
            this.txtOutput.Location = new System.Drawing.Point(28, 363);
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.Size = new System.Drawing.Size(663, 25);
            this.txtOutput.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(25, 342);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 18);
            this.label4.TabIndex = 11;
            this.label4.Text = "Output Module";
            // 
            // txtLinkText
            // 
            this.txtLinkText.Location = new System.Drawing.Point(125, 158);
            this.txtLinkText.Name = "txtLinkText";
            this.txtLinkText.Size = new System.Drawing.Size(201, 25);
            this.txtLinkText.TabIndex = 5;
            this.txtLinkText.Text = "Click to Listen";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 164);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 18);
            this.label5.TabIndex = 13;
            this.label5.Text = "Link Text";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radFiles);
            this.groupBox2.Controls.Add(this.radFolders);
            this.groupBox2.Location = new System.Drawing.Point(28, 152);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(297, 100);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "File Organization";
            // 
            // radFiles
            // 
            this.radFiles.AutoSize = true;
            this.radFiles.Location = new System.Drawing.Point(19, 61);
            this.radFiles.Name = "radFiles";
            this.radFiles.Size = new System.Drawing.Size(182, 22);
            this.radFiles.TabIndex = 1;
            this.radFiles.Text = "All files are in one folder";
            this.radFiles.UseVisualStyleBackColor = true;
            // 
            // radFolders
            // 
            this.radFolders.AutoSize = true;
            this.radFolders.Checked = true;
            this.radFolders.Location = new System.Drawing.Point(19, 33);
            this.radFolders.Name = "radFolders";
            this.radFolders.Size = new System.Drawing.Size(269, 22);
            this.radFolders.TabIndex = 0;
            this.radFolders.TabStop = true;
            this.radFolders.Text = "Files for each book are in a subfolder";
            this.radFolders.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.txtDescription);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.txtTabName);
            this.groupBox3.Controls.Add(this.txtLinkText);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new System.Drawing.Point(350, 25);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(358, 227);
            this.groupBox3.TabIndex = 15;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Module details";
            // 
            // btnAbout
            // 
            this.btnAbout.Location = new System.Drawing.Point(650, 443);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(81, 29);
            this.btnAbout.TabIndex = 16;
            this.btnAbout.Text = "About";
            this.btnAbout.UseVisualStyleBackColor = true;
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(743, 494);
            this.Controls.Add(this.btnAbout);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtOutput);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtAudio);
            this.Controls.Add(this.btnFolder);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCreate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "Audio Module Maker for theWord";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
