/*
 * Lays out the warnings panel grid, wires its control events, sets form properties, then resumes
 * the dialog's suspended layouts.
 */
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PelsaTec
{
    public partial class DialogSettings
    {
        #region Main methods

        /// <summary>
        /// Each action gets a title row, then a combo row with a hidden hotkey label and textbox.
        /// </summary>
        private void InitializeComponentPart5()
        {
            // panel_warnings
            // 
            this.panel_warnings.Size = new System.Drawing.Size(585, 592);
            this.panel_warnings.TabIndex = 188;
            // 
            // panel_warningsLayout
            // 
            this.panel_warningsLayout.ColumnCount = 3;
            this.panel_warningsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 275F));
            this.panel_warningsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.panel_warningsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panel_warningsLayout.Controls.Add(this.combo_warning_reduceTradeModify, 0, 5);
            this.panel_warningsLayout.Controls.Add(this.label_warningModifyTrades, 0, 4);
            this.panel_warningsLayout.Controls.Add(this.text_warning_CreateHotkey, 2, 1);
            this.panel_warningsLayout.Controls.Add(this.label_warningReduceLabel, 0, 2);
            this.panel_warningsLayout.Controls.Add(this.label_warning_ConfigureCreateHotkey, 1, 1);
            this.panel_warningsLayout.Controls.Add(this.label_warningCreateLabel, 0, 0);
            this.panel_warningsLayout.Controls.Add(this.combo_warning_reduceTradeWarnIf, 0, 3);
            this.panel_warningsLayout.Controls.Add(this.combo_warning_createTradeWarnIf, 0, 1);
            this.panel_warningsLayout.Controls.Add(this.label_warning_ConfigureModifyHotkey, 1, 5);
            this.panel_warningsLayout.Controls.Add(this.text_warning_ModifyHotkey, 2, 5);
            this.panel_warningsLayout.Controls.Add(this.label_warning_ConfigureReduceHotkey, 1, 3);
            this.panel_warningsLayout.Controls.Add(this.text_warning_ReduceHotkey, 2, 3);
            this.panel_warningsLayout.Location = new System.Drawing.Point(6, 0);
            this.panel_warningsLayout.Name = "panel_warningsLayout";
            this.panel_warningsLayout.RowCount = 7;
            this.panel_warningsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.panel_warningsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.panel_warningsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.panel_warningsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.panel_warningsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.panel_warningsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.panel_warningsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panel_warningsLayout.Size = new System.Drawing.Size(579, 592);
            this.panel_warningsLayout.TabIndex = 206;
            // 
            // combo_warning_reduceTradeModify
            // 
            this.combo_warning_reduceTradeModify.Dock = System.Windows.Forms.DockStyle.Fill;
            this.combo_warning_reduceTradeModify.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.combo_warning_reduceTradeModify.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combo_warning_reduceTradeModify.FormattingEnabled = true;
            this.combo_warning_reduceTradeModify.Location = new System.Drawing.Point(3, 176);
            this.combo_warning_reduceTradeModify.Name = "combo_warning_reduceTradeModify";
            this.combo_warning_reduceTradeModify.ShowImageWhenClosed = true;
            this.combo_warning_reduceTradeModify.ShowImageWhenOpen = true;
            this.combo_warning_reduceTradeModify.Size = new System.Drawing.Size(269, 26);
            this.combo_warning_reduceTradeModify.TabIndex = 4;
            this.combo_warning_reduceTradeModify.SelectedIndexChanged += new System.EventHandler(this.combo_warning_reduceTradeModify_SelectedIndexChanged);
            // 
            // label_warningModifyTrades
            // 
            this.label_warningModifyTrades.AutoSize = true;
            this.label_warningModifyTrades.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_warningModifyTrades.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_warningModifyTrades.ForeColor = System.Drawing.Color.Gray;
            this.label_warningModifyTrades.Location = new System.Drawing.Point(3, 136);
            this.label_warningModifyTrades.Name = "label_warningModifyTrades";
            this.label_warningModifyTrades.Size = new System.Drawing.Size(269, 37);
            this.label_warningModifyTrades.TabIndex = 3;
            this.label_warningModifyTrades.Text = "Modifying Active Trade(s)";
            this.label_warningModifyTrades.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // text_warning_CreateHotkey
            // 
            this.text_warning_CreateHotkey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(74)))));
            this.text_warning_CreateHotkey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_warning_CreateHotkey.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.text_warning_CreateHotkey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.text_warning_CreateHotkey.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.text_warning_CreateHotkey.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.text_warning_CreateHotkey.Location = new System.Drawing.Point(393, 40);
            this.text_warning_CreateHotkey.Name = "text_warning_CreateHotkey";
            this.text_warning_CreateHotkey.ReadOnly = true;
            this.text_warning_CreateHotkey.ShortcutsEnabled = false;
            this.text_warning_CreateHotkey.Size = new System.Drawing.Size(183, 25);
            this.text_warning_CreateHotkey.TabIndex = 14;
            this.text_warning_CreateHotkey.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.text_warning_CreateHotkey.Visible = false;
            this.text_warning_CreateHotkey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.text_warning_CreateHotkey_KeyDown);
            this.text_warning_CreateHotkey.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.text_warning_ModifyHotkey_PreviewKeyDown);
            // 
            // label_warningReduceLabel
            // 
            this.label_warningReduceLabel.AutoSize = true;
            this.label_warningReduceLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_warningReduceLabel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_warningReduceLabel.ForeColor = System.Drawing.Color.Gray;
            this.label_warningReduceLabel.Location = new System.Drawing.Point(3, 68);
            this.label_warningReduceLabel.Name = "label_warningReduceLabel";
            this.label_warningReduceLabel.Size = new System.Drawing.Size(269, 37);
            this.label_warningReduceLabel.TabIndex = 0;
            this.label_warningReduceLabel.Text = "Reduce or Close Active Trade(s)";
            this.label_warningReduceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_warning_ConfigureCreateHotkey
            // 
            this.label_warning_ConfigureCreateHotkey.AutoSize = true;
            this.label_warning_ConfigureCreateHotkey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_warning_ConfigureCreateHotkey.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.label_warning_ConfigureCreateHotkey.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.label_warning_ConfigureCreateHotkey.Location = new System.Drawing.Point(278, 37);
            this.label_warning_ConfigureCreateHotkey.Name = "label_warning_ConfigureCreateHotkey";
            this.label_warning_ConfigureCreateHotkey.Size = new System.Drawing.Size(109, 31);
            this.label_warning_ConfigureCreateHotkey.TabIndex = 15;
            this.label_warning_ConfigureCreateHotkey.Text = "Key(s):";
            this.label_warning_ConfigureCreateHotkey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_warning_ConfigureCreateHotkey.Visible = false;
            // 
            // label_warningCreateLabel
            // 
            this.label_warningCreateLabel.AutoSize = true;
            this.label_warningCreateLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_warningCreateLabel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_warningCreateLabel.ForeColor = System.Drawing.Color.Gray;
            this.label_warningCreateLabel.Location = new System.Drawing.Point(3, 0);
            this.label_warningCreateLabel.Name = "label_warningCreateLabel";
            this.label_warningCreateLabel.Size = new System.Drawing.Size(269, 37);
            this.label_warningCreateLabel.TabIndex = 12;
            this.label_warningCreateLabel.Text = "Create Trades or Pending Orders";
            this.label_warningCreateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // combo_warning_reduceTradeWarnIf
            // 
            this.combo_warning_reduceTradeWarnIf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.combo_warning_reduceTradeWarnIf.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.combo_warning_reduceTradeWarnIf.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combo_warning_reduceTradeWarnIf.FormattingEnabled = true;
            this.combo_warning_reduceTradeWarnIf.Location = new System.Drawing.Point(3, 108);
            this.combo_warning_reduceTradeWarnIf.Name = "combo_warning_reduceTradeWarnIf";
            this.combo_warning_reduceTradeWarnIf.ShowImageWhenClosed = true;
            this.combo_warning_reduceTradeWarnIf.ShowImageWhenOpen = true;
            this.combo_warning_reduceTradeWarnIf.Size = new System.Drawing.Size(269, 26);
            this.combo_warning_reduceTradeWarnIf.TabIndex = 2;
            this.combo_warning_reduceTradeWarnIf.SelectedIndexChanged += new System.EventHandler(this.combo_warning_reduceTradeWarnIf_SelectedIndexChanged);
            // 
            // combo_warning_createTradeWarnIf
            // 
            this.combo_warning_createTradeWarnIf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.combo_warning_createTradeWarnIf.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.combo_warning_createTradeWarnIf.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combo_warning_createTradeWarnIf.FormattingEnabled = true;
            this.combo_warning_createTradeWarnIf.Location = new System.Drawing.Point(3, 40);
            this.combo_warning_createTradeWarnIf.Name = "combo_warning_createTradeWarnIf";
            this.combo_warning_createTradeWarnIf.ShowImageWhenClosed = true;
            this.combo_warning_createTradeWarnIf.ShowImageWhenOpen = true;
            this.combo_warning_createTradeWarnIf.Size = new System.Drawing.Size(269, 26);
            this.combo_warning_createTradeWarnIf.TabIndex = 13;
            this.combo_warning_createTradeWarnIf.SelectedIndexChanged += new System.EventHandler(this.combo_warning_createTradeWarnIf_SelectedIndexChanged);
            // 
            // label_warning_ConfigureModifyHotkey
            // 
            this.label_warning_ConfigureModifyHotkey.AutoSize = true;
            this.label_warning_ConfigureModifyHotkey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_warning_ConfigureModifyHotkey.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.label_warning_ConfigureModifyHotkey.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.label_warning_ConfigureModifyHotkey.Location = new System.Drawing.Point(278, 173);
            this.label_warning_ConfigureModifyHotkey.Name = "label_warning_ConfigureModifyHotkey";
            this.label_warning_ConfigureModifyHotkey.Size = new System.Drawing.Size(109, 31);
            this.label_warning_ConfigureModifyHotkey.TabIndex = 11;
            this.label_warning_ConfigureModifyHotkey.Text = "Key(s):";
            this.label_warning_ConfigureModifyHotkey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_warning_ConfigureModifyHotkey.Visible = false;
            // 
            // text_warning_ModifyHotkey
            // 
            this.text_warning_ModifyHotkey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(74)))));
            this.text_warning_ModifyHotkey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_warning_ModifyHotkey.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.text_warning_ModifyHotkey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.text_warning_ModifyHotkey.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.text_warning_ModifyHotkey.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.text_warning_ModifyHotkey.Location = new System.Drawing.Point(393, 176);
            this.text_warning_ModifyHotkey.Name = "text_warning_ModifyHotkey";
            this.text_warning_ModifyHotkey.ReadOnly = true;
            this.text_warning_ModifyHotkey.ShortcutsEnabled = false;
            this.text_warning_ModifyHotkey.Size = new System.Drawing.Size(183, 25);
            this.text_warning_ModifyHotkey.TabIndex = 10;
            this.text_warning_ModifyHotkey.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.text_warning_ModifyHotkey.Visible = false;
            this.text_warning_ModifyHotkey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.text_warning_ModifyHotkey_KeyDown);
            this.text_warning_ModifyHotkey.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.text_warning_ModifyHotkey_PreviewKeyDown);
            // 
            // label_warning_ConfigureReduceHotkey
            // 
            this.label_warning_ConfigureReduceHotkey.AutoSize = true;
            this.label_warning_ConfigureReduceHotkey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_warning_ConfigureReduceHotkey.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.label_warning_ConfigureReduceHotkey.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.label_warning_ConfigureReduceHotkey.Location = new System.Drawing.Point(278, 105);
            this.label_warning_ConfigureReduceHotkey.Name = "label_warning_ConfigureReduceHotkey";
            this.label_warning_ConfigureReduceHotkey.Size = new System.Drawing.Size(109, 31);
            this.label_warning_ConfigureReduceHotkey.TabIndex = 8;
            this.label_warning_ConfigureReduceHotkey.Text = "Key(s):";
            this.label_warning_ConfigureReduceHotkey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_warning_ConfigureReduceHotkey.Visible = false;
            this.label_warning_ConfigureReduceHotkey.Click += new System.EventHandler(this.darkLabel11_Click);
            // 
            // text_warning_ReduceHotkey
            // 
            this.text_warning_ReduceHotkey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(74)))));
            this.text_warning_ReduceHotkey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_warning_ReduceHotkey.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.text_warning_ReduceHotkey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.text_warning_ReduceHotkey.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.text_warning_ReduceHotkey.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.text_warning_ReduceHotkey.Location = new System.Drawing.Point(393, 108);
            this.text_warning_ReduceHotkey.Name = "text_warning_ReduceHotkey";
            this.text_warning_ReduceHotkey.ReadOnly = true;
            this.text_warning_ReduceHotkey.ShortcutsEnabled = false;
            this.text_warning_ReduceHotkey.Size = new System.Drawing.Size(183, 25);
            this.text_warning_ReduceHotkey.TabIndex = 7;
            this.text_warning_ReduceHotkey.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.text_warning_ReduceHotkey.Visible = false;
            this.text_warning_ReduceHotkey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.text_warning_ReduceHotkey_KeyDown);
            this.text_warning_ReduceHotkey.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.text_warning_ModifyHotkey_PreviewKeyDown);
            // 
            // main_toolstripButton_instantClose
            // 
            this.main_toolstripButton_instantClose.Name = "main_toolstripButton_instantClose";
            this.main_toolstripButton_instantClose.Size = new System.Drawing.Size(23, 23);

            // timer_about
            this.timer_about.Interval = 2500;
            this.timer_about.Tick += new System.EventHandler(this.timer_about_Tick);

            // DialogSettings
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(816, 750);
            this.Controls.Add(this.main_splitter);
            this.Controls.Add(this.label_SubHeader);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.main_status_header);
            this.FlatBorder = true;
            this.FlatBorderColor = System.Drawing.Color.DodgerBlue;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DialogSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DialogSettings_FormClosing);
            this.Load += new System.EventHandler(this.SetupFormLoad);
            this.main_status_header.ResumeLayout(false);
            this.main_status_header.PerformLayout();
            this.panel_brokerManage.ResumeLayout(false);
            this.splitContainer_providers.Panel1.ResumeLayout(false);
            this.splitContainer_providers.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_providers)).EndInit();
            this.splitContainer_providers.ResumeLayout(false);
            this.panel_subAccounts.ResumeLayout(false);
            this.panel_subAccounts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_accountFreeMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_accountMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_accountEquity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_accountBalance)).EndInit();
            this.layout_subAccounts.ResumeLayout(false);
            this.layout_subAccounts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listview_brokerList)).EndInit();
            this.panel_signalAccounts.ResumeLayout(false);
            this.panel_signalAccounts.PerformLayout();
            this.darkPanel1.MainPanel.ResumeLayout(false);
            this.darkPanel1.ResumeLayout(false);
            this.darkToolStrip1.ResumeLayout(false);
            this.darkToolStrip1.PerformLayout();
            this.menu_moreInstruments.ResumeLayout(false);
            this.layout_signalAccounts.ResumeLayout(false);
            this.layout_signalAccounts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.toolstrip_provider_main.ResumeLayout(false);
            this.toolstrip_provider_main.PerformLayout();
            this.menu_providers.ResumeLayout(false);
            this.menu_providerTypes.ResumeLayout(false);
            this.main_splitter.Panel1.ResumeLayout(false);
            this.main_splitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.main_splitter)).EndInit();
            this.main_splitter.ResumeLayout(false);
            this.leftNav_layoutPanel.ResumeLayout(false);
            this.leftNav_layoutPanel.PerformLayout();
            this.panel_aboutFXGP.ResumeLayout(false);
            this.panel_aboutFXGPHeader.ResumeLayout(false);
            this.panel_aboutFXGPHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picture_aboutFXGP_header)).EndInit();
            this.panel_displaySettings.ResumeLayout(false);
            this.panel_displaySettingsLayout.ResumeLayout(false);
            this.panel_displaySettingsLayout.PerformLayout();
            this.display_toolstrip_shortVariables.ResumeLayout(false);
            this.display_toolstrip_shortVariables.PerformLayout();
            this.menu_variables.ResumeLayout(false);
            this.display_toolstrip_longVariables.ResumeLayout(false);
            this.display_toolstrip_longVariables.PerformLayout();
            this.panel_mainSettings.ResumeLayout(false);
            this.panel_mainSettingsLayout.ResumeLayout(false);
            this.panel_mainSettingsLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_otherSettings_DefaultSelectedSizeValueSwap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_otherSettings_DefaultSelectedSizeValueRestart)).EndInit();
            this.mainSettings_toolstrip_customMenu.ResumeLayout(false);
            this.mainSettings_toolstrip_customMenu.PerformLayout();
            this.main_toolstrip_openAI.ResumeLayout(false);
            this.main_toolstrip_openAI.PerformLayout();
            this.panel_support.ResumeLayout(false);
            this.panel_support.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picture_support_HeaderLogo)).EndInit();
            this.panel_fifo.ResumeLayout(false);
            this.panel_fifoLayout.ResumeLayout(false);
            this.panel_fifoLayout.PerformLayout();
            this.panel_notifications.ResumeLayout(false);
            this.panel_notifications.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panel_warnings.ResumeLayout(false);
            this.panel_warningsLayout.ResumeLayout(false);
            this.panel_warningsLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
