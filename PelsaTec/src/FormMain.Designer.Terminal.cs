/*
 * Sets layout, styling, numeric limits and event handlers for the account, gameplan and
 * order-entry controls.
 */
using go.ui.Controls;
using go.ui.Forms;
using System.Windows.Forms;

namespace PelsaTec
{
	partial class FormMain : DarkForm
	{
		/// <summary>
		/// The resource manager here supplies only the more-menu button image.
		/// </summary>
		private void InitializeComponentPart3()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			this.darkLabel2.TabIndex = 113;
			this.darkLabel2.Text = "$";
			// 
			// darkLabel1
			// 
			this.darkLabel1.AutoSize = true;
			this.darkLabel1.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.darkLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			this.darkLabel1.Location = new System.Drawing.Point(93, 279);
			this.darkLabel1.Name = "darkLabel1";
			this.darkLabel1.Size = new System.Drawing.Size(21, 20);
			this.darkLabel1.TabIndex = 112;
			this.darkLabel1.Text = "%";
			// 
			// label_GameplanMaxUnits
			// 
			this.label_GameplanMaxUnits.AutoSize = true;
			this.label_GameplanMaxUnits.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_GameplanMaxUnits.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			this.label_GameplanMaxUnits.Location = new System.Drawing.Point(128, 138);
			this.label_GameplanMaxUnits.Name = "label_GameplanMaxUnits";
			this.label_GameplanMaxUnits.Size = new System.Drawing.Size(15, 17);
			this.label_GameplanMaxUnits.TabIndex = 111;
			this.label_GameplanMaxUnits.Text = "0";
			// 
			// numeric_GameplanFreeUnits
			// 
			this.numeric_GameplanFreeUnits.DecimalPlaces = 2;
			this.numeric_GameplanFreeUnits.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numeric_GameplanFreeUnits.Location = new System.Drawing.Point(132, 173);
			this.numeric_GameplanFreeUnits.Maximum = new decimal(new int[] {
            1661992959,
            1808227885,
            5,
            0});
			this.numeric_GameplanFreeUnits.Name = "numeric_GameplanFreeUnits";
			this.numeric_GameplanFreeUnits.PrefixSymbol = "";
			this.numeric_GameplanFreeUnits.Size = new System.Drawing.Size(111, 27);
			this.numeric_GameplanFreeUnits.SuffixSymbol = "";
			this.numeric_GameplanFreeUnits.TabIndex = 110;
			this.numeric_GameplanFreeUnits.ThousandsSeparator = true;
			this.numeric_GameplanFreeUnits.Value = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
			// 
			// numeric_GameplanApplyCapital
			// 
			this.numeric_GameplanApplyCapital.DecimalPlaces = 2;
			this.numeric_GameplanApplyCapital.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numeric_GameplanApplyCapital.Location = new System.Drawing.Point(131, 236);
			this.numeric_GameplanApplyCapital.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
			this.numeric_GameplanApplyCapital.Name = "numeric_GameplanApplyCapital";
			this.numeric_GameplanApplyCapital.PrefixSymbol = "";
			this.numeric_GameplanApplyCapital.Size = new System.Drawing.Size(112, 27);
			this.numeric_GameplanApplyCapital.SuffixSymbol = "";
			this.numeric_GameplanApplyCapital.TabIndex = 109;
			this.numeric_GameplanApplyCapital.ThousandsSeparator = true;
			this.numeric_GameplanApplyCapital.Value = new decimal(new int[] {
            54122,
            0,
            0,
            131072});
			// 
			// label_GameplanEquity
			// 
			this.label_GameplanEquity.ActiveLinkColor = System.Drawing.Color.DarkOrange;
			this.label_GameplanEquity.AutoSize = true;
			this.label_GameplanEquity.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_GameplanEquity.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label_GameplanEquity.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.label_GameplanEquity.LinkColor = System.Drawing.Color.LightSkyBlue;
			this.label_GameplanEquity.Location = new System.Drawing.Point(128, 48);
			this.label_GameplanEquity.Name = "label_GameplanEquity";
			this.label_GameplanEquity.Size = new System.Drawing.Size(22, 17);
			this.label_GameplanEquity.TabIndex = 106;
			this.label_GameplanEquity.TabStop = true;
			this.label_GameplanEquity.Text = "$0";
			this.label_GameplanEquity.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.label_GameplanEquity_LinkClicked);
			// 
			// label_GameplanBalance
			// 
			this.label_GameplanBalance.ActiveLinkColor = System.Drawing.Color.DarkOrange;
			this.label_GameplanBalance.AutoSize = true;
			this.label_GameplanBalance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_GameplanBalance.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label_GameplanBalance.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.label_GameplanBalance.LinkColor = System.Drawing.Color.LightSkyBlue;
			this.label_GameplanBalance.Location = new System.Drawing.Point(128, 22);
			this.label_GameplanBalance.Name = "label_GameplanBalance";
			this.label_GameplanBalance.Size = new System.Drawing.Size(22, 17);
			this.label_GameplanBalance.TabIndex = 0;
			this.label_GameplanBalance.TabStop = true;
			this.label_GameplanBalance.Text = "$0";
			this.label_GameplanBalance.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.label_GameplanBalance_LinkClicked);
			// 
			// label_GameplanBalanceHeader
			// 
			this.label_GameplanBalanceHeader.AutoSize = true;
			this.label_GameplanBalanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_GameplanBalanceHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			this.label_GameplanBalanceHeader.Location = new System.Drawing.Point(62, 22);
			this.label_GameplanBalanceHeader.Name = "label_GameplanBalanceHeader";
			this.label_GameplanBalanceHeader.Size = new System.Drawing.Size(52, 17);
			this.label_GameplanBalanceHeader.TabIndex = 105;
			this.label_GameplanBalanceHeader.Text = "Balance";
			// 
			// label_GameplanEquityHeader
			// 
			this.label_GameplanEquityHeader.AutoSize = true;
			this.label_GameplanEquityHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_GameplanEquityHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			this.label_GameplanEquityHeader.Location = new System.Drawing.Point(34, 48);
			this.label_GameplanEquityHeader.Name = "label_GameplanEquityHeader";
			this.label_GameplanEquityHeader.Size = new System.Drawing.Size(80, 17);
			this.label_GameplanEquityHeader.TabIndex = 103;
			this.label_GameplanEquityHeader.Text = "Equity (NAV)";
			// 
			// label_GameplanMarginHeader
			// 
			this.label_GameplanMarginHeader.AutoSize = true;
			this.label_GameplanMarginHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_GameplanMarginHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			this.label_GameplanMarginHeader.Location = new System.Drawing.Point(30, 83);
			this.label_GameplanMarginHeader.Name = "label_GameplanMarginHeader";
			this.label_GameplanMarginHeader.Size = new System.Drawing.Size(84, 17);
			this.label_GameplanMarginHeader.TabIndex = 100;
			this.label_GameplanMarginHeader.Text = "Used Margin";
			// 
			// label_GameplanFreeMarginHeader
			// 
			this.label_GameplanFreeMarginHeader.AutoSize = true;
			this.label_GameplanFreeMarginHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_GameplanFreeMarginHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			this.label_GameplanFreeMarginHeader.Location = new System.Drawing.Point(35, 110);
			this.label_GameplanFreeMarginHeader.Name = "label_GameplanFreeMarginHeader";
			this.label_GameplanFreeMarginHeader.Size = new System.Drawing.Size(79, 17);
			this.label_GameplanFreeMarginHeader.TabIndex = 98;
			this.label_GameplanFreeMarginHeader.Text = "Free Margin";
			// 
			// link_GameplanFreeUnitsHeader
			// 
			this.link_GameplanFreeUnitsHeader.ActiveLinkColor = System.Drawing.Color.DarkOrange;
			this.link_GameplanFreeUnitsHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.link_GameplanFreeUnitsHeader.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.link_GameplanFreeUnitsHeader.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.link_GameplanFreeUnitsHeader.LinkColor = System.Drawing.Color.LightSkyBlue;
			this.link_GameplanFreeUnitsHeader.Location = new System.Drawing.Point(8, 172);
			this.link_GameplanFreeUnitsHeader.Name = "link_GameplanFreeUnitsHeader";
			this.link_GameplanFreeUnitsHeader.Size = new System.Drawing.Size(106, 27);
			this.link_GameplanFreeUnitsHeader.TabIndex = 96;
			this.link_GameplanFreeUnitsHeader.TabStop = true;
			this.link_GameplanFreeUnitsHeader.Text = "Available Units";
			this.link_GameplanFreeUnitsHeader.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.link_GameplanFreeUnitsHeader.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_GameplanFreeUnitsHeader_LinkClicked);
			// 
			// darkPanel1
			// 
			this.darkPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.darkPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
			this.darkPanel1.Location = new System.Drawing.Point(13, 388);
			this.darkPanel1.MainPanel.AutoScroll = true;
			this.darkPanel1.MainPanel.AutoScrollMargin = new System.Drawing.Size(10, 10);
			this.darkPanel1.MainPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.darkPanel1.MainPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
			this.darkPanel1.MainPanel.Controls.Add(this.label__GameplanOrderSplitHeader);
			this.darkPanel1.MainPanel.Controls.Add(this.numeric__GameplanPipDistance);
			this.darkPanel1.MainPanel.Controls.Add(this.numeric__GameplanOrderSplit);
			this.darkPanel1.MainPanel.Controls.Add(this.label__GameplanPipDistanceHeader);
			this.darkPanel1.MainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.darkPanel1.MainPanel.Location = new System.Drawing.Point(0, 0);
			this.darkPanel1.MainPanel.Margin = new System.Windows.Forms.Padding(0);
			this.darkPanel1.MainPanel.Name = "InnerPanel";
			this.darkPanel1.MainPanel.Size = new System.Drawing.Size(0, 0);
			this.darkPanel1.MainPanel.TabIndex = 3;
			this.darkPanel1.Name = "darkPanel1";
			this.darkPanel1.Size = new System.Drawing.Size(0, 0);
			this.darkPanel1.TabIndex = 92;
			// 
			// label__GameplanOrderSplitHeader
			// 
			this.label__GameplanOrderSplitHeader.AutoSize = true;
			this.label__GameplanOrderSplitHeader.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label__GameplanOrderSplitHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			this.label__GameplanOrderSplitHeader.Location = new System.Drawing.Point(87, 124);
			this.label__GameplanOrderSplitHeader.Name = "label__GameplanOrderSplitHeader";
			this.label__GameplanOrderSplitHeader.Size = new System.Drawing.Size(39, 20);
			this.label__GameplanOrderSplitHeader.TabIndex = 85;
			this.label__GameplanOrderSplitHeader.Text = "Split";
			// 
			// numeric__GameplanPipDistance
			// 
			this.numeric__GameplanPipDistance.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numeric__GameplanPipDistance.Location = new System.Drawing.Point(143, 24);
			this.numeric__GameplanPipDistance.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
			this.numeric__GameplanPipDistance.Name = "numeric__GameplanPipDistance";
			this.numeric__GameplanPipDistance.PrefixSymbol = "";
			this.numeric__GameplanPipDistance.Size = new System.Drawing.Size(122, 27);
			this.numeric__GameplanPipDistance.SuffixSymbol = "";
			this.numeric__GameplanPipDistance.TabIndex = 86;
			this.numeric__GameplanPipDistance.ThousandsSeparator = true;
			this.numeric__GameplanPipDistance.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
			// 
			// numeric__GameplanOrderSplit
			// 
			this.numeric__GameplanOrderSplit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numeric__GameplanOrderSplit.Font = new System.Drawing.Font("Segoe UI", 11.25F);
			this.numeric__GameplanOrderSplit.Location = new System.Drawing.Point(143, 119);
			this.numeric__GameplanOrderSplit.Maximum = new decimal(new int[] {
            1661992959,
            1808227885,
            5,
            0});
			this.numeric__GameplanOrderSplit.Name = "numeric__GameplanOrderSplit";
			this.numeric__GameplanOrderSplit.PrefixSymbol = "";
			this.numeric__GameplanOrderSplit.Size = new System.Drawing.Size(122, 27);
			this.numeric__GameplanOrderSplit.SuffixSymbol = "";
			this.numeric__GameplanOrderSplit.TabIndex = 83;
			this.numeric__GameplanOrderSplit.ThousandsSeparator = true;
			// 
			// label__GameplanPipDistanceHeader
			// 
			this.label__GameplanPipDistanceHeader.AutoSize = true;
			this.label__GameplanPipDistanceHeader.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label__GameplanPipDistanceHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			this.label__GameplanPipDistanceHeader.Location = new System.Drawing.Point(35, 26);
			this.label__GameplanPipDistanceHeader.Name = "label__GameplanPipDistanceHeader";
			this.label__GameplanPipDistanceHeader.Size = new System.Drawing.Size(91, 20);
			this.label__GameplanPipDistanceHeader.TabIndex = 87;
			this.label__GameplanPipDistanceHeader.Text = "Pip Distance";
			// 
			// label_GameplanApplyCapitalHeader
			// 
			this.label_GameplanApplyCapitalHeader.AutoSize = true;
			this.label_GameplanApplyCapitalHeader.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_GameplanApplyCapitalHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			this.label_GameplanApplyCapitalHeader.Location = new System.Drawing.Point(58, 240);
			this.label_GameplanApplyCapitalHeader.Name = "label_GameplanApplyCapitalHeader";
			this.label_GameplanApplyCapitalHeader.Size = new System.Drawing.Size(56, 20);
			this.label_GameplanApplyCapitalHeader.TabIndex = 89;
			this.label_GameplanApplyCapitalHeader.Text = "Capital";
			// 
			// link_GameplanMaxUnitsHeader
			// 
			this.link_GameplanMaxUnitsHeader.ActiveLinkColor = System.Drawing.Color.DarkOrange;
			this.link_GameplanMaxUnitsHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.link_GameplanMaxUnitsHeader.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.link_GameplanMaxUnitsHeader.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.link_GameplanMaxUnitsHeader.LinkColor = System.Drawing.Color.LightSkyBlue;
			this.link_GameplanMaxUnitsHeader.Location = new System.Drawing.Point(7, 134);
			this.link_GameplanMaxUnitsHeader.Name = "link_GameplanMaxUnitsHeader";
			this.link_GameplanMaxUnitsHeader.Size = new System.Drawing.Size(107, 27);
			this.link_GameplanMaxUnitsHeader.TabIndex = 84;
			this.link_GameplanMaxUnitsHeader.TabStop = true;
			this.link_GameplanMaxUnitsHeader.Text = "Max Units";
			this.link_GameplanMaxUnitsHeader.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.link_GameplanMaxUnitsHeader.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_GameplanMaxUnitsHeader_LinkClicked);
			// 
			// numeric__GameplanGrowByPercent
			// 
			this.numeric__GameplanGrowByPercent.DecimalPlaces = 2;
			this.numeric__GameplanGrowByPercent.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numeric__GameplanGrowByPercent.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numeric__GameplanGrowByPercent.Location = new System.Drawing.Point(131, 276);
			this.numeric__GameplanGrowByPercent.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
			this.numeric__GameplanGrowByPercent.Name = "numeric__GameplanGrowByPercent";
			this.numeric__GameplanGrowByPercent.PrefixSymbol = "";
			this.numeric__GameplanGrowByPercent.Size = new System.Drawing.Size(112, 27);
			this.numeric__GameplanGrowByPercent.SuffixSymbol = "";
			this.numeric__GameplanGrowByPercent.TabIndex = 79;
			this.numeric__GameplanGrowByPercent.ThousandsSeparator = true;
			this.numeric__GameplanGrowByPercent.Value = new decimal(new int[] {
            155,
            0,
            0,
            131072});
			// 
			// label__GameplanGrowByPercentHeader
			// 
			this.label__GameplanGrowByPercentHeader.AutoSize = true;
			this.label__GameplanGrowByPercentHeader.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label__GameplanGrowByPercentHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			this.label__GameplanGrowByPercentHeader.Location = new System.Drawing.Point(30, 279);
			this.label__GameplanGrowByPercentHeader.Name = "label__GameplanGrowByPercentHeader";
			this.label__GameplanGrowByPercentHeader.Size = new System.Drawing.Size(64, 20);
			this.label__GameplanGrowByPercentHeader.TabIndex = 78;
			this.label__GameplanGrowByPercentHeader.Text = "Grow by";
			// 
			// numeric__GameplanGrowByDollar
			// 
			this.numeric__GameplanGrowByDollar.DecimalPlaces = 2;
			this.numeric__GameplanGrowByDollar.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numeric__GameplanGrowByDollar.Location = new System.Drawing.Point(131, 316);
			this.numeric__GameplanGrowByDollar.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
			this.numeric__GameplanGrowByDollar.Name = "numeric__GameplanGrowByDollar";
			this.numeric__GameplanGrowByDollar.PrefixSymbol = "";
			this.numeric__GameplanGrowByDollar.Size = new System.Drawing.Size(112, 27);
			this.numeric__GameplanGrowByDollar.SuffixSymbol = "";
			this.numeric__GameplanGrowByDollar.TabIndex = 77;
			this.numeric__GameplanGrowByDollar.ThousandsSeparator = true;
			// 
			// timer_accounts
			// 
			this.timer_accounts.Interval = 1750;
			this.timer_accounts.Tick += new System.EventHandler(this.timer_accounts_Tick);
			// 
			// checkbox_order_BuyMarket
			// 
			this.checkbox_order_BuyMarket.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkbox_order_BuyMarket.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkbox_order_BuyMarket.AutoCheck = false;
			this.checkbox_order_BuyMarket.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkbox_order_BuyMarket.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold);
			this.checkbox_order_BuyMarket.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.checkbox_order_BuyMarket.Location = new System.Drawing.Point(149, 17);
			this.checkbox_order_BuyMarket.Name = "checkbox_order_BuyMarket";
			this.checkbox_order_BuyMarket.Size = new System.Drawing.Size(105, 36);
			this.checkbox_order_BuyMarket.TabIndex = 4;
			this.checkbox_order_BuyMarket.Text = "B";
			this.checkbox_order_BuyMarket.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkbox_order_BuyMarket.UseVisualStyleBackColor = false;
			this.checkbox_order_BuyMarket.Click += new System.EventHandler(this.checkbox_order_BuyMarket_Click);
			// 
			// checkbox_order_BuyLimit
			// 
			this.checkbox_order_BuyLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkbox_order_BuyLimit.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkbox_order_BuyLimit.AutoCheck = false;
			this.checkbox_order_BuyLimit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkbox_order_BuyLimit.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold);
			this.checkbox_order_BuyLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.checkbox_order_BuyLimit.Location = new System.Drawing.Point(151, 219);
			this.checkbox_order_BuyLimit.Name = "checkbox_order_BuyLimit";
			this.checkbox_order_BuyLimit.Size = new System.Drawing.Size(105, 36);
			this.checkbox_order_BuyLimit.TabIndex = 5;
			this.checkbox_order_BuyLimit.Text = "L";
			this.checkbox_order_BuyLimit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkbox_order_BuyLimit.UseVisualStyleBackColor = false;
			this.checkbox_order_BuyLimit.Click += new System.EventHandler(this.checkbox_order_BuyLimit_Click);
			// 
			// checkbox_order_BuyStop
			// 
			this.checkbox_order_BuyStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkbox_order_BuyStop.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkbox_order_BuyStop.AutoCheck = false;
			this.checkbox_order_BuyStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkbox_order_BuyStop.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold);
			this.checkbox_order_BuyStop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.checkbox_order_BuyStop.Location = new System.Drawing.Point(149, 59);
			this.checkbox_order_BuyStop.Name = "checkbox_order_BuyStop";
			this.checkbox_order_BuyStop.Size = new System.Drawing.Size(105, 36);
			this.checkbox_order_BuyStop.TabIndex = 6;
			this.checkbox_order_BuyStop.Text = "S";
			this.checkbox_order_BuyStop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkbox_order_BuyStop.UseVisualStyleBackColor = false;
			this.checkbox_order_BuyStop.Click += new System.EventHandler(this.checkbox_order_BuyStop_Click);
			// 
			// checkbox_order_SellStop
			// 
			this.checkbox_order_SellStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkbox_order_SellStop.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkbox_order_SellStop.AutoCheck = false;
			this.checkbox_order_SellStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkbox_order_SellStop.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold);
			this.checkbox_order_SellStop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.checkbox_order_SellStop.Location = new System.Drawing.Point(35, 219);
			this.checkbox_order_SellStop.Name = "checkbox_order_SellStop";
			this.checkbox_order_SellStop.Size = new System.Drawing.Size(105, 36);
			this.checkbox_order_SellStop.TabIndex = 9;
			this.checkbox_order_SellStop.Text = "S";
			this.checkbox_order_SellStop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkbox_order_SellStop.UseVisualStyleBackColor = false;
			this.checkbox_order_SellStop.Click += new System.EventHandler(this.checkbox_order_SellStop_Click);
			// 
			// checkbox_order_SellLimit
			// 
			this.checkbox_order_SellLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkbox_order_SellLimit.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkbox_order_SellLimit.AutoCheck = false;
			this.checkbox_order_SellLimit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkbox_order_SellLimit.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold);
			this.checkbox_order_SellLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.checkbox_order_SellLimit.Location = new System.Drawing.Point(33, 59);
			this.checkbox_order_SellLimit.Name = "checkbox_order_SellLimit";
			this.checkbox_order_SellLimit.Size = new System.Drawing.Size(105, 36);
			this.checkbox_order_SellLimit.TabIndex = 8;
			this.checkbox_order_SellLimit.Text = "L";
			this.checkbox_order_SellLimit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkbox_order_SellLimit.UseVisualStyleBackColor = false;
			this.checkbox_order_SellLimit.Click += new System.EventHandler(this.checkbox_order_SellLimit_Click);
			// 
			// checkbox_order_SellMarket
			// 
			this.checkbox_order_SellMarket.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkbox_order_SellMarket.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkbox_order_SellMarket.AutoCheck = false;
			this.checkbox_order_SellMarket.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkbox_order_SellMarket.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold);
			this.checkbox_order_SellMarket.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.checkbox_order_SellMarket.Location = new System.Drawing.Point(33, 16);
			this.checkbox_order_SellMarket.Name = "checkbox_order_SellMarket";
			this.checkbox_order_SellMarket.Size = new System.Drawing.Size(105, 36);
			this.checkbox_order_SellMarket.TabIndex = 7;
			this.checkbox_order_SellMarket.Text = "S";
			this.checkbox_order_SellMarket.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkbox_order_SellMarket.UseVisualStyleBackColor = false;
			this.checkbox_order_SellMarket.Click += new System.EventHandler(this.checkbox_order_SellMarket_Click);
			// 
			// numeric_orders_Volume
			// 
			this.numeric_orders_Volume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numeric_orders_Volume.Font = new System.Drawing.Font("Segoe UI", 11.25F);
			this.numeric_orders_Volume.Location = new System.Drawing.Point(92, 3);
			this.numeric_orders_Volume.Maximum = new decimal(new int[] {
            1661992959,
            1808227885,
            5,
            0});
			this.numeric_orders_Volume.Name = "numeric_orders_Volume";
			this.numeric_orders_Volume.PrefixSymbol = "";
			this.numeric_orders_Volume.Size = new System.Drawing.Size(167, 27);
			this.numeric_orders_Volume.SuffixSymbol = "units ";
			this.numeric_orders_Volume.TabIndex = 16;
			this.numeric_orders_Volume.ThousandsSeparator = true;
			this.numeric_orders_Volume.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numeric_orders_Volume_KeyPress);
			this.numeric_orders_Volume.Leave += new System.EventHandler(this.numeric_orders_Volume_Leave);
			this.numeric_orders_Volume.Validating += new System.ComponentModel.CancelEventHandler(this.numeric_orders_Volume_Validating);
			// 
			// button_orders_update
			// 
			this.button_orders_update.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button_orders_update.BackColor = System.Drawing.Color.White;
			this.button_orders_update.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_orders_update.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
			this.button_orders_update.ForeColor = System.Drawing.Color.Black;
			this.button_orders_update.Location = new System.Drawing.Point(35, 306);
			this.button_orders_update.Name = "button_orders_update";
			this.button_orders_update.Size = new System.Drawing.Size(105, 36);
			this.button_orders_update.TabIndex = 39;
			this.button_orders_update.Text = "CREATE";
			this.button_orders_update.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.button_orders_update.UseVisualStyleBackColor = false;
			this.button_orders_update.Click += new System.EventHandler(this.button_orders_update_Click);
			// 
			// timer_currencies
			// 
			this.timer_currencies.Interval = 1200;
			this.timer_currencies.Tick += new System.EventHandler(this.timer_currencies_Tick);
			// 
			// panel_Orders
			// 
			this.panel_Orders.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.panel_Orders.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
			this.panel_Orders.Controls.Add(this.terminal_toolstrip_miniVolume);
			this.panel_Orders.Controls.Add(this.orderPanel_panel_InstantExecute);
			this.panel_Orders.Controls.Add(this.dimPanel1);
			this.panel_Orders.Controls.Add(this.orderPanel_panel_volume);
			this.panel_Orders.Location = new System.Drawing.Point(1067, 32);
			this.panel_Orders.Name = "panel_Orders";
			this.panel_Orders.Size = new System.Drawing.Size(298, 697);
			this.panel_Orders.TabIndex = 40;
			// 
			// terminal_toolstrip_miniVolume
			// 
			this.terminal_toolstrip_miniVolume.AutoSize = false;
			this.terminal_toolstrip_miniVolume.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
			this.terminal_toolstrip_miniVolume.Dock = System.Windows.Forms.DockStyle.None;
			this.terminal_toolstrip_miniVolume.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.terminal_toolstrip_miniVolume.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			this.terminal_toolstrip_miniVolume.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.terminal_toolstrip_miniVolume.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.terminal_toolstripButton_moreMenu,
            this.terminal_toolstripButton_volumeCalculate});
			this.terminal_toolstrip_miniVolume.Location = new System.Drawing.Point(6, 120);
			this.terminal_toolstrip_miniVolume.Name = "terminal_toolstrip_miniVolume";
			this.terminal_toolstrip_miniVolume.Size = new System.Drawing.Size(83, 38);
			this.terminal_toolstrip_miniVolume.TabIndex = 74;
			this.terminal_toolstrip_miniVolume.Text = "darkToolStrip2";
			// 
			// terminal_toolstripButton_moreMenu
			// 
			this.terminal_toolstripButton_moreMenu.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.terminal_toolstripButton_moreMenu.AutoSize = false;
			this.terminal_toolstripButton_moreMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
			this.terminal_toolstripButton_moreMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.terminal_toolstripButton_moreMenu.DropDown = this.menu_volume;
			this.terminal_toolstripButton_moreMenu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			this.terminal_toolstripButton_moreMenu.Image = ((System.Drawing.Image)(resources.GetObject("terminal_toolstripButton_moreMenu.Image")));
			this.terminal_toolstripButton_moreMenu.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.terminal_toolstripButton_moreMenu.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.terminal_toolstripButton_moreMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.terminal_toolstripButton_moreMenu.Name = "terminal_toolstripButton_moreMenu";
			this.terminal_toolstripButton_moreMenu.ShowDropDownArrow = false;
			this.terminal_toolstripButton_moreMenu.Size = new System.Drawing.Size(18, 29);
			this.terminal_toolstripButton_moreMenu.Text = "More";
			// 
			// menu_volume
			// 
			this.menu_volume.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
			this.menu_volume.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			this.menu_volume.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_volume_copyClipboard,
            this.menu_volume_Separator01,
            this.menu_volume_DisplayUnits,
            this.menu_volume_DisplayLots,
            this.menu_volume_DisplayMicro,
            this.menu_volume_DisplayMini,
            this.menu_volume_DisplayNano});
			this.menu_volume.Name = "menu_volume";
			this.menu_volume.OwnerItem = this.terminal_toolstripButton_moreMenu;
			this.menu_volume.Size = new System.Drawing.Size(172, 143);
			// 
			// menu_volume_copyClipboard
			// 
			this.menu_volume_copyClipboard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
			this.menu_volume_copyClipboard.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			this.menu_volume_copyClipboard.Name = "menu_volume_copyClipboard";
			this.menu_volume_copyClipboard.Size = new System.Drawing.Size(171, 22);
			this.menu_volume_copyClipboard.Text = "&Copy to Clipboard";
			this.menu_volume_copyClipboard.Click += new System.EventHandler(this.menu_volume_copyClipboard_Click);
			// 
			// menu_volume_Separator01
			// 
			this.menu_volume_Separator01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
			this.menu_volume_Separator01.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			this.menu_volume_Separator01.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.menu_volume_Separator01.Name = "menu_volume_Separator01";
			this.menu_volume_Separator01.Size = new System.Drawing.Size(168, 6);
			// 
			// menu_volume_DisplayUnits
			// 
			this.menu_volume_DisplayUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
			this.menu_volume_DisplayUnits.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.menu_volume_DisplayUnits.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			this.menu_volume_DisplayUnits.Name = "menu_volume_DisplayUnits";
			this.menu_volume_DisplayUnits.Size = new System.Drawing.Size(171, 22);
			this.menu_volume_DisplayUnits.Text = "Display as Units";
			this.menu_volume_DisplayUnits.Click += new System.EventHandler(this.menu_volume_DisplayUnits_Click);
			// 
			// menu_volume_DisplayLots
			// 
			this.menu_volume_DisplayLots.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
			this.menu_volume_DisplayLots.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.menu_volume_DisplayLots.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			this.menu_volume_DisplayLots.Name = "menu_volume_DisplayLots";
			this.menu_volume_DisplayLots.Size = new System.Drawing.Size(171, 22);
			this.menu_volume_DisplayLots.Text = "as Lots";
			this.menu_volume_DisplayLots.Click += new System.EventHandler(this.menu_volume_DisplayLots_Click);
			// 
			// menu_volume_DisplayMicro
			// 
			this.menu_volume_DisplayMicro.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
			this.menu_volume_DisplayMicro.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.menu_volume_DisplayMicro.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			this.menu_volume_DisplayMicro.Name = "menu_volume_DisplayMicro";
			this.menu_volume_DisplayMicro.Size = new System.Drawing.Size(171, 22);
			this.menu_volume_DisplayMicro.Text = "as Micro lots";
			this.menu_volume_DisplayMicro.Click += new System.EventHandler(this.menu_volume_DisplayMicro_Click);
			// 
			// menu_volume_DisplayMini
			// 
			this.menu_volume_DisplayMini.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
			this.menu_volume_DisplayMini.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.menu_volume_DisplayMini.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			this.menu_volume_DisplayMini.Name = "menu_volume_DisplayMini";
			this.menu_volume_DisplayMini.Size = new System.Drawing.Size(171, 22);
			this.menu_volume_DisplayMini.Text = "as Mini Lots";
			this.menu_volume_DisplayMini.Click += new System.EventHandler(this.menu_volume_DisplayMini_Click);
			// 
			// menu_volume_DisplayNano
			// 
			this.menu_volume_DisplayNano.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
			this.menu_volume_DisplayNano.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.menu_volume_DisplayNano.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			this.menu_volume_DisplayNano.Name = "menu_volume_DisplayNano";
			this.menu_volume_DisplayNano.Size = new System.Drawing.Size(171, 22);
			this.menu_volume_DisplayNano.Text = "as Nano Lots";
			this.menu_volume_DisplayNano.Click += new System.EventHandler(this.menu_volume_DisplayNano_Click);
			// 
			// dimPanel1
			// 
			this.dimPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.dimPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
			this.dimPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
			this.dimPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dimPanel1.Controls.Add(this.dimPanel2);
			this.dimPanel1.Controls.Add(this.splitContainer1);
			this.dimPanel1.Controls.Add(this.picture_orderPanel_createLock);
			this.dimPanel1.Controls.Add(this.combobox_orders_Gameplan);
			this.dimPanel1.Controls.Add(this.button_orders_update);
			this.dimPanel1.Controls.Add(this.button_orders_cancel);
			this.dimPanel1.Controls.Add(this.checkbox_order_BuyLimit);
			this.dimPanel1.Controls.Add(this.checkbox_order_BuyMarket);
			this.dimPanel1.Controls.Add(this.panel5);
			this.dimPanel1.Controls.Add(this.checkbox_order_BuyStop);
			this.dimPanel1.Controls.Add(this.checkbox_order_SellStop);
			this.dimPanel1.Controls.Add(this.checkbox_order_SellMarket);
			this.dimPanel1.Controls.Add(this.checkbox_order_SellLimit);
			this.dimPanel1.Controls.Add(this.terminal_toolstrip_builder);
			this.dimPanel1.Location = new System.Drawing.Point(4, 165);
			this.dimPanel1.Name = "dimPanel1";
			this.dimPanel1.Size = new System.Drawing.Size(289, 532);
			this.dimPanel1.TabIndex = 49;
			// 
			// dimPanel2
			// 
			this.dimPanel2.BorderColor = System.Drawing.Color.Empty;
			this.dimPanel2.Controls.Add(this.darkFloatingToolbox1);
			this.dimPanel2.Controls.Add(this.terminal_label_orderVolume);
			this.dimPanel2.Controls.Add(this.terminal_label_orderType);
			this.dimPanel2.Controls.Add(this.picture_orderPanel_account);
			this.dimPanel2.Controls.Add(this.terminal_label_accountName);
			this.dimPanel2.Location = new System.Drawing.Point(17, 351);
			this.dimPanel2.Name = "dimPanel2";
			this.dimPanel2.Size = new System.Drawing.Size(162, 176);
			this.dimPanel2.TabIndex = 76;
			this.dimPanel2.Visible = false;
			// 
			// darkFloatingToolbox1
			// 
			this.darkFloatingToolbox1.AutoAnchor = false;
			this.darkFloatingToolbox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this.darkFloatingToolbox1.GripMargin = 3;
			this.darkFloatingToolbox1.GripSize = 12;
			this.darkFloatingToolbox1.Location = new System.Drawing.Point(184, -3);
			this.darkFloatingToolbox1.Name = "darkFloatingToolbox1";
			this.darkFloatingToolbox1.Size = new System.Drawing.Size(72, 118);
			this.darkFloatingToolbox1.SnappingMargin = new System.Drawing.Size(10, 10);
			this.darkFloatingToolbox1.TabIndex = 78;
			this.darkFloatingToolbox1.VerticalGrip = true;
			// 
			// terminal_label_orderVolume
			// 
			this.terminal_label_orderVolume.AutoSize = true;
			this.terminal_label_orderVolume.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.terminal_label_orderVolume.ForeColor = System.Drawing.Color.DarkGray;
			this.terminal_label_orderVolume.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.terminal_label_orderVolume.Location = new System.Drawing.Point(42, 50);
			this.terminal_label_orderVolume.Name = "terminal_label_orderVolume";
			this.terminal_label_orderVolume.Size = new System.Drawing.Size(16, 15);
			this.terminal_label_orderVolume.TabIndex = 77;
			this.terminal_label_orderVolume.Text = "   ";
			this.terminal_label_orderVolume.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// terminal_label_orderType
			// 
			this.terminal_label_orderType.AutoSize = true;
			this.terminal_label_orderType.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.terminal_label_orderType.ForeColor = System.Drawing.Color.DarkGray;
			this.terminal_label_orderType.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.terminal_label_orderType.Location = new System.Drawing.Point(42, 33);
			this.terminal_label_orderType.Name = "terminal_label_orderType";
			this.terminal_label_orderType.Size = new System.Drawing.Size(16, 15);
			this.terminal_label_orderType.TabIndex = 76;
			this.terminal_label_orderType.Text = "   ";
			this.terminal_label_orderType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picture_orderPanel_account
			// 
			this.picture_orderPanel_account.Location = new System.Drawing.Point(19, 10);
			this.picture_orderPanel_account.Name = "picture_orderPanel_account";
			this.picture_orderPanel_account.Size = new System.Drawing.Size(16, 16);
			this.picture_orderPanel_account.TabIndex = 74;
			this.picture_orderPanel_account.TabStop = false;
			// 
			// terminal_label_accountName
			// 
			this.terminal_label_accountName.AutoSize = true;
			this.terminal_label_accountName.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.terminal_label_accountName.ForeColor = System.Drawing.Color.DarkGray;
			this.terminal_label_accountName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.terminal_label_accountName.Location = new System.Drawing.Point(42, 10);
			this.terminal_label_accountName.Name = "terminal_label_accountName";
			this.terminal_label_accountName.Size = new System.Drawing.Size(16, 15);
			this.terminal_label_accountName.TabIndex = 75;
			this.terminal_label_accountName.Text = "   ";
			this.terminal_label_accountName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picture_orderPanel_createLock
			// 
			this.picture_orderPanel_createLock.Location = new System.Drawing.Point(149, 310);
			this.picture_orderPanel_createLock.Name = "picture_orderPanel_createLock";
			this.picture_orderPanel_createLock.Size = new System.Drawing.Size(30, 28);
			this.picture_orderPanel_createLock.TabIndex = 72;
			this.picture_orderPanel_createLock.TabStop = false;
			this.picture_orderPanel_createLock.DoubleClick += new System.EventHandler(this.picture_orderPanel_createLock_DoubleClick);
			// 
			// combobox_orders_Gameplan
			// 
			this.combobox_orders_Gameplan.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.combobox_orders_Gameplan.Font = new System.Drawing.Font("Segoe UI", 11.25F);
			this.combobox_orders_Gameplan.FormattingEnabled = true;
			this.combobox_orders_Gameplan.Items.AddRange(new object[] {
            "Create-as Gameplan"});
			this.combobox_orders_Gameplan.Location = new System.Drawing.Point(35, 268);
			this.combobox_orders_Gameplan.Name = "combobox_orders_Gameplan";
			this.combobox_orders_Gameplan.ShowImageWhenClosed = true;
			this.combobox_orders_Gameplan.ShowImageWhenOpen = true;
			this.combobox_orders_Gameplan.Size = new System.Drawing.Size(186, 28);
			this.combobox_orders_Gameplan.TabIndex = 65;
			this.combobox_orders_Gameplan.SelectedIndexChanged += new System.EventHandler(this.combobox_orders_Gameplan_SelectedIndexChanged);
			// 
			// button_orders_cancel
			// 
			this.button_orders_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button_orders_cancel.BackColor = System.Drawing.Color.DarkGray;
			this.button_orders_cancel.Enabled = false;
			this.button_orders_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_orders_cancel.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
			this.button_orders_cancel.ForeColor = System.Drawing.Color.Black;
			this.button_orders_cancel.Location = new System.Drawing.Point(151, 306);
			this.button_orders_cancel.Name = "button_orders_cancel";
			this.button_orders_cancel.Size = new System.Drawing.Size(105, 36);
			this.button_orders_cancel.TabIndex = 44;
			this.button_orders_cancel.Text = "CANCEL";
			this.button_orders_cancel.UseVisualStyleBackColor = false;
			this.button_orders_cancel.Visible = false;
			this.button_orders_cancel.Click += new System.EventHandler(this.button_orders_cancel_Click);
			// 
			// panel5
			// 
			this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.panel5.Controls.Add(this.panel6);
			this.panel5.Controls.Add(this.panel_orders_SL);
			this.panel5.Controls.Add(this.panel_orders_TP);
			this.panel5.Location = new System.Drawing.Point(-1, 105);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(284, 108);
			this.panel5.TabIndex = 46;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.checkbox_orders_PairPricePips);
			this.panel6.Controls.Add(this.checkbox_orders_PairPrice);
			this.panel6.Controls.Add(this.numeric_orders_PairPrice);
			this.panel6.Controls.Add(this.numeric_orders_PairPricePips);
			this.panel6.Location = new System.Drawing.Point(1, 36);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(283, 31);
			this.panel6.TabIndex = 50;
			// 
			// checkbox_orders_PairPricePips
			// 
			this.checkbox_orders_PairPricePips.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkbox_orders_PairPricePips.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			this.checkbox_orders_PairPricePips.Location = new System.Drawing.Point(168, 2);
			this.checkbox_orders_PairPricePips.Name = "checkbox_orders_PairPricePips";
			this.checkbox_orders_PairPricePips.Size = new System.Drawing.Size(50, 26);
			this.checkbox_orders_PairPricePips.TabIndex = 66;
			this.checkbox_orders_PairPricePips.Text = "Pips";
			this.checkbox_orders_PairPricePips.CheckedChanged += new System.EventHandler(this.checkbox_orders_PairPricePips_CheckedChanged_2);
			// 
			// checkbox_orders_PairPrice
			// 
			this.checkbox_orders_PairPrice.Checked = true;
			this.checkbox_orders_PairPrice.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.checkbox_orders_PairPrice.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkbox_orders_PairPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			this.checkbox_orders_PairPrice.Location = new System.Drawing.Point(11, 2);
			this.checkbox_orders_PairPrice.Name = "checkbox_orders_PairPrice";
			this.checkbox_orders_PairPrice.Size = new System.Drawing.Size(60, 26);
			this.checkbox_orders_PairPrice.TabIndex = 65;
			this.checkbox_orders_PairPrice.Text = "Price";
			this.checkbox_orders_PairPrice.CheckedChanged += new System.EventHandler(this.checkbox_orders_PairPrice_CheckedChanged_1);
			// 
			// numeric_orders_PairPrice
			// 
			this.numeric_orders_PairPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numeric_orders_PairPrice.DecimalPlaces = 5;
			this.numeric_orders_PairPrice.Enabled = false;
			this.numeric_orders_PairPrice.Font = new System.Drawing.Font("Segoe UI", 11.25F);
			this.numeric_orders_PairPrice.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
			this.numeric_orders_PairPrice.Location = new System.Drawing.Point(74, 2);
			this.numeric_orders_PairPrice.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
			this.numeric_orders_PairPrice.Name = "numeric_orders_PairPrice";
			this.numeric_orders_PairPrice.PrefixSymbol = "";
			this.numeric_orders_PairPrice.ReadOnly = true;
			this.numeric_orders_PairPrice.Size = new System.Drawing.Size(88, 27);
			this.numeric_orders_PairPrice.SuffixSymbol = "";
			this.numeric_orders_PairPrice.TabIndex = 59;
			this.numeric_orders_PairPrice.ValueChanged += new System.EventHandler(this.numeric_orders_PairPrice_ValueChanged);
			// 
			// numeric_orders_PairPricePips
			// 
			this.numeric_orders_PairPricePips.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numeric_orders_PairPricePips.Font = new System.Drawing.Font("Segoe UI", 11.25F);
			this.numeric_orders_PairPricePips.Location = new System.Drawing.Point(221, 2);
			this.numeric_orders_PairPricePips.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
			this.numeric_orders_PairPricePips.Name = "numeric_orders_PairPricePips";
			this.numeric_orders_PairPricePips.PrefixSymbol = "";
			this.numeric_orders_PairPricePips.Size = new System.Drawing.Size(52, 27);
			this.numeric_orders_PairPricePips.SuffixSymbol = "";
			this.numeric_orders_PairPricePips.TabIndex = 53;
			this.numeric_orders_PairPricePips.Visible = false;
			this.numeric_orders_PairPricePips.ValueChanged += new System.EventHandler(this.numeric_orders_PairPricePips_ValueChanged);
			// 
			// panel_orders_SL
			// 
			this.panel_orders_SL.Controls.Add(this.checkbox_orders_SLPricePips);
			this.panel_orders_SL.Controls.Add(this.checkbox_orders_SLPrice);
			this.panel_orders_SL.Controls.Add(this.numeric_orders_SLPrice);
			this.panel_orders_SL.Controls.Add(this.numeric_orders_SLPricePips);
			this.panel_orders_SL.Location = new System.Drawing.Point(1, 71);
			this.panel_orders_SL.Name = "panel_orders_SL";
			this.panel_orders_SL.Size = new System.Drawing.Size(281, 31);
			this.panel_orders_SL.TabIndex = 49;
			// 
			// checkbox_orders_SLPricePips
			// 
			this.checkbox_orders_SLPricePips.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkbox_orders_SLPricePips.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			this.checkbox_orders_SLPricePips.Location = new System.Drawing.Point(168, 2);
			this.checkbox_orders_SLPricePips.Name = "checkbox_orders_SLPricePips";
			this.checkbox_orders_SLPricePips.Size = new System.Drawing.Size(50, 26);
			this.checkbox_orders_SLPricePips.TabIndex = 65;
			this.checkbox_orders_SLPricePips.Text = "Pips";
		}
	}
}
