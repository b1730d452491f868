namespace go.win.forms
{
    partial class DialogLegal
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.main_status_header = new go.ui.Controls.DarkStatusStrip();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.header_buttonCopy = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.header_buttonSave = new System.Windows.Forms.ToolStripStatusLabel();
            this.header_labelSpacer = new System.Windows.Forms.ToolStripStatusLabel();
            this.header_button_exit = new System.Windows.Forms.ToolStripDropDownButton();
            this.label_legalTitle = new go.ui.Controls.DarkLabel();
            this.main_panel_download = new System.Windows.Forms.Panel();
            this.checkbox_legalAgree = new System.Windows.Forms.CheckBox();
            this.button_legalDoNotAgree = new go.ui.Controls.GoButton();
            this.button_legalAgree = new go.ui.Controls.GoButton();
            this.button_REALCancel = new System.Windows.Forms.Button();
            this.main_status_header.SuspendLayout();
            this.SuspendLayout();
            // 
            // main_status_header
            // 
            this.main_status_header.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.main_status_header.AutoSize = false;
            this.main_status_header.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.main_status_header.Dock = System.Windows.Forms.DockStyle.None;
            this.main_status_header.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.main_status_header.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.main_status_header.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel3,
            this.header_buttonCopy,
            this.toolStripStatusLabel2,
            this.header_buttonSave,
            this.header_labelSpacer,
            this.header_button_exit});
            this.main_status_header.Location = new System.Drawing.Point(1, 1);
            this.main_status_header.Name = "main_status_header";
            this.main_status_header.Padding = new System.Windows.Forms.Padding(0, 6, 0, 3);
            this.main_status_header.Size = new System.Drawing.Size(734, 39);
            this.main_status_header.SizingGrip = false;
            this.main_status_header.TabIndex = 8;
            this.main_status_header.Text = "darkStatusStrip2";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(10, 25);
            this.toolStripStatusLabel3.Text = " ";
            // 
            // header_buttonCopy
            // 
            this.header_buttonCopy.IsLink = true;
            this.header_buttonCopy.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.header_buttonCopy.LinkColor = System.Drawing.Color.LightSkyBlue;
            this.header_buttonCopy.Name = "header_buttonCopy";
            this.header_buttonCopy.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.header_buttonCopy.Size = new System.Drawing.Size(43, 25);
            this.header_buttonCopy.Text = "copy";
            this.header_buttonCopy.Click += new System.EventHandler(this.header_buttonCopy_Click);
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(16, 25);
            this.toolStripStatusLabel2.Text = "   ";
            // 
            // header_buttonSave
            // 
            this.header_buttonSave.IsLink = true;
            this.header_buttonSave.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.header_buttonSave.LinkColor = System.Drawing.Color.LightSkyBlue;
            this.header_buttonSave.Name = "header_buttonSave";
            this.header_buttonSave.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.header_buttonSave.Size = new System.Drawing.Size(40, 25);
            this.header_buttonSave.Text = "save";
            this.header_buttonSave.Click += new System.EventHandler(this.header_buttonSave_Click);
            // 
            // header_labelSpacer
            // 
            this.header_labelSpacer.Name = "header_labelSpacer";
            this.header_labelSpacer.Size = new System.Drawing.Size(582, 25);
            this.header_labelSpacer.Spring = true;
            this.header_labelSpacer.Text = " ";
            // 
            // header_button_exit
            // 
            this.header_button_exit.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.header_button_exit.AutoSize = false;
            this.header_button_exit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.header_button_exit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.header_button_exit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.header_button_exit.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.header_button_exit.Name = "header_button_exit";
            this.header_button_exit.ShowDropDownArrow = false;
            this.header_button_exit.Size = new System.Drawing.Size(40, 30);
            this.header_button_exit.Text = "Close";
            this.header_button_exit.ToolTipText = "Close";
            this.header_button_exit.Click += new System.EventHandler(this.header_button_exit_Click);
            this.header_button_exit.MouseEnter += new System.EventHandler(this.header_button_exit_MouseEnter);
            this.header_button_exit.MouseLeave += new System.EventHandler(this.header_button_exit_MouseLeave);
            // 
            // label_legalTitle
            // 
            this.label_legalTitle.AutoSize = true;
            this.label_legalTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_legalTitle.ForeColor = System.Drawing.Color.DarkGray;
            this.label_legalTitle.Location = new System.Drawing.Point(21, 59);
            this.label_legalTitle.Name = "label_legalTitle";
            this.label_legalTitle.Size = new System.Drawing.Size(79, 30);
            this.label_legalTitle.TabIndex = 0;
            this.label_legalTitle.Text = "header";
            // 
            // main_panel_download
            // 
            this.main_panel_download.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.main_panel_download.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.main_panel_download.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.main_panel_download.Location = new System.Drawing.Point(25, 95);
            this.main_panel_download.Name = "main_panel_download";
            this.main_panel_download.Size = new System.Drawing.Size(683, 356);
            this.main_panel_download.TabIndex = 156;
            // 
            // checkbox_legalAgree
            // 
            this.checkbox_legalAgree.AutoSize = true;
            this.checkbox_legalAgree.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkbox_legalAgree.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkbox_legalAgree.ForeColor = System.Drawing.Color.Orange;
            this.checkbox_legalAgree.Location = new System.Drawing.Point(25, 493);
            this.checkbox_legalAgree.Name = "checkbox_legalAgree";
            this.checkbox_legalAgree.Size = new System.Drawing.Size(68, 25);
            this.checkbox_legalAgree.TabIndex = 1;
            this.checkbox_legalAgree.Text = "agree";
            this.checkbox_legalAgree.UseVisualStyleBackColor = true;
            this.checkbox_legalAgree.CheckedChanged += new System.EventHandler(this.checkbox_legalAgree_CheckedChanged);
            // 
            // button_legalDoNotAgree
            // 
            this.button_legalDoNotAgree.BackColor = System.Drawing.SystemColors.Control;
            this.button_legalDoNotAgree.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_legalDoNotAgree.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_legalDoNotAgree.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_legalDoNotAgree.ForeColor = System.Drawing.Color.White;
            this.button_legalDoNotAgree.Location = new System.Drawing.Point(521, 486);
            this.button_legalDoNotAgree.Name = "button_legalDoNotAgree";
            this.button_legalDoNotAgree.Padding = new System.Windows.Forms.Padding(5);
            this.button_legalDoNotAgree.Size = new System.Drawing.Size(187, 37);
            this.button_legalDoNotAgree.TabIndex = 2;
            this.button_legalDoNotAgree.Text = "no";
            // 
            // button_legalAgree
            // 
            this.button_legalAgree.BackColor = System.Drawing.SystemColors.Control;
            this.button_legalAgree.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_legalAgree.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_legalAgree.Enabled = false;
            this.button_legalAgree.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_legalAgree.ForeColor = System.Drawing.Color.White;
            this.button_legalAgree.Location = new System.Drawing.Point(281, 486);
            this.button_legalAgree.Name = "button_legalAgree";
            this.button_legalAgree.Padding = new System.Windows.Forms.Padding(5);
            this.button_legalAgree.Size = new System.Drawing.Size(187, 37);
            this.button_legalAgree.TabIndex = 3;
            this.button_legalAgree.Text = "yes";
            // 
            // button_REALCancel
            // 
            this.button_REALCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_REALCancel.Location = new System.Drawing.Point(1614, 61);
            this.button_REALCancel.Name = "button_REALCancel";
            this.button_REALCancel.Size = new System.Drawing.Size(77, 29);
            this.button_REALCancel.TabIndex = 157;
            this.button_REALCancel.Text = "Real Cancel";
            this.button_REALCancel.UseVisualStyleBackColor = true;
            // 
            // DialogLegal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_REALCancel;
            this.ClientSize = new System.Drawing.Size(737, 546);
            this.Controls.Add(this.button_REALCancel);
            this.Controls.Add(this.button_legalAgree);
            this.Controls.Add(this.button_legalDoNotAgree);
            this.Controls.Add(this.checkbox_legalAgree);
            this.Controls.Add(this.main_panel_download);
            this.Controls.Add(this.label_legalTitle);
            this.Controls.Add(this.main_status_header);
            this.FlatBorder = true;
            this.FlatBorderColor = System.Drawing.Color.IndianRed;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "dialog_legal";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.dialog_legal_Load);
            this.main_status_header.ResumeLayout(false);
            this.main_status_header.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private go.ui.Controls.DarkStatusStrip main_status_header;
        private System.Windows.Forms.ToolStripDropDownButton header_button_exit;
        private go.ui.Controls.DarkLabel label_legalTitle;
        private System.Windows.Forms.Panel main_panel_download;
        private System.Windows.Forms.CheckBox checkbox_legalAgree;
        private go.ui.Controls.GoButton button_legalDoNotAgree;
        private go.ui.Controls.GoButton button_legalAgree;
        private System.Windows.Forms.ToolStripStatusLabel header_buttonSave;
        private System.Windows.Forms.ToolStripStatusLabel header_buttonCopy;
        private System.Windows.Forms.ToolStripStatusLabel header_labelSpacer;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.Button button_REALCancel;
    }
}
