/*
 * Sets the look, position, text and event handlers of the order-entry fields, trade context menus,
 * settings toolstrip, status bar and window-size menu, loading icons from the form's resources.
 */
using BriveBex;
using BriveBex.Properties;
using go.ui;
using go.ui.Controls;
using go.ui.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text.RegularExpressions;
using static System.Collections.Specialized.BitVector32;
using System.Runtime;
using Microsoft.Win32;
using System.Runtime.Versioning;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Principal;
using System.Security.Cryptography.X509Certificates;
using Microsoft.VisualBasic;

namespace PelsaTec
{
    public partial class FormMain : go.ui.Forms.DarkForm
    {
		/// <summary>
		/// Take Profits and Stop Losses share the menu_tps drop-down, as Execute to and Stage to
		/// share menu_sendEvents, so a change to either menu shows under both items.
		/// </summary>
		void InitializeComponentPart4()
        {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMain));
			checkbox_orders_SLPricePips.CheckedChanged += checkbox_orders_SLPricePips_CheckedChanged_1;
			//
			// checkbox_orders_SLPrice
			// 
			checkbox_orders_SLPrice.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			checkbox_orders_SLPrice.ForeColor = Color.FromArgb(220, 220, 220);
			checkbox_orders_SLPrice.Location = new Point(11, 2);
			checkbox_orders_SLPrice.Name = "checkbox_orders_SLPrice";
			checkbox_orders_SLPrice.Size = new Size(60, 26);
			checkbox_orders_SLPrice.TabIndex = 64;
			checkbox_orders_SLPrice.Text = "SL";
			checkbox_orders_SLPrice.CheckedChanged += checkbox_orders_SLPrice_CheckedChanged_1;
			// 
			// numeric_orders_SLPrice
			// 
			numeric_orders_SLPrice.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			numeric_orders_SLPrice.DecimalPlaces = 5;
			numeric_orders_SLPrice.Font = new Font("Segoe UI", 11.25F);
			numeric_orders_SLPrice.Location = new Point(74, 2);
			numeric_orders_SLPrice.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
			numeric_orders_SLPrice.Name = "numeric_orders_SLPrice";
			numeric_orders_SLPrice.PrefixSymbol = "";
			numeric_orders_SLPrice.Size = new Size(88, 27);
			numeric_orders_SLPrice.SuffixSymbol = "";
			numeric_orders_SLPrice.TabIndex = 60;
			numeric_orders_SLPrice.ValueChanged += numeric_orders_SLPrice_ValueChanged;
			// 
			// numeric_orders_SLPricePips
			// 
			numeric_orders_SLPricePips.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			numeric_orders_SLPricePips.Font = new Font("Segoe UI", 11.25F);
			numeric_orders_SLPricePips.Location = new Point(221, 2);
			numeric_orders_SLPricePips.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
			numeric_orders_SLPricePips.Name = "numeric_orders_SLPricePips";
			numeric_orders_SLPricePips.PrefixSymbol = "";
			numeric_orders_SLPricePips.Size = new Size(52, 27);
			numeric_orders_SLPricePips.SuffixSymbol = "";
			numeric_orders_SLPricePips.TabIndex = 45;
			numeric_orders_SLPricePips.ValueChanged += numeric_orders_SLPricePips_ValueChanged;
			// 
			// panel_orders_TP
			// 
			panel_orders_TP.Controls.Add(checkbox_orders_TPPricePips);
			panel_orders_TP.Controls.Add(checkbox_orders_TPPrice);
			panel_orders_TP.Controls.Add(numeric_orders_TPPrice);
			panel_orders_TP.Controls.Add(numeric_orders_TPPricePips);
			panel_orders_TP.Location = new Point(1, 1);
			panel_orders_TP.Name = "panel_orders_TP";
			panel_orders_TP.Size = new Size(283, 31);
			panel_orders_TP.TabIndex = 48;
			// 
			// checkbox_orders_TPPricePips
			// 
			checkbox_orders_TPPricePips.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			checkbox_orders_TPPricePips.ForeColor = Color.FromArgb(220, 220, 220);
			checkbox_orders_TPPricePips.Location = new Point(168, 2);
			checkbox_orders_TPPricePips.Name = "checkbox_orders_TPPricePips";
			checkbox_orders_TPPricePips.Size = new Size(50, 26);
			checkbox_orders_TPPricePips.TabIndex = 63;
			checkbox_orders_TPPricePips.Text = "Pips";
			checkbox_orders_TPPricePips.CheckedChanged += checkbox_orders_TPPricePips_CheckedChanged_1;
			// 
			// checkbox_orders_TPPrice
			// 
			checkbox_orders_TPPrice.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			checkbox_orders_TPPrice.ForeColor = Color.FromArgb(220, 220, 220);
			checkbox_orders_TPPrice.Location = new Point(11, 2);
			checkbox_orders_TPPrice.Name = "checkbox_orders_TPPrice";
			checkbox_orders_TPPrice.Padding = new Padding(9);
			checkbox_orders_TPPrice.Size = new Size(60, 26);
			checkbox_orders_TPPrice.TabIndex = 61;
			checkbox_orders_TPPrice.Text = "TP";
			checkbox_orders_TPPrice.CheckedChanged += checkbox_orders_TPPrice_CheckChanged;
			// 
			// numeric_orders_TPPrice
			// 
			numeric_orders_TPPrice.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			numeric_orders_TPPrice.DecimalPlaces = 5;
			numeric_orders_TPPrice.Font = new Font("Segoe UI", 11.25F);
			numeric_orders_TPPrice.Location = new Point(74, 2);
			numeric_orders_TPPrice.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
			numeric_orders_TPPrice.Name = "numeric_orders_TPPrice";
			numeric_orders_TPPrice.PrefixSymbol = "";
			numeric_orders_TPPrice.Size = new Size(88, 27);
			numeric_orders_TPPrice.SuffixSymbol = "";
			numeric_orders_TPPrice.TabIndex = 60;
			numeric_orders_TPPrice.ValueChanged += numeric_orders_TPPrice_ValueChanged;
			// 
			// numeric_orders_TPPricePips
			// 
			numeric_orders_TPPricePips.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			numeric_orders_TPPricePips.Font = new Font("Segoe UI", 11.25F);
			numeric_orders_TPPricePips.Location = new Point(221, 2);
			numeric_orders_TPPricePips.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
			numeric_orders_TPPricePips.Name = "numeric_orders_TPPricePips";
			numeric_orders_TPPricePips.PrefixSymbol = "";
			numeric_orders_TPPricePips.Size = new Size(52, 27);
			numeric_orders_TPPricePips.SuffixSymbol = "";
			numeric_orders_TPPricePips.TabIndex = 41;
			numeric_orders_TPPricePips.ValueChanged += numeric_orders_TPPricePips_ValueChanged;
			// 
			// terminal_toolstrip_builder
			// 
			terminal_toolstrip_builder.AutoSize = false;
			terminal_toolstrip_builder.BackColor = Color.FromArgb(60, 63, 65);
			terminal_toolstrip_builder.Dock = DockStyle.None;
			terminal_toolstrip_builder.Font = new Font("Segoe UI", 9F);
			terminal_toolstrip_builder.ForeColor = Color.FromArgb(220, 220, 220);
			terminal_toolstrip_builder.GripStyle = ToolStripGripStyle.Hidden;
			terminal_toolstrip_builder.Items.AddRange(new ToolStripItem[] { terminal_toolstripButton_orderBuilder });
			terminal_toolstrip_builder.Location = new Point(227, 271);
			terminal_toolstrip_builder.Name = "terminal_toolstrip_builder";
			terminal_toolstrip_builder.Size = new Size(50, 38);
			terminal_toolstrip_builder.TabIndex = 77;
			terminal_toolstrip_builder.Text = "darkToolStrip2";
			terminal_toolstrip_builder.Visible = false;
			// 
			// terminal_toolstripButton_orderBuilder
			// 
			terminal_toolstripButton_orderBuilder.AutoSize = false;
			terminal_toolstripButton_orderBuilder.BackColor = Color.FromArgb(60, 63, 65);
			terminal_toolstripButton_orderBuilder.DisplayStyle = ToolStripItemDisplayStyle.Image;
			terminal_toolstripButton_orderBuilder.Enabled = false;
			terminal_toolstripButton_orderBuilder.ForeColor = Color.FromArgb(220, 220, 220);
			terminal_toolstripButton_orderBuilder.Image = (Image)resources.GetObject("terminal_toolstripButton_orderBuilder.Image");
			terminal_toolstripButton_orderBuilder.ImageTransparentColor = Color.Magenta;
			terminal_toolstripButton_orderBuilder.Name = "terminal_toolstripButton_orderBuilder";
			terminal_toolstripButton_orderBuilder.ShowDropDownArrow = false;
			terminal_toolstripButton_orderBuilder.Size = new Size(32, 32);
			terminal_toolstripButton_orderBuilder.Text = "Gameplan Manager";
			// 
			// orderPanel_panel_volume
			// 
			orderPanel_panel_volume.Controls.Add(numeric_orders_Volume);
			orderPanel_panel_volume.Location = new Point(0, 122);
			orderPanel_panel_volume.Name = "orderPanel_panel_volume";
			orderPanel_panel_volume.Size = new Size(297, 33);
			orderPanel_panel_volume.TabIndex = 47;
			// 
			// contextmenu_MainTrade_Gameplan
			// 
			contextmenu_MainTrade_Gameplan.BackColor = Color.FromArgb(60, 63, 65);
			contextmenu_MainTrade_Gameplan.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			contextmenu_MainTrade_Gameplan.ForeColor = Color.FromArgb(220, 220, 220);
			contextmenu_MainTrade_Gameplan.Name = "contextmenu_MainTrade_Gameplan";
			contextmenu_MainTrade_Gameplan.Size = new Size(181, 22);
			contextmenu_MainTrade_Gameplan.Text = "&Gameplan";
			contextmenu_MainTrade_Gameplan.Visible = false;
			// 
			// toolStripButton1
			// 
			toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
			toolStripButton1.Image = (Image)resources.GetObject("toolStripButton1.Image");
			toolStripButton1.ImageTransparentColor = Color.Magenta;
			toolStripButton1.Name = "toolStripButton1";
			toolStripButton1.Size = new Size(23, 23);
			toolStripButton1.Text = "toolStripButton1";
			// 
			// toolStripButton2
			// 
			toolStripButton2.DisplayStyle = ToolStripItemDisplayStyle.Image;
			toolStripButton2.Image = (Image)resources.GetObject("toolStripButton2.Image");
			toolStripButton2.ImageTransparentColor = Color.Magenta;
			toolStripButton2.Name = "toolStripButton2";
			toolStripButton2.Size = new Size(23, 23);
			toolStripButton2.Text = "toolStripButton2";
			// 
			// toolStripSeparator19
			// 
			toolStripSeparator19.Name = "toolStripSeparator19";
			toolStripSeparator19.Size = new Size(6, 6);
			// 
			// toolStripButton3
			// 
			toolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Image;
			toolStripButton3.Image = (Image)resources.GetObject("toolStripButton3.Image");
			toolStripButton3.ImageTransparentColor = Color.Magenta;
			toolStripButton3.Name = "toolStripButton3";
			toolStripButton3.Size = new Size(23, 23);
			toolStripButton3.Text = "toolStripButton3";
			// 
			// contextmenu_MainTrade_ReducePosition
			// 
			contextmenu_MainTrade_ReducePosition.BackColor = Color.FromArgb(60, 63, 65);
			contextmenu_MainTrade_ReducePosition.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			contextmenu_MainTrade_ReducePosition.ForeColor = Color.FromArgb(220, 220, 220);
			contextmenu_MainTrade_ReducePosition.Name = "contextmenu_MainTrade_ReducePosition";
			contextmenu_MainTrade_ReducePosition.Size = new Size(181, 22);
			contextmenu_MainTrade_ReducePosition.Text = "R&educe Position";
			// 
			// contextmenu_MainTrade_ReduceTrade
			// 
			contextmenu_MainTrade_ReduceTrade.BackColor = Color.FromArgb(60, 63, 65);
			contextmenu_MainTrade_ReduceTrade.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			contextmenu_MainTrade_ReduceTrade.ForeColor = Color.FromArgb(220, 220, 220);
			contextmenu_MainTrade_ReduceTrade.ImageScaling = ToolStripItemImageScaling.None;
			contextmenu_MainTrade_ReduceTrade.Name = "contextmenu_MainTrade_ReduceTrade";
			contextmenu_MainTrade_ReduceTrade.Size = new Size(181, 22);
			contextmenu_MainTrade_ReduceTrade.Text = "&Reduce";
			// 
			// contextmenu_MainTrade_sep01
			// 
			contextmenu_MainTrade_sep01.BackColor = Color.FromArgb(60, 63, 65);
			contextmenu_MainTrade_sep01.ForeColor = Color.FromArgb(220, 220, 220);
			contextmenu_MainTrade_sep01.Margin = new Padding(0, 0, 0, 1);
			contextmenu_MainTrade_sep01.Name = "contextmenu_MainTrade_sep01";
			contextmenu_MainTrade_sep01.Size = new Size(178, 6);
			// 
			// contextmenu_MainTrade_sep02
			// 
			contextmenu_MainTrade_sep02.BackColor = Color.FromArgb(60, 63, 65);
			contextmenu_MainTrade_sep02.ForeColor = Color.FromArgb(220, 220, 220);
			contextmenu_MainTrade_sep02.Margin = new Padding(0, 0, 0, 1);
			contextmenu_MainTrade_sep02.Name = "contextmenu_MainTrade_sep02";
			contextmenu_MainTrade_sep02.Size = new Size(178, 6);
			contextmenu_MainTrade_sep02.Visible = false;
			// 
			// contextmenu_MainTrade_Modify
			// 
			contextmenu_MainTrade_Modify.BackColor = Color.FromArgb(60, 63, 65);
			contextmenu_MainTrade_Modify.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			contextmenu_MainTrade_Modify.ForeColor = Color.FromArgb(220, 220, 220);
			contextmenu_MainTrade_Modify.Name = "contextmenu_MainTrade_Modify";
			contextmenu_MainTrade_Modify.Size = new Size(181, 22);
			contextmenu_MainTrade_Modify.Text = "&Modify";
			contextmenu_MainTrade_Modify.Click += contextmenu_MainTrade_Modify_Click;
			// 
			// contextmenu_MainTrade_Duplicate
			// 
			contextmenu_MainTrade_Duplicate.BackColor = Color.FromArgb(60, 63, 65);
			contextmenu_MainTrade_Duplicate.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			contextmenu_MainTrade_Duplicate.ForeColor = Color.FromArgb(220, 220, 220);
			contextmenu_MainTrade_Duplicate.Name = "contextmenu_MainTrade_Duplicate";
			contextmenu_MainTrade_Duplicate.Size = new Size(181, 22);
			contextmenu_MainTrade_Duplicate.Text = "&Copy to Terminal";
			contextmenu_MainTrade_Duplicate.Click += contextmenu_MainTrade_Duplicate_Click;
			// 
			// contextmenu_MainTrade_sep04
			// 
			contextmenu_MainTrade_sep04.BackColor = Color.FromArgb(60, 63, 65);
			contextmenu_MainTrade_sep04.ForeColor = Color.FromArgb(220, 220, 220);
			contextmenu_MainTrade_sep04.Margin = new Padding(0, 0, 0, 1);
			contextmenu_MainTrade_sep04.Name = "contextmenu_MainTrade_sep04";
			contextmenu_MainTrade_sep04.Size = new Size(178, 6);
			// 
			// menu_mainTrade
			// 
			menu_mainTrade.BackColor = Color.FromArgb(60, 63, 65);
			menu_mainTrade.ForeColor = Color.FromArgb(220, 220, 220);
			menu_mainTrade.Items.AddRange(new ToolStripItem[] { menuItem_mainTrade_executeSignal, menuItem_mainTrade_stageSignal, menuItem_mainTrade_separator01, contextmenu_MainTrade_ReduceTrade, contextmenu_MainTrade_ReducePosition, contextmenu_MainTrade_Close, contextmenu_MainTrade_sep01, contextmenu_MainTrade_sep02, contextmenu_MainTrade_Modify, contextmenu_MainTrade_modifyInTerminal, menu_mainTrade_takeProfit, menu_mainTrade_stopLoss, toolStripSeparator4, contextmenu_MainTrade_Gameplan, contextmenu_MainTrade_Duplicate, contextmenu_MainTrade_sep04, menu_mainTrade_aiSummary, contextmenu_MainTrade_View });
			menu_mainTrade.Name = "contextmenu_MainTrade";
			menu_mainTrade.Size = new Size(182, 325);
			menu_mainTrade.Opening += contextmenu_MainTrade_Opening;
			// 
			// menuItem_mainTrade_executeSignal
			// 
			menuItem_mainTrade_executeSignal.BackColor = Color.FromArgb(60, 63, 65);
			menuItem_mainTrade_executeSignal.DropDown = menu_sendEvents;
			menuItem_mainTrade_executeSignal.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			menuItem_mainTrade_executeSignal.ForeColor = Color.FromArgb(220, 220, 220);
			menuItem_mainTrade_executeSignal.ImageScaling = ToolStripItemImageScaling.None;
			menuItem_mainTrade_executeSignal.Name = "menuItem_mainTrade_executeSignal";
			menuItem_mainTrade_executeSignal.Size = new Size(181, 22);
			menuItem_mainTrade_executeSignal.Text = "&Execute to";
			menuItem_mainTrade_executeSignal.Visible = false;
			// 
			// menu_sendEvents
			// 
			menu_sendEvents.BackColor = Color.FromArgb(60, 63, 65);
			menu_sendEvents.ForeColor = Color.FromArgb(220, 220, 220);
			menu_sendEvents.Name = "menu_view";
			menu_sendEvents.OwnerItem = menuItem_mainTrade_executeSignal;
			menu_sendEvents.Size = new Size(61, 4);
			// 
			// menuItem_mainTrade_stageSignal
			// 
			menuItem_mainTrade_stageSignal.BackColor = Color.FromArgb(60, 63, 65);
			menuItem_mainTrade_stageSignal.DropDown = menu_sendEvents;
			menuItem_mainTrade_stageSignal.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			menuItem_mainTrade_stageSignal.ForeColor = Color.FromArgb(220, 220, 220);
			menuItem_mainTrade_stageSignal.ImageScaling = ToolStripItemImageScaling.None;
			menuItem_mainTrade_stageSignal.Name = "menuItem_mainTrade_stageSignal";
			menuItem_mainTrade_stageSignal.Size = new Size(181, 22);
			menuItem_mainTrade_stageSignal.Text = "&Stage to";
			menuItem_mainTrade_stageSignal.Visible = false;
			// 
			// menuItem_mainTrade_separator01
			// 
			menuItem_mainTrade_separator01.BackColor = Color.FromArgb(60, 63, 65);
			menuItem_mainTrade_separator01.ForeColor = Color.FromArgb(220, 220, 220);
			menuItem_mainTrade_separator01.Margin = new Padding(0, 0, 0, 1);
			menuItem_mainTrade_separator01.Name = "menuItem_mainTrade_separator01";
			menuItem_mainTrade_separator01.Size = new Size(178, 6);
			menuItem_mainTrade_separator01.Visible = false;
			// 
			// contextmenu_MainTrade_modifyInTerminal
			// 
			contextmenu_MainTrade_modifyInTerminal.BackColor = Color.FromArgb(60, 63, 65);
			contextmenu_MainTrade_modifyInTerminal.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			contextmenu_MainTrade_modifyInTerminal.ForeColor = Color.FromArgb(220, 220, 220);
			contextmenu_MainTrade_modifyInTerminal.Name = "contextmenu_MainTrade_modifyInTerminal";
			contextmenu_MainTrade_modifyInTerminal.Size = new Size(181, 22);
			contextmenu_MainTrade_modifyInTerminal.Text = "&Modify in terminal";
			contextmenu_MainTrade_modifyInTerminal.Visible = false;
			contextmenu_MainTrade_modifyInTerminal.Click += contextmenu_MainTrade_modifyInTerminal_Click;
			// 
			// menu_mainTrade_takeProfit
			// 
			menu_mainTrade_takeProfit.BackColor = Color.FromArgb(60, 63, 65);
			menu_mainTrade_takeProfit.DropDown = menu_tps;
			menu_mainTrade_takeProfit.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			menu_mainTrade_takeProfit.ForeColor = Color.FromArgb(220, 220, 220);
			menu_mainTrade_takeProfit.Name = "menu_mainTrade_takeProfit";
			menu_mainTrade_takeProfit.Size = new Size(181, 22);
			menu_mainTrade_takeProfit.Text = "Take &Profits";
			menu_mainTrade_takeProfit.DropDownOpening += menu_mainTrade_takeProfit_DropDownOpening;
			// 
			// menu_tps
			// 
			menu_tps.BackColor = Color.FromArgb(60, 63, 65);
			menu_tps.ForeColor = Color.FromArgb(220, 220, 220);
			menu_tps.Items.AddRange(new ToolStripItem[] { menu_tps_custom, menu_tps_matchTerminal, menu_tps_delete, menu_tps_separator01, menu_tps_clearTrailing, menu_tps_setTrailingStop });
			menu_tps.Name = "menu_tps";
			menu_tps.OwnerItem = menu_mainTrade_takeProfit;
			menu_tps.Size = new Size(197, 121);
			menu_tps.Opening += menu_tps_Opening;
			// 
			// menu_tps_custom
			// 
			menu_tps_custom.BackColor = Color.FromArgb(60, 63, 65);
			menu_tps_custom.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			menu_tps_custom.ForeColor = Color.FromArgb(220, 220, 220);
			menu_tps_custom.Name = "menu_tps_custom";
			menu_tps_custom.Size = new Size(196, 22);
			menu_tps_custom.Text = "&Custom";
			menu_tps_custom.Click += menu_tps_custom_Click;
			// 
			// menu_tps_matchTerminal
			// 
			menu_tps_matchTerminal.BackColor = Color.FromArgb(60, 63, 65);
			menu_tps_matchTerminal.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			menu_tps_matchTerminal.ForeColor = Color.FromArgb(220, 220, 220);
			menu_tps_matchTerminal.Name = "menu_tps_matchTerminal";
			menu_tps_matchTerminal.Size = new Size(196, 22);
			menu_tps_matchTerminal.Text = "&Match terminal value";
			menu_tps_matchTerminal.Visible = false;
			// 
			// menu_tps_delete
			// 
			menu_tps_delete.BackColor = Color.FromArgb(60, 63, 65);
			menu_tps_delete.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			menu_tps_delete.ForeColor = Color.FromArgb(220, 220, 220);
			menu_tps_delete.Name = "menu_tps_delete";
			menu_tps_delete.Size = new Size(196, 22);
			menu_tps_delete.Text = "&Delete";
			menu_tps_delete.Visible = false;
			// 
			// menu_tps_separator01
			// 
			menu_tps_separator01.BackColor = Color.FromArgb(60, 63, 65);
			menu_tps_separator01.ForeColor = Color.FromArgb(220, 220, 220);
			menu_tps_separator01.Margin = new Padding(0, 0, 0, 1);
			menu_tps_separator01.Name = "menu_tps_separator01";
			menu_tps_separator01.Size = new Size(193, 6);
			menu_tps_separator01.Visible = false;
			// 
			// menu_tps_clearTrailing
			// 
			menu_tps_clearTrailing.BackColor = Color.FromArgb(60, 63, 65);
			menu_tps_clearTrailing.Enabled = false;
			menu_tps_clearTrailing.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			menu_tps_clearTrailing.ForeColor = Color.FromArgb(220, 220, 220);
			menu_tps_clearTrailing.Name = "menu_tps_clearTrailing";
			menu_tps_clearTrailing.Size = new Size(196, 22);
			menu_tps_clearTrailing.Text = "Clear &Trailing stop";
			menu_tps_clearTrailing.Visible = false;
			menu_tps_clearTrailing.Click += menu_tps_clearTrailing_Click;
			// 
			// menu_tps_setTrailingStop
			// 
			menu_tps_setTrailingStop.BackColor = Color.FromArgb(60, 63, 65);
			menu_tps_setTrailingStop.DropDown = menu_trailingStop;
			menu_tps_setTrailingStop.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			menu_tps_setTrailingStop.ForeColor = Color.FromArgb(220, 220, 220);
			menu_tps_setTrailingStop.Name = "menu_tps_setTrailingStop";
			menu_tps_setTrailingStop.Size = new Size(196, 22);
			menu_tps_setTrailingStop.Text = "&Set Trailing Stop";
			menu_tps_setTrailingStop.Visible = false;
			// 
			// menu_trailingStop
			// 
			menu_trailingStop.BackColor = Color.FromArgb(60, 63, 65);
			menu_trailingStop.ForeColor = Color.FromArgb(220, 220, 220);
			menu_trailingStop.Items.AddRange(new ToolStripItem[] { menu_trailing_customPips, menu_trailing_separator01, menu_trailing_5pips, menu_trailing_10pips, menu_trailing_15pips, menu_trailing_20pips, menu_trailing_30pips });
			menu_trailingStop.Name = "menu_trailingStop";
			menu_trailingStop.OwnerItem = menu_tps_setTrailingStop;
			menu_trailingStop.Size = new Size(120, 143);
			// 
			// menu_trailing_customPips
			// 
			menu_trailing_customPips.BackColor = Color.FromArgb(60, 63, 65);
			menu_trailing_customPips.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			menu_trailing_customPips.ForeColor = Color.FromArgb(220, 220, 220);
			menu_trailing_customPips.Name = "menu_trailing_customPips";
			menu_trailing_customPips.Size = new Size(119, 22);
			menu_trailing_customPips.Text = "&Custom";
			menu_trailing_customPips.Click += menu_trailing_customPips_Click;
			// 
			// menu_trailing_separator01
			// 
			menu_trailing_separator01.BackColor = Color.FromArgb(60, 63, 65);
			menu_trailing_separator01.ForeColor = Color.FromArgb(220, 220, 220);
			menu_trailing_separator01.Margin = new Padding(0, 0, 0, 1);
			menu_trailing_separator01.Name = "menu_trailing_separator01";
			menu_trailing_separator01.Size = new Size(116, 6);
			// 
			// menu_trailing_5pips
			// 
			menu_trailing_5pips.BackColor = Color.FromArgb(60, 63, 65);
			menu_trailing_5pips.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			menu_trailing_5pips.ForeColor = Color.FromArgb(220, 220, 220);
			menu_trailing_5pips.Name = "menu_trailing_5pips";
			menu_trailing_5pips.Size = new Size(119, 22);
			menu_trailing_5pips.Text = "5 Pips";
			// 
			// menu_trailing_10pips
			// 
			menu_trailing_10pips.BackColor = Color.FromArgb(60, 63, 65);
			menu_trailing_10pips.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			menu_trailing_10pips.ForeColor = Color.FromArgb(220, 220, 220);
			menu_trailing_10pips.Name = "menu_trailing_10pips";
			menu_trailing_10pips.Size = new Size(119, 22);
			menu_trailing_10pips.Text = "10 Pips";
			// 
			// menu_trailing_15pips
			// 
			menu_trailing_15pips.BackColor = Color.FromArgb(60, 63, 65);
			menu_trailing_15pips.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			menu_trailing_15pips.ForeColor = Color.FromArgb(220, 220, 220);
			menu_trailing_15pips.Name = "menu_trailing_15pips";
			menu_trailing_15pips.Size = new Size(119, 22);
			menu_trailing_15pips.Text = "15 Pips";
			// 
			// menu_trailing_20pips
			// 
			menu_trailing_20pips.BackColor = Color.FromArgb(60, 63, 65);
			menu_trailing_20pips.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			menu_trailing_20pips.ForeColor = Color.FromArgb(220, 220, 220);
			menu_trailing_20pips.Name = "menu_trailing_20pips";
			menu_trailing_20pips.Size = new Size(119, 22);
			menu_trailing_20pips.Text = "20 Pips";
			// 
			// menu_trailing_30pips
			// 
			menu_trailing_30pips.BackColor = Color.FromArgb(60, 63, 65);
			menu_trailing_30pips.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			menu_trailing_30pips.ForeColor = Color.FromArgb(220, 220, 220);
			menu_trailing_30pips.Name = "menu_trailing_30pips";
			menu_trailing_30pips.Size = new Size(119, 22);
			menu_trailing_30pips.Text = "30 Pips";
			// 
			// menu_mainTrade_stopLoss
			// 
			menu_mainTrade_stopLoss.BackColor = Color.FromArgb(60, 63, 65);
			menu_mainTrade_stopLoss.DropDown = menu_tps;
			menu_mainTrade_stopLoss.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			menu_mainTrade_stopLoss.ForeColor = Color.FromArgb(220, 220, 220);
			menu_mainTrade_stopLoss.Name = "menu_mainTrade_stopLoss";
			menu_mainTrade_stopLoss.Size = new Size(181, 22);
			menu_mainTrade_stopLoss.Text = "Stop &Losses";
			menu_mainTrade_stopLoss.DropDownOpening += menu_mainTrade_stopLoss_DropDownOpening;
			// 
			// toolStripSeparator4
			// 
			toolStripSeparator4.BackColor = Color.FromArgb(60, 63, 65);
			toolStripSeparator4.ForeColor = Color.FromArgb(220, 220, 220);
			toolStripSeparator4.Margin = new Padding(0, 0, 0, 1);
			toolStripSeparator4.Name = "toolStripSeparator4";
			toolStripSeparator4.Size = new Size(178, 6);
			// 
			// menu_mainTrade_aiSummary
			// 
			menu_mainTrade_aiSummary.BackColor = Color.FromArgb(60, 63, 65);
			menu_mainTrade_aiSummary.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			menu_mainTrade_aiSummary.ForeColor = Color.FromArgb(220, 220, 220);
			menu_mainTrade_aiSummary.Name = "menu_mainTrade_aiSummary";
			menu_mainTrade_aiSummary.Size = new Size(181, 22);
			menu_mainTrade_aiSummary.Text = "&AI Toolkit";
			menu_mainTrade_aiSummary.Click += menu_mainTrade_aiSummary_Click;
			// 
			// toolstrip_OrderMain
			// 
			toolstrip_OrderMain.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			toolstrip_OrderMain.AutoSize = false;
			toolstrip_OrderMain.BackColor = Color.FromArgb(60, 63, 65);
			toolstrip_OrderMain.Dock = DockStyle.None;
			toolstrip_OrderMain.Font = new Font("Segoe UI", 9F);
			toolstrip_OrderMain.ForeColor = Color.FromArgb(220, 220, 220);
			toolstrip_OrderMain.GripStyle = ToolStripGripStyle.Hidden;
			toolstrip_OrderMain.Items.AddRange(new ToolStripItem[] { toolstrip_OrderMain_Accounts, toolstrip_OrderMain_Language, toolstrip_OrderMain_SettingsSplit, toolstrip_OrderMain_Resize, toolstrip_OrderMain_AccountList });
			toolstrip_OrderMain.Location = new Point(1068, 0);
			toolstrip_OrderMain.Name = "toolstrip_OrderMain";
			toolstrip_OrderMain.Size = new Size(296, 35);
			toolstrip_OrderMain.TabIndex = 50;
			toolstrip_OrderMain.Text = "darkToolStrip1";
			// 
			// toolstrip_OrderMain_Language
			// 
			toolstrip_OrderMain_Language.Alignment = ToolStripItemAlignment.Right;
			toolstrip_OrderMain_Language.AutoSize = false;
			toolstrip_OrderMain_Language.BackColor = Color.FromArgb(60, 63, 65);
			toolstrip_OrderMain_Language.DisplayStyle = ToolStripItemDisplayStyle.Image;
			toolstrip_OrderMain_Language.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			toolstrip_OrderMain_Language.ForeColor = Color.FromArgb(220, 220, 220);
			toolstrip_OrderMain_Language.ImageTransparentColor = Color.Magenta;
			toolstrip_OrderMain_Language.Name = "toolstrip_OrderMain_Language";
			toolstrip_OrderMain_Language.Overflow = ToolStripItemOverflow.Never;
			toolstrip_OrderMain_Language.ShowDropDownArrow = false;
			toolstrip_OrderMain_Language.Size = new Size(32, 32);
			toolstrip_OrderMain_Language.Text = "Languages";
			// 
			// toolstrip_OrderMain_SettingsSplit
			// 
			toolstrip_OrderMain_SettingsSplit.Alignment = ToolStripItemAlignment.Right;
			toolstrip_OrderMain_SettingsSplit.AutoSize = false;
			toolstrip_OrderMain_SettingsSplit.BackColor = Color.FromArgb(60, 63, 65);
			toolstrip_OrderMain_SettingsSplit.DisplayStyle = ToolStripItemDisplayStyle.Image;
			toolstrip_OrderMain_SettingsSplit.DropDownButtonWidth = 20;
			toolstrip_OrderMain_SettingsSplit.DropDownItems.AddRange(new ToolStripItem[] { toolstrip_OrderMain_UnlockInstantOrdering, toolstrip_OrderMain_UnlockOrdering, toolstrip_OrderMain_Separator01, toolstrip_OrderMain_ManageBroker, toolstrip_OrderMain_Separator02, toolstrip_OrderMain_MainSettings, toolstrip_OrderMain_DisplaySettings, toolstrip_OrderMain_FifoSettings, toolstrip_OrderMain_Safeguards, toolstrip_OrderMain_Notifications, toolstrip_OrderMain_Separator03, toolstrip_OrderMain_hideLanguages });
			toolstrip_OrderMain_SettingsSplit.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			toolstrip_OrderMain_SettingsSplit.ForeColor = Color.FromArgb(220, 220, 220);
			toolstrip_OrderMain_SettingsSplit.ImageTransparentColor = Color.Magenta;
			toolstrip_OrderMain_SettingsSplit.Name = "toolstrip_OrderMain_SettingsSplit";
			toolstrip_OrderMain_SettingsSplit.Size = new Size(52, 32);
			toolstrip_OrderMain_SettingsSplit.Text = "Settings";
			toolstrip_OrderMain_SettingsSplit.ButtonClick += toolstrip_OrderMain_SetingsSplit_ButtonClick;
			// 
			// toolstrip_OrderMain_UnlockInstantOrdering
			// 
			toolstrip_OrderMain_UnlockInstantOrdering.BackColor = Color.FromArgb(60, 63, 65);
			toolstrip_OrderMain_UnlockInstantOrdering.CheckOnClick = true;
			toolstrip_OrderMain_UnlockInstantOrdering.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			toolstrip_OrderMain_UnlockInstantOrdering.ForeColor = Color.FromArgb(220, 220, 220);
			toolstrip_OrderMain_UnlockInstantOrdering.ImageScaling = ToolStripItemImageScaling.None;
			toolstrip_OrderMain_UnlockInstantOrdering.Name = "toolstrip_OrderMain_UnlockInstantOrdering";
			toolstrip_OrderMain_UnlockInstantOrdering.Size = new Size(215, 22);
			toolstrip_OrderMain_UnlockInstantOrdering.Text = "Lock instant ordering";
			toolstrip_OrderMain_UnlockInstantOrdering.Click += toolstrip_OrderMain_UnlockInstantOrdering_Click;
			// 
			// toolstrip_OrderMain_UnlockOrdering
			// 
			toolstrip_OrderMain_UnlockOrdering.BackColor = Color.FromArgb(60, 63, 65);
			toolstrip_OrderMain_UnlockOrdering.CheckOnClick = true;
			toolstrip_OrderMain_UnlockOrdering.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			toolstrip_OrderMain_UnlockOrdering.ForeColor = Color.FromArgb(220, 220, 220);
			toolstrip_OrderMain_UnlockOrdering.ImageScaling = ToolStripItemImageScaling.None;
			toolstrip_OrderMain_UnlockOrdering.Name = "toolstrip_OrderMain_UnlockOrdering";
			toolstrip_OrderMain_UnlockOrdering.Size = new Size(215, 22);
			toolstrip_OrderMain_UnlockOrdering.Text = "Lock order create";
			toolstrip_OrderMain_UnlockOrdering.Click += toolstrip_OrderMain_UnlockOrdering_Click;
			// 
			// toolstrip_OrderMain_Separator01
			// 
			toolstrip_OrderMain_Separator01.BackColor = Color.FromArgb(60, 63, 65);
			toolstrip_OrderMain_Separator01.ForeColor = Color.FromArgb(220, 220, 220);
			toolstrip_OrderMain_Separator01.Margin = new Padding(0, 0, 0, 1);
			toolstrip_OrderMain_Separator01.Name = "toolstrip_OrderMain_Separator01";
			toolstrip_OrderMain_Separator01.Size = new Size(212, 6);
			// 
			// toolstrip_OrderMain_ManageBroker
			// 
			toolstrip_OrderMain_ManageBroker.AutoSize = false;
			toolstrip_OrderMain_ManageBroker.BackColor = Color.FromArgb(60, 63, 65);
			toolstrip_OrderMain_ManageBroker.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			toolstrip_OrderMain_ManageBroker.ForeColor = Color.FromArgb(220, 220, 220);
			toolstrip_OrderMain_ManageBroker.Name = "toolstrip_OrderMain_ManageBroker";
			toolstrip_OrderMain_ManageBroker.Size = new Size(211, 25);
			toolstrip_OrderMain_ManageBroker.Text = "Manage brokers";
			toolstrip_OrderMain_ManageBroker.Click += toolstrip_OrderMain_ManageBroker_Click;
			// 
			// toolstrip_OrderMain_Separator02
			// 
			toolstrip_OrderMain_Separator02.BackColor = Color.FromArgb(60, 63, 65);
			toolstrip_OrderMain_Separator02.ForeColor = Color.FromArgb(220, 220, 220);
			toolstrip_OrderMain_Separator02.Margin = new Padding(0, 0, 0, 1);
			toolstrip_OrderMain_Separator02.Name = "toolstrip_OrderMain_Separator02";
			toolstrip_OrderMain_Separator02.Size = new Size(212, 6);
			// 
			// toolstrip_OrderMain_MainSettings
			// 
			toolstrip_OrderMain_MainSettings.BackColor = Color.FromArgb(60, 63, 65);
			toolstrip_OrderMain_MainSettings.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			toolstrip_OrderMain_MainSettings.ForeColor = Color.FromArgb(220, 220, 220);
			toolstrip_OrderMain_MainSettings.Name = "toolstrip_OrderMain_MainSettings";
			toolstrip_OrderMain_MainSettings.Size = new Size(215, 22);
			toolstrip_OrderMain_MainSettings.Text = "Main settings";
			toolstrip_OrderMain_MainSettings.Click += toolstrip_OrderMain_MainSettings_Click;
			// 
			// toolstrip_OrderMain_DisplaySettings
			// 
			toolstrip_OrderMain_DisplaySettings.BackColor = Color.FromArgb(60, 63, 65);
			toolstrip_OrderMain_DisplaySettings.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			toolstrip_OrderMain_DisplaySettings.ForeColor = Color.FromArgb(220, 220, 220);
			toolstrip_OrderMain_DisplaySettings.Name = "toolstrip_OrderMain_DisplaySettings";
			toolstrip_OrderMain_DisplaySettings.Size = new Size(215, 22);
			toolstrip_OrderMain_DisplaySettings.Text = "Display settings";
			toolstrip_OrderMain_DisplaySettings.Click += toolstrip_OrderMain_DisplaySettings_Click_1;
			// 
			// toolstrip_OrderMain_FifoSettings
			// 
			toolstrip_OrderMain_FifoSettings.BackColor = Color.FromArgb(60, 63, 65);
			toolstrip_OrderMain_FifoSettings.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			toolstrip_OrderMain_FifoSettings.ForeColor = Color.FromArgb(220, 220, 220);
			toolstrip_OrderMain_FifoSettings.Name = "toolstrip_OrderMain_FifoSettings";
			toolstrip_OrderMain_FifoSettings.Size = new Size(215, 22);
			toolstrip_OrderMain_FifoSettings.Text = "FIFO settings";
			toolstrip_OrderMain_FifoSettings.Click += toolstrip_OrderMain_FifoSettings_Click;
			// 
			// toolstrip_OrderMain_Safeguards
			// 
			toolstrip_OrderMain_Safeguards.BackColor = Color.FromArgb(60, 63, 65);
			toolstrip_OrderMain_Safeguards.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			toolstrip_OrderMain_Safeguards.ForeColor = Color.FromArgb(220, 220, 220);
			toolstrip_OrderMain_Safeguards.Name = "toolstrip_OrderMain_Safeguards";
			toolstrip_OrderMain_Safeguards.Size = new Size(215, 22);
			toolstrip_OrderMain_Safeguards.Text = "Safeguard settings";
			toolstrip_OrderMain_Safeguards.Click += toolstrip_OrderMain_Safeguards_Click;
			// 
			// toolstrip_OrderMain_Notifications
			// 
			toolstrip_OrderMain_Notifications.BackColor = Color.FromArgb(60, 63, 65);
			toolstrip_OrderMain_Notifications.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			toolstrip_OrderMain_Notifications.ForeColor = Color.FromArgb(220, 220, 220);
			toolstrip_OrderMain_Notifications.Name = "toolstrip_OrderMain_Notifications";
			toolstrip_OrderMain_Notifications.Size = new Size(215, 22);
			toolstrip_OrderMain_Notifications.Text = "Alerts && notifications";
			toolstrip_OrderMain_Notifications.Visible = false;
			// 
			// toolstrip_OrderMain_Separator03
			// 
			toolstrip_OrderMain_Separator03.BackColor = Color.FromArgb(60, 63, 65);
			toolstrip_OrderMain_Separator03.ForeColor = Color.FromArgb(220, 220, 220);
			toolstrip_OrderMain_Separator03.Margin = new Padding(0, 0, 0, 1);
			toolstrip_OrderMain_Separator03.Name = "toolstrip_OrderMain_Separator03";
			toolstrip_OrderMain_Separator03.Size = new Size(212, 6);
			// 
			// toolstrip_OrderMain_hideLanguages
			// 
			toolstrip_OrderMain_hideLanguages.BackColor = Color.FromArgb(60, 63, 65);
			toolstrip_OrderMain_hideLanguages.CheckOnClick = true;
			toolstrip_OrderMain_hideLanguages.ForeColor = Color.FromArgb(220, 220, 220);
			toolstrip_OrderMain_hideLanguages.Name = "toolstrip_OrderMain_hideLanguages";
			toolstrip_OrderMain_hideLanguages.Size = new Size(215, 22);
			toolstrip_OrderMain_hideLanguages.Text = "Hide Language Selector";
			toolstrip_OrderMain_hideLanguages.Click += toolstrip_OrderMain_hideLanguages_Click;
			// 
			// toolstrip_OrderMain_Resize
			// 
			toolstrip_OrderMain_Resize.AutoSize = false;
			toolstrip_OrderMain_Resize.BackColor = Color.FromArgb(60, 63, 65);
			toolstrip_OrderMain_Resize.DisplayStyle = ToolStripItemDisplayStyle.Image;
			toolstrip_OrderMain_Resize.ForeColor = Color.FromArgb(220, 220, 220);
			toolstrip_OrderMain_Resize.ImageTransparentColor = Color.Magenta;
			toolstrip_OrderMain_Resize.Name = "toolstrip_OrderMain_Resize";
			toolstrip_OrderMain_Resize.Size = new Size(32, 32);
			toolstrip_OrderMain_Resize.Text = "Toggle Window";
			toolstrip_OrderMain_Resize.Click += toolstrip_OrderMain_Resize_Click;
			toolstrip_OrderMain_Resize.MouseUp += toolstrip_OrderMain_Resize_MouseUp;
			// 
			// toolstrip_OrderMain_AccountList
			// 
			toolstrip_OrderMain_AccountList.BackColor = Color.FromArgb(60, 63, 65);
			toolstrip_OrderMain_AccountList.DropDownItems.AddRange(new ToolStripItem[] { headerNav_accountMenu_toolstripItem_brokerAccountManager, headerNav_accountMenu_separator01 });
			toolstrip_OrderMain_AccountList.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			toolstrip_OrderMain_AccountList.ForeColor = Color.FromArgb(220, 220, 220);
			toolstrip_OrderMain_AccountList.ImageTransparentColor = Color.Magenta;
			toolstrip_OrderMain_AccountList.Name = "toolstrip_OrderMain_AccountList";
			toolstrip_OrderMain_AccountList.Padding = new Padding(0, 0, 5, 0);
			toolstrip_OrderMain_AccountList.Size = new Size(78, 32);
			toolstrip_OrderMain_AccountList.Text = "Accounts";
			// 
			// headerNav_accountMenu_toolstripItem_brokerAccountManager
			// 
			headerNav_accountMenu_toolstripItem_brokerAccountManager.BackColor = Color.FromArgb(60, 63, 65);
			headerNav_accountMenu_toolstripItem_brokerAccountManager.ForeColor = Color.FromArgb(220, 220, 220);
			headerNav_accountMenu_toolstripItem_brokerAccountManager.Image = (Image)resources.GetObject("headerNav_accountMenu_toolstripItem_brokerAccountManager.Image");
			headerNav_accountMenu_toolstripItem_brokerAccountManager.ImageScaling = ToolStripItemImageScaling.None;
			headerNav_accountMenu_toolstripItem_brokerAccountManager.Name = "headerNav_accountMenu_toolstripItem_brokerAccountManager";
			headerNav_accountMenu_toolstripItem_brokerAccountManager.Size = new Size(202, 22);
			headerNav_accountMenu_toolstripItem_brokerAccountManager.Text = "&Brokers and Accounts";
			// 
			// headerNav_accountMenu_separator01
			// 
			headerNav_accountMenu_separator01.BackColor = Color.FromArgb(60, 63, 65);
			headerNav_accountMenu_separator01.ForeColor = Color.FromArgb(220, 220, 220);
			headerNav_accountMenu_separator01.Margin = new Padding(0, 0, 0, 1);
			headerNav_accountMenu_separator01.Name = "headerNav_accountMenu_separator01";
			headerNav_accountMenu_separator01.Size = new Size(199, 6);
			// 
			// statusbar_main
			// 
			statusbar_main.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			statusbar_main.AutoSize = false;
			statusbar_main.BackColor = Color.FromArgb(60, 63, 65);
			statusbar_main.Dock = DockStyle.None;
			statusbar_main.Font = new Font("Segoe UI", 9F);
			statusbar_main.ForeColor = Color.FromArgb(220, 220, 220);
			statusbar_main.GripStyle = ToolStripGripStyle.Hidden;
			statusbar_main.Items.AddRange(new ToolStripItem[] { statusstrip_statusList, statusSync, toolStripProgressBar1, statusTemplate, tp_toolstripButton_showHotkey });
			statusbar_main.Location = new Point(4, 735);
			statusbar_main.Name = "statusbar_main";
			statusbar_main.Size = new Size(1349, 28);
			statusbar_main.TabIndex = 51;
			// 
			// statusstrip_statusList
			// 
			statusstrip_statusList.Alignment = ToolStripItemAlignment.Right;
			statusstrip_statusList.BackColor = Color.FromArgb(60, 63, 65);
			statusstrip_statusList.DropDownButtonWidth = 20;
			statusstrip_statusList.ForeColor = Color.FromArgb(220, 220, 220);
			statusstrip_statusList.ImageTransparentColor = Color.Magenta;
			statusstrip_statusList.Name = "statusstrip_statusList";
			statusstrip_statusList.Overflow = ToolStripItemOverflow.Never;
			statusstrip_statusList.Padding = new Padding(5, 0, 5, 0);
			statusstrip_statusList.Size = new Size(82, 25);
			statusstrip_statusList.Text = "Activity";
			statusstrip_statusList.TextImageRelation = TextImageRelation.TextBeforeImage;
			statusstrip_statusList.ButtonClick += statusstrip_statusList_ButtonClick;
			// 
			// statusSync
			// 
			statusSync.BackColor = Color.FromArgb(60, 63, 65);
			statusSync.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			statusSync.ForeColor = Color.FromArgb(220, 220, 220);
			statusSync.ImageTransparentColor = Color.Magenta;
			statusSync.Name = "statusSync";
			statusSync.Size = new Size(80, 25);
			statusSync.Text = "Cancel Sync";
			// 
			// toolStripProgressBar1
			// 
			toolStripProgressBar1.AutoSize = false;
			toolStripProgressBar1.BackColor = Color.FromArgb(60, 63, 65);
			toolStripProgressBar1.ForeColor = Color.FromArgb(220, 220, 220);
			toolStripProgressBar1.Name = "toolStripProgressBar1";
			toolStripProgressBar1.Size = new Size(100, 21);
			toolStripProgressBar1.Value = 44;
			// 
			// statusTemplate
			// 
			statusTemplate.BackColor = Color.FromArgb(60, 63, 65);
			statusTemplate.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			statusTemplate.ForeColor = Color.FromArgb(220, 220, 220);
			statusTemplate.Name = "statusTemplate";
			statusTemplate.Size = new Size(15, 25);
			statusTemplate.Text = "0";
			statusTemplate.Visible = false;
			// 
			// tp_toolstripButton_showHotkey
			// 
			tp_toolstripButton_showHotkey.Alignment = ToolStripItemAlignment.Right;
			tp_toolstripButton_showHotkey.BackColor = Color.FromArgb(60, 63, 65);
			tp_toolstripButton_showHotkey.DisplayStyle = ToolStripItemDisplayStyle.Image;
			tp_toolstripButton_showHotkey.ForeColor = Color.FromArgb(220, 220, 220);
			tp_toolstripButton_showHotkey.Image = (Image)resources.GetObject("tp_toolstripButton_showHotkey.Image");
			tp_toolstripButton_showHotkey.ImageTransparentColor = Color.Magenta;
			tp_toolstripButton_showHotkey.Name = "tp_toolstripButton_showHotkey";
			tp_toolstripButton_showHotkey.Size = new Size(23, 25);
			tp_toolstripButton_showHotkey.Text = "Hotkey Activity";
			tp_toolstripButton_showHotkey.TextImageRelation = TextImageRelation.TextBeforeImage;
			tp_toolstripButton_showHotkey.Visible = false;
			// 
			// timer_MarketUpdateUI
			// 
			timer_MarketUpdateUI.Interval = 250;
			timer_MarketUpdateUI.Tick += timer_MarketUpdateUI_Tick;
			// 
			// toolStripMenuItem6
			// 
			toolStripMenuItem6.BackColor = Color.FromArgb(60, 63, 65);
			toolStripMenuItem6.Checked = true;
			toolStripMenuItem6.CheckOnClick = true;
			toolStripMenuItem6.CheckState = CheckState.Checked;
			toolStripMenuItem6.ForeColor = Color.FromArgb(220, 220, 220);
			toolStripMenuItem6.Name = "toolStripMenuItem6";
			toolStripMenuItem6.Size = new Size(180, 22);
			toolStripMenuItem6.Text = "&Broker Account List";
			// 
			// toolStripMenuItem7
			// 
			toolStripMenuItem7.BackColor = Color.FromArgb(60, 63, 65);
			toolStripMenuItem7.ForeColor = Color.FromArgb(220, 220, 220);
			toolStripMenuItem7.Name = "toolStripMenuItem7";
			toolStripMenuItem7.Size = new Size(180, 22);
			toolStripMenuItem7.Text = "toolStripMenuItem7";
			// 
			// menu_resizeWindow
			// 
			menu_resizeWindow.BackColor = Color.FromArgb(60, 63, 65);
			menu_resizeWindow.ForeColor = Color.FromArgb(220, 220, 220);
			menu_resizeWindow.Items.AddRange(new ToolStripItem[] { menuItem_resizeMenu_Compact, menuItem_resizeMenu_CompactTower, menuItem_resizeMenu_Restore, menuItem_resizeMenu_Separator01, menuItem_resizeMenu_LockDimensions, menuItem_resizeMenu_AlwaysOnTop });
			menu_resizeWindow.Name = "menu_resizeWindow";
			menu_resizeWindow.Size = new Size(167, 121);
			menu_resizeWindow.Opening += menu_resizeWindow_Opening;
			// 
			// menuItem_resizeMenu_Compact
			// 
			menuItem_resizeMenu_Compact.BackColor = Color.FromArgb(60, 63, 65);
			menuItem_resizeMenu_Compact.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			menuItem_resizeMenu_Compact.ForeColor = Color.FromArgb(220, 220, 220);
			menuItem_resizeMenu_Compact.Name = "menuItem_resizeMenu_Compact";
			menuItem_resizeMenu_Compact.Size = new Size(166, 22);
			menuItem_resizeMenu_Compact.Text = "Compact";
			menuItem_resizeMenu_Compact.Click += toolStripMenuItem3_Click_1;
			// 
			// menuItem_resizeMenu_CompactTower
			// 
			menuItem_resizeMenu_CompactTower.BackColor = Color.FromArgb(60, 63, 65);
			menuItem_resizeMenu_CompactTower.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			menuItem_resizeMenu_CompactTower.ForeColor = Color.FromArgb(220, 220, 220);
			menuItem_resizeMenu_CompactTower.Name = "menuItem_resizeMenu_CompactTower";
			menuItem_resizeMenu_CompactTower.Size = new Size(166, 22);
			menuItem_resizeMenu_CompactTower.Text = "Compact Tower";
			menuItem_resizeMenu_CompactTower.Click += toolStripMenuItem5_Click_2;
			// 
			// menuItem_resizeMenu_Restore
			// 
			menuItem_resizeMenu_Restore.BackColor = Color.FromArgb(60, 63, 65);
			menuItem_resizeMenu_Restore.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			menuItem_resizeMenu_Restore.ForeColor = Color.FromArgb(220, 220, 220);
			menuItem_resizeMenu_Restore.Name = "menuItem_resizeMenu_Restore";
			menuItem_resizeMenu_Restore.Size = new Size(166, 22);
			menuItem_resizeMenu_Restore.Text = "Restore";
			menuItem_resizeMenu_Restore.Click += toolStripMenuItem8_Click;
			// 
			// menuItem_resizeMenu_Separator01
			// 
			menuItem_resizeMenu_Separator01.BackColor = Color.FromArgb(60, 63, 65);
			menuItem_resizeMenu_Separator01.ForeColor = Color.FromArgb(220, 220, 220);
			menuItem_resizeMenu_Separator01.Margin = new Padding(0, 0, 0, 1);
			menuItem_resizeMenu_Separator01.Name = "menuItem_resizeMenu_Separator01";
			menuItem_resizeMenu_Separator01.Size = new Size(163, 6);
			// 
			// menuItem_resizeMenu_LockDimensions
			// 
			menuItem_resizeMenu_LockDimensions.BackColor = Color.FromArgb(60, 63, 65);
			menuItem_resizeMenu_LockDimensions.ForeColor = Color.FromArgb(220, 220, 220);
			menuItem_resizeMenu_LockDimensions.Name = "menuItem_resizeMenu_LockDimensions";
			menuItem_resizeMenu_LockDimensions.Size = new Size(166, 22);
			menuItem_resizeMenu_LockDimensions.Text = "Lock Dimensions";
			menuItem_resizeMenu_LockDimensions.Visible = false;
			// 
			// menuItem_resizeMenu_AlwaysOnTop
			// 
			menuItem_resizeMenu_AlwaysOnTop.BackColor = Color.FromArgb(60, 63, 65);
        }
    }
}
