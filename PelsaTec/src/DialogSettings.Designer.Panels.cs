/*
 * Lays out the settings dialog in code: the window frame, the navigation and each settings page.
 * Two static helpers do most of the placing. Place puts a control at a fixed position on a parent.
 * LayoutRows stacks a page's controls into a three-column grid, choosing fonts, header styles and
 * column spans from each row's shape.
 */
using System.Windows.Forms;

namespace PelsaTec
{
	public partial class DialogSettings
	{
		/// <summary>
		/// Window frame (left navigation, page area, footer) and the Brokers page.
		/// </summary>
		private void InitializeComponentPart2()
		{
			// 
			// main_splitter: navigation on the left, the settings pages on the right
			// 
			this.main_splitter.Location = new System.Drawing.Point(4, 42);
			this.main_splitter.Name = "main_splitter";
			this.main_splitter.Size = new System.Drawing.Size(808, 660);
			this.main_splitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.main_splitter.IsSplitterFixed = true;
			this.main_splitter.SplitterDistance = 209;
			this.main_splitter.Panel1.Controls.Add(this.leftNav_layoutPanel);
			// Every page starts hidden off-screen; the Dock* methods show one at a time.
			foreach (Control page in new Control[] { this.panel_brokerManage, this.panel_mainSettings, this.panel_displaySettings, this.panel_fifo, this.panel_warnings, this.panel_aboutFXGP, this.panel_support, this.panel_notifications })
			{
				page.Location = new System.Drawing.Point(5000, 5000);
				page.Size = new System.Drawing.Size(585, 658);
				page.Visible = false;
				this.main_splitter.Panel2.Controls.Add(page);
			}
			this.panel_mainSettings.Name = "panel_mainSettings";
			this.panel_displaySettings.Name = "panel_displaySettings";
			this.panel_fifo.Name = "panel_fifo";
			this.panel_warnings.Name = "panel_warnings";
			this.panel_aboutFXGP.Name = "panel_aboutFXGP";
			this.panel_support.Name = "panel_support";
			this.panel_notifications.Name = "panel_notifications";
			// 
			// navLeft_button_reg
			// 
			this.navLeft_button_reg.ButtonStyle = go.ui.Controls.DarkButtonStyle.Normal;
			this.navLeft_button_reg.Dock = System.Windows.Forms.DockStyle.Fill;
			this.navLeft_button_reg.Font = new System.Drawing.Font("Segoe UI", 11.25F);
			this.navLeft_button_reg.Name = "navLeft_button_reg";
			this.navLeft_button_reg.Padding = new System.Windows.Forms.Padding(6);
			this.navLeft_button_reg.Text = "Activate";
			this.navLeft_button_reg.Click += new System.EventHandler(this.darkButton1_Click_2);
			// 
			// leftNav_layoutPanel: one row per heading or button, top to bottom
			// 
			Control[] nav = { this.navLeft_label_management, this.navLeft_label_brokers, this.navLeft_label_configure, this.navLeft_button_Advanced, this.navLeft_button_DisplaySettings,
				this.navLeft_label_regulatory, this.navLeft_button_Warnings, this.navLeft_label_other, this.navLeft_button_About, this.navLeft_button_reg };
			this.leftNav_layoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.leftNav_layoutPanel.Name = "leftNav_layoutPanel";
			this.leftNav_layoutPanel.ColumnCount = 1;
			this.leftNav_layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.leftNav_layoutPanel.RowCount = nav.Length + 1;
			for (int i = 0; i < nav.Length; i++)
			{
				this.leftNav_layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, nav[i] is Label ? 38F : 45F));
				this.leftNav_layoutPanel.Controls.Add(nav[i], 0, i);
			}
			this.leftNav_layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			// 
			// label_SubHeader (page caption) and button_closeWindow (Done) in the footer
			// 
			this.label_SubHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.label_SubHeader.ForeColor = System.Drawing.Color.DarkGray;
			this.label_SubHeader.Location = new System.Drawing.Point(12, 706);
			this.label_SubHeader.Name = "label_SubHeader";
			this.label_SubHeader.Size = new System.Drawing.Size(670, 38);
			this.label_SubHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_closeWindow.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.button_closeWindow.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.button_closeWindow.Name = "button_closeWindow";
			this.button_closeWindow.Padding = new System.Windows.Forms.Padding(5);
			this.button_closeWindow.Text = "Done";
			Place(this, this.button_closeWindow, 692, 706, 116, 38);
			this.button_closeWindow.Click += new System.EventHandler(this.button_closeWindow_Click);
			this.button_closeWindow.MouseEnter += new System.EventHandler(this.label_closeWindow_MouseEnter);
			this.button_closeWindow.MouseLeave += new System.EventHandler(this.label_closeWindow_MouseLeave);
			// 
			// imageList1 / imageList2 (imageList2 holds the 32px credential icons)
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList2.ImageSize = new System.Drawing.Size(32, 32);
			// 
			// toolstrip_provider_main: provider picker, add-new menu, feedback link
			// 
			this.toolstrip_provider_main.Dock = System.Windows.Forms.DockStyle.Top;
			this.toolstrip_provider_main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolstrip_provider_main.Name = "toolstrip_provider_main";
			this.toolstrip_provider_main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolSplit_brokers_selectProvider,
			this.toolStripSeparator2,
			this.toolDropdown_brokers_addNew,
			this.toolStripLabel1});
			this.toolSplit_brokers_selectProvider.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.toolSplit_brokers_selectProvider.DropDown = this.menu_providers;
			this.toolSplit_brokers_selectProvider.Name = "toolSplit_brokers_selectProvider";
			this.toolSplit_brokers_selectProvider.ButtonClick += new System.EventHandler(this.toolSplit_brokers_selectProvider_ButtonClick);
			this.menu_providers.Name = "menu_providers";
			// Broker entries are appended after these two by ReloadBrokerProviderDropdown.
			this.menu_providers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menu_providers_EditBroker,
			this.menu_providers_separator01});
			this.menu_providers.Opening += new System.ComponentModel.CancelEventHandler(this.menu_providers_Opening);
			this.menu_providers_EditBroker.Name = "menu_providers_EditBroker";
			this.menu_providers_EditBroker.Click += new System.EventHandler(this.menu_providers_AddBroker_Click);
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolDropdown_brokers_addNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.toolDropdown_brokers_addNew.DropDown = this.menu_providerTypes;
			this.toolDropdown_brokers_addNew.Name = "toolDropdown_brokers_addNew";
			this.toolDropdown_brokers_addNew.Text = "Add";
			this.menu_providerTypes.Name = "menu_providerTypes";
			this.menu_providerTypes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolButton_provider_newBroker,
			this.toolButton_provider_newSignalProvider});
			this.toolButton_provider_newBroker.Name = "toolButton_provider_newBroker";
			this.toolButton_provider_newBroker.Text = "Broker";
			this.toolButton_provider_newBroker.Click += new System.EventHandler(this.toolButton_provider_newBroker_Click);
			this.toolButton_provider_newSignalProvider.Name = "toolButton_provider_newSignalProvider";
			this.toolButton_provider_newSignalProvider.Text = "Signal Provider";
			this.toolButton_provider_newSignalProvider.Click += new System.EventHandler(this.toolButton_provider_newSignalProvider_Click);
			this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripLabel1.IsLink = true;
			this.toolStripLabel1.LinkColor = System.Drawing.Color.LightSkyBlue;
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Text = "Broker feedback";
			this.toolStripLabel1.Click += new System.EventHandler(this.toolStripLabel1_Click);
			// 
			// listview_brokerList (top half) and the account panels (bottom half)
			// 
			this.listview_brokerList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listview_brokerList.Name = "listview_brokerList";
			this.listview_brokerList.SelectedIndexChanged += new System.EventHandler(this.listview_brokerList_SelectedIndexChanged);
			// ShowBrokerPanels keeps both account panels in Panel2; start them there too.
			this.splitContainer_providers.Panel2.Controls.Add(this.panel_subAccounts);
			this.panel_subAccounts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer_providers.Panel2.Controls.Add(this.panel_signalAccounts);
			this.panel_signalAccounts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel_signalAccounts.Name = "panel_signalAccounts";
			this.panel_signalAccounts.Visible = false;
			// 
			// layout_subAccounts cells not set in InitializeComponent
			// 
			this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox4.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBox4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Click += new System.EventHandler(this.pictureBox4_Click);
			this.textbox_subAccountLeverage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textbox_subAccountLeverage.Font = new System.Drawing.Font("Segoe UI", 12F);
			this.textbox_subAccountLeverage.Name = "textbox_subAccountLeverage";
			this.textbox_subAccountLeverage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textbox_subAccountLeverage_KeyPress);
			this.darkLabel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.darkLabel6.Name = "darkLabel6";
			this.darkLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// layout_signalAccounts: enable / sync / token / links, icons in column 0
			// 
			this.layout_signalAccounts.Name = "layout_signalAccounts";
			this.layout_signalAccounts.ColumnCount = 2;
			this.layout_signalAccounts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.layout_signalAccounts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.layout_signalAccounts.RowCount = 5;
			for (int i = 0; i < 5; i++)
				this.layout_signalAccounts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.layout_signalAccounts.Controls.Add(this.checkbox_provider_enableSignalProvider, 1, 0);
			this.layout_signalAccounts.Controls.Add(this.pictureBox5, 0, 1);
			this.layout_signalAccounts.Controls.Add(this.checkbox_provider_refreshSignalProvider, 1, 1);
			this.layout_signalAccounts.Controls.Add(this.pictureBox6, 0, 2);
			this.layout_signalAccounts.Controls.Add(this.link_provider_updateSignalToken, 1, 2);
			this.layout_signalAccounts.Controls.Add(this.link_provider_providerHomepage, 1, 3);
			this.layout_signalAccounts.Controls.Add(this.link_provider_providerHelp, 1, 4);
			foreach (Control cell in this.layout_signalAccounts.Controls)
			{
				cell.Dock = System.Windows.Forms.DockStyle.Fill;
				cell.Font = new System.Drawing.Font("Segoe UI", 11.25F);
			}
			Place(this.panel_signalAccounts, this.layout_signalAccounts, 0, 8, 262, 152);
			this.checkbox_provider_enableSignalProvider.Name = "checkbox_provider_enableSignalProvider";
			this.checkbox_provider_enableSignalProvider.Text = "Enabled";
			this.checkbox_provider_enableSignalProvider.CheckedChanged += new System.EventHandler(this.checkbox_provider_enableSignalProvider_CheckedChanged_1);
			this.checkbox_provider_refreshSignalProvider.Name = "checkbox_provider_refreshSignalProvider";
			this.checkbox_provider_refreshSignalProvider.Text = "Sync";
			this.checkbox_provider_refreshSignalProvider.CheckedChanged += new System.EventHandler(this.checkbox_provider_refreshSignalProvider_CheckedChanged);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox6.Name = "pictureBox6";
			this.link_provider_updateSignalToken.Name = "link_provider_updateSignalToken";
			this.link_provider_updateSignalToken.Text = "Update signal token";
			this.link_provider_updateSignalToken.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.darkLink3_LinkClicked);
			this.link_provider_providerHomepage.Name = "link_provider_providerHomepage";
			this.link_provider_providerHomepage.Text = "Provider homepage";
			this.link_provider_providerHomepage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_provider_providerHomepage_LinkClicked);
			this.link_provider_providerHelp.Name = "link_provider_providerHelp";
			this.link_provider_providerHelp.Text = "Provider help";
			this.link_provider_providerHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_provider_providerHelp_LinkClicked);
			// 
			// Signal instruments: search box, clear / more buttons, checked list, count
			// 
			this.dimPanel3.Name = "dimPanel3";
			Place(this.panel_signalAccounts, this.dimPanel3, 270, 8, 1, 250);
			this.textbox_searchInstruments.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Italic);
			this.textbox_searchInstruments.ForeColor = System.Drawing.Color.DarkGray;
			this.textbox_searchInstruments.Name = "textbox_searchInstruments";
			Place(this.panel_signalAccounts, this.textbox_searchInstruments, 280, 10, 200, 25);
			this.textbox_searchInstruments.Enter += new System.EventHandler(this.textbox_searchInstruments_Enter);
			this.textbox_searchInstruments.Leave += new System.EventHandler(this.textbox_searchInstruments_Leave);
			this.textbox_searchInstruments.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textbox_searchInstruments_KeyPress);
			this.textbox_searchInstruments.TextChanged += new System.EventHandler(this.textbox_searchInstruments_TextChanged);
			this.darkToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
			this.darkToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.darkToolStrip1.Name = "darkToolStrip1";
			this.darkToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolstrip_PairMain_SearchTextClear,
			this.terminal_toolstripButton_moreMenu});
			Place(this.panel_signalAccounts, this.darkToolStrip1, 484, 8, 92, 28);
			this.toolstrip_PairMain_SearchTextClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolstrip_PairMain_SearchTextClear.Name = "toolstrip_PairMain_SearchTextClear";
			this.toolstrip_PairMain_SearchTextClear.Text = "X";
			this.toolstrip_PairMain_SearchTextClear.Visible = false;
			this.toolstrip_PairMain_SearchTextClear.Click += new System.EventHandler(this.toolstrip_PairMain_SearchTextClear_Click);
			this.terminal_toolstripButton_moreMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.terminal_toolstripButton_moreMenu.DropDown = this.menu_moreInstruments;
			this.terminal_toolstripButton_moreMenu.Name = "terminal_toolstripButton_moreMenu";
			this.terminal_toolstripButton_moreMenu.Text = "More";
			this.menu_moreInstruments.Name = "menu_moreInstruments";
			this.menu_moreInstruments.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItem1,
			this.menu_volume_copyClipboard});
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Text = "Check all";
			this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
			this.menu_volume_copyClipboard.Name = "menu_volume_copyClipboard";
			this.menu_volume_copyClipboard.Text = "Uncheck all";
			this.menu_volume_copyClipboard.Click += new System.EventHandler(this.menu_volume_copyClipboard_Click);
			this.darkPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.darkPanel1.Name = "darkPanel1";
			this.darkPanel1.MainPanel.Controls.Add(this.listbox_providerInstruments);
			this.darkPanel1.MainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			Place(this.panel_signalAccounts, this.darkPanel1, 280, 40, 296, 190);
			this.listbox_providerInstruments.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listbox_providerInstruments.Name = "listbox_providerInstruments";
			this.listbox_providerInstruments.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listbox_providerInstruments_ItemCheck);
			this.label_provider_selectedInstrumentCount.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.label_provider_selectedInstrumentCount.ForeColor = System.Drawing.Color.DarkGray;
			this.label_provider_selectedInstrumentCount.Name = "label_provider_selectedInstrumentCount";
			Place(this.panel_signalAccounts, this.label_provider_selectedInstrumentCount, 280, 234, 296, 22);
		}

		/// <summary>
		/// Main page (updates, defaults, custom menu, AI, instant close) and Display page.
		/// </summary>
		private void InitializeComponentPart3()
		{
			// 
			// panel_mainSettings
			// 
			var instantCloseStrip = new go.ui.Controls.DarkToolStrip();
			instantCloseStrip.Items.Add(this.main_toolstripButton_instantClose);
			this.main_toolstripButton_instantClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.main_toolstripButton_instantClose.Click += new System.EventHandler(this.main_toolstripButton_instantClose_Click);
			this.panel_mainSettings.Controls.Add(this.panel_mainSettingsLayout);
			this.panel_mainSettingsLayout.Name = "panel_mainSettingsLayout";
			LayoutRows(this.panel_mainSettingsLayout,
				new Control[] { this.label_otherSettings_CheckUpdatesHeader },
				new Control[] { this.combo_otherSettings_checkUpdates, this.label_otherSettings_CheckforUpdatesBuildHeader, this.combo_otherSettings_checkUpdatesBuild },
				new Control[] { this.label_otherSettings_DefaultSelectedAccountHeader },
				new Control[] { this.combo_otherSettings_DefaultSelectedAccount, this.label_otherSettings_DefaultAccountSub, this.combo_otherSettings_DefaultSelectedAccountList },
				new Control[] { this.label_otherSettings_DefaultSelectedCurrencyHeader },
				new Control[] { this.combo_otherSettings_DefaultSelectedCurrency, this.label_otherSettings_DefaultSelectedCurrencySub, this.combo_otherSettings_DefaultSelectedCurrencyList },
				new Control[] { this.label_otherSettings_DefaultSelectedSizeHeader },
				new Control[] { this.combo_otherSettings_DefaultSelectedSizeRestart, this.label_otherSettings_DefaultSelectedSizeValueHeader, this.numeric_otherSettings_DefaultSelectedSizeValueRestart },
				new Control[] { this.label_otherSettings_DefaultSelectedSizeHeaderSwap },
				new Control[] { this.combo_otherSettings_DefaultSelectedSizeSwap, this.label_otherSettings_DefaultSelectedSizeValueSwapHeader, this.numeric_otherSettings_DefaultSelectedSizeValueSwap },
				new Control[] { this.label_otherSettings_customMenu },
				new Control[] { this.combo_otherSettings_CustomMenu, this.mainSettings_toolstrip_customMenu },
				new Control[] { this.main_label_configOpenAI },
				new Control[] { this.combo_otherSettings_aiModels, this.main_toolstrip_openAI },
				new Control[] { this.checkbox_instantClose, instantCloseStrip });
			this.combo_otherSettings_checkUpdates.SelectedIndexChanged += new System.EventHandler(this.combo_otherSettings_checkUpdates_SelectedIndexChanged);
			this.combo_otherSettings_checkUpdatesBuild.SelectedIndexChanged += new System.EventHandler(this.combo_otherSettings_checkUpdatesBuild_SelectedIndexChanged);
			this.combo_otherSettings_DefaultSelectedAccount.SelectedIndexChanged += new System.EventHandler(this.combo_otherSettings_DefaultSelectedAccount_SelectedIndexChanged);
			this.combo_otherSettings_DefaultSelectedAccountList.SelectedIndexChanged += new System.EventHandler(this.combo_otherSettings_DefaultSelectedAccountList_SelectedIndexChanged);
			this.combo_otherSettings_DefaultSelectedCurrency.SelectedIndexChanged += new System.EventHandler(this.combo_otherSettings_DefaultSelectedCurrency_SelectedIndexChanged);
			this.combo_otherSettings_DefaultSelectedCurrencyList.SelectedIndexChanged += new System.EventHandler(this.combo_otherSettings_DefaultSelectedCurrencyList_SelectedIndexChanged);
			this.combo_otherSettings_DefaultSelectedSizeRestart.SelectedIndexChanged += new System.EventHandler(this.combo_otherSettings_DefaultSelectedSize_SelectedIndexChanged);
			this.combo_otherSettings_DefaultSelectedSizeSwap.SelectedIndexChanged += new System.EventHandler(this.combo_otherSettings_DefaultSelectedSizeSwap_SelectedIndexChanged);
			this.combo_otherSettings_aiModels.SelectedIndexChanged += new System.EventHandler(this.combo_otherSettings_aiModels_SelectedIndexChanged);
			// Volume fields hold units (0 decimals) or lots; InitialLoadOrderVolumeField* set
			// DecimalPlaces and Increment for the chosen display unit.
			foreach (var numeric in new[] { this.numeric_otherSettings_DefaultSelectedSizeValueRestart, this.numeric_otherSettings_DefaultSelectedSizeValueSwap })
			{
				numeric.Minimum = 0;
				numeric.Maximum = 100000000;
				numeric.DecimalPlaces = 0;
				numeric.ThousandsSeparator = true;
			}
			this.numeric_otherSettings_DefaultSelectedSizeValueRestart.ValueChanged += new System.EventHandler(this.numeric_otherSettings_DefaultSelectedSizeValue_ValueChanged);
			this.numeric_otherSettings_DefaultSelectedSizeValueSwap.ValueChanged += new System.EventHandler(this.numeric_otherSettings_DefaultSelectedSizeValueSwap_ValueChanged);
			this.mainSettings_toolstrip_customMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mainSettings_toolstripbutton_addMenu,
			this.mainSettings_toolstripbutton_editMenu,
			this.mainSettings_toolstripbutton_deleteMenu});
			this.mainSettings_toolstripbutton_addMenu.Click += new System.EventHandler(this.mainSettings_toolstripbutton_addMenu_Click);
			this.mainSettings_toolstripbutton_editMenu.Click += new System.EventHandler(this.mainSettings_toolstripbutton_editMenu_Click);
			this.mainSettings_toolstripbutton_deleteMenu.Click += new System.EventHandler(this.mainSettings_toolstripbutton_deleteMenu_Click);
			this.main_toolstrip_openAI.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.main_toolstripButton_setup,
			this.main_toolstripButton_clear,
			this.main_toolstripButton_status});
			this.main_toolstripButton_setup.Click += new System.EventHandler(this.main_toolstripButton_setup_Click);
			this.main_toolstripButton_clear.Click += new System.EventHandler(this.main_toolstripButton_clear_Click);
			this.main_toolstripButton_status.Click += new System.EventHandler(this.main_toolstripButton_status_Click);
			this.checkbox_instantClose.CheckedChanged += new System.EventHandler(this.checkbox_instantClose_CheckedChanged);
			// 
			// panel_displaySettings
			// 
			this.darkLabel1.Text = "Status bar (long)";
			this.darkLabel2.Text = "Status bar (short)";
			this.darkLabel4.Text = "Local currency";
			this.display_toolstrip_longVariables.Items.Add(this.display_toolstripButton_longVariables);
			this.display_toolstrip_shortVariables.Items.Add(this.display_toolstripButton_shortVariables);
			this.panel_displaySettings.Controls.Add(this.panel_displaySettingsLayout);
			this.panel_displaySettingsLayout.Name = "panel_displaySettingsLayout";
			LayoutRows(this.panel_displaySettingsLayout,
				new Control[] { this.label_displaySettings_TimeZoneHeader },
				new Control[] { this.combo_displaySettings_Timezone },
				new Control[] { this.label_displaySettings_DateFormatHeader },
				new Control[] { this.text_displaySettings_DateFormat, null, null },
				new Control[] { this.label_displaySettings_TimeFormatHeader },
				new Control[] { this.text_displaySettings_TimeFormat, null, null },
				new Control[] { this.label_displaySettings_VolumeDisplay },
				new Control[] { this.combo_displaySettings_DisplayTradeSize, this.label_displaySettings_VolumeDisplayDescription },
				new Control[] { this.label_displaySettings_systemTray },
				new Control[] { this.combo_displaySettings_systemTray, this.checkbox_displaySettings_hideTaskbar },
				new Control[] { this.darkLabel4 },
				new Control[] { this.combo_displaySettings_baseCurrency, null, null },
				new Control[] { this.darkLabel1 },
				new Control[] { this.main_textbox_statusbarTemplate, this.display_toolstrip_longVariables },
				new Control[] { this.darkLabel2 },
				new Control[] { this.main_textbox_statusbarShortTemplate, this.display_toolstrip_shortVariables });
			this.combo_displaySettings_Timezone.SelectedIndexChanged += new System.EventHandler(this.combo_otherSettings_Timezone_SelectedIndexChanged);
			this.text_displaySettings_DateFormat.TextChanged += new System.EventHandler(this.text_otherSettings_DateFormat_TextChanged);
			this.text_displaySettings_TimeFormat.TextChanged += new System.EventHandler(this.text_otherSettings_TimeFormat_TextChanged);
			this.combo_displaySettings_DisplayTradeSize.SelectedIndexChanged += new System.EventHandler(this.combo_otherSettings_DisplayTradeSize_SelectedIndexChanged);
			this.combo_displaySettings_systemTray.SelectedIndexChanged += new System.EventHandler(this.combo_otherSettings_systemTray_SelectedIndexChanged);
			this.checkbox_displaySettings_hideTaskbar.CheckedChanged += new System.EventHandler(this.checkbox_otherSettings_showTaskbar_CheckedChanged);
			this.combo_displaySettings_baseCurrency.SelectedIndexChanged += new System.EventHandler(this.combo_displaySettings_baseCurrency_SelectedIndexChanged);
			this.main_textbox_statusbarTemplate.Leave += new System.EventHandler(this.main_textbox_statusbarTemplate_Leave);
			this.main_textbox_statusbarShortTemplate.Leave += new System.EventHandler(this.main_textbox_statusbarShortTemplate_Leave);
			// The variable buttons open menu_variables themselves (and pick the target box), so
			// they get no DropDown of their own.
			this.display_toolstripButton_longVariables.ShowDropDownArrow = false;
			this.display_toolstripButton_longVariables.Click += new System.EventHandler(this.toolStripDropDownButton1_Click);
			this.display_toolstripButton_shortVariables.ShowDropDownArrow = false;
			this.display_toolstripButton_shortVariables.Click += new System.EventHandler(this.display_toolstripButton_shortVariables_Click);
			// 
			// menu_variables: VariableClick inserts the item text, so each text is the status-bar token
			// 
			this.menu_variables.Name = "menu_variables";
			this.menu_variables.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menu_variables_volume,
			this.menu_variables_unrealizedPl,
			this.menu_variables_takeProfitPL,
			this.menu_variables_stopLossPL,
			this.menu_variables_freeMargin,
			this.menu_variables_nav});
			this.menu_variables_volume.Text = "{volume}";
			this.menu_variables_unrealizedPl.Text = "{unRealizedPL}";
			this.menu_variables_takeProfitPL.Text = "{takeProfit}";
			this.menu_variables_stopLossPL.Text = "{stopLoss}";
			this.menu_variables_freeMargin.Text = "{freeMargin}";
			this.menu_variables_nav.Text = "{nav}";
			this.menu_variables_volume.Click += new System.EventHandler(this.menu_variables_volume_Click);
			this.menu_variables_unrealizedPl.Click += new System.EventHandler(this.menu_variables_unrealizedPl_Click);
			this.menu_variables_takeProfitPL.Click += new System.EventHandler(this.menu_variables_takeProfitPL_Click);
			this.menu_variables_stopLossPL.Click += new System.EventHandler(this.menu_variables_stopLossPL_Click);
			this.menu_variables_freeMargin.Click += new System.EventHandler(this.menu_variables_freeMargin_Click);
			this.menu_variables_nav.Click += new System.EventHandler(this.menu_variables_nav_Click);
		}

		/// <summary>
		/// US Regulatory (FIFO) page, the Safeguards page frame, About page and the two unused
		/// panels (support, notifications).
		/// </summary>
		private void InitializeComponentPart4()
		{
			// 
			// panel_fifo
			// 
			this.panel_fifo.Controls.Add(this.panel_fifoLayout);
			this.panel_fifoLayout.Name = "panel_fifoLayout";
			LayoutRows(this.panel_fifoLayout,
				new Control[] { this.regulatory_label_header_restrictOpposingTrades },
				new Control[] { this.combo_fifo_OpposingTrade, this.label_fifo_OpposingTradeHotkey, this.textbox_fifo_OpposingTradeHotkey },
				new Control[] { this.regulatory_label_header_restrictSimilarSizeTrades },
				new Control[] { this.combo_fifo_SimilarTrade, this.label_fifo_SimilarTradeHotkey, this.textbox_fifo_SimilarTradeHotkey },
				new Control[] { this.regulatory_label_header_smartSizeFIFO },
				new Control[] { this.combo_fifo_ForceReduce, this.label_fifo_ForceCloseTradeHotkey, this.textbox_fifo_ForceCloseTradeHotkey });
			// Hotkey boxes only show when their combo is on the hotkey entry; KeyDown writes the
			// key combination, so the box itself is read-only.
			foreach (var box in new[] { this.textbox_fifo_OpposingTradeHotkey, this.textbox_fifo_SimilarTradeHotkey, this.textbox_fifo_ForceCloseTradeHotkey })
			{
				box.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
				box.ReadOnly = true;
				box.ShortcutsEnabled = false;
				box.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
				box.Visible = false;
			}
			this.label_fifo_OpposingTradeHotkey.Visible = false;
			this.label_fifo_SimilarTradeHotkey.Visible = false;
			this.label_fifo_ForceCloseTradeHotkey.Visible = false;
			this.combo_fifo_OpposingTrade.SelectedIndexChanged += new System.EventHandler(this.combo_fifo_OpposingTrade_SelectedIndexChanged);
			this.combo_fifo_SimilarTrade.SelectedIndexChanged += new System.EventHandler(this.combo_fifo_SimilarTrade_SelectedIndexChanged);
			this.combo_fifo_ForceReduce.SelectedIndexChanged += new System.EventHandler(this.combo_fifo_ForceReduce_SelectedIndexChanged);
			this.textbox_fifo_OpposingTradeHotkey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textbox_fifo_OpposingTradeHotkey_KeyDown);
			this.textbox_fifo_OpposingTradeHotkey.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textbox_fifo_OpposingTradeHotkey_PreviewKeyDown);
			this.textbox_fifo_SimilarTradeHotkey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textbox_fifo_SimilarTradeHotkey_KeyDown);
			this.textbox_fifo_SimilarTradeHotkey.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textbox_fifo_SimilarTradeHotkey_PreviewKeyDown);
			this.textbox_fifo_ForceCloseTradeHotkey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textbox_fifo_ForceCloseTradeHotkey_KeyDown);
			this.textbox_fifo_ForceCloseTradeHotkey.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textbox_fifo_ForceCloseTradeHotkey_PreviewKeyDown);
			// 
			// panel_warnings (its layout is filled in InitializeComponentPart5)
			// 
			this.panel_warnings.Controls.Add(this.panel_warningsLayout);
			// 
			// panel_aboutFXGP: header in row 0, ReloadFXGPAboutBrowser puts the browser in row 1
			// 
			this.panel_aboutFXGP.ColumnCount = 1;
			this.panel_aboutFXGP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.panel_aboutFXGP.RowCount = 2;
			this.panel_aboutFXGP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 218F));
			this.panel_aboutFXGP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.panel_aboutFXGP.Controls.Add(this.panel_aboutFXGPHeader, 0, 0);
			this.panel_aboutFXGPHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel_aboutFXGPHeader.Name = "panel_aboutFXGPHeader";
			this.picture_aboutFXGP_header.Name = "picture_aboutFXGP_header";
			Place(this.panel_aboutFXGPHeader, this.picture_aboutFXGP_header, 4, 4, 64, 64);
			this.label_aboutHeaderText.Font = new System.Drawing.Font("Segoe UI", 14.25F);
			this.label_aboutHeaderText.Name = "label_aboutHeaderText";
			this.label_aboutHeaderText.Text = PelsaTec.Interop.Strings.AppStrings.AppName;
			Place(this.panel_aboutFXGPHeader, this.label_aboutHeaderText, 76, 4, 480, 30);
			this.label_aboutHeaderSubText.ForeColor = System.Drawing.Color.DarkGray;
			this.label_aboutHeaderSubText.Name = "label_aboutHeaderSubText";
			this.label_aboutHeaderSubText.Text = "Release notes and updates";
			Place(this.panel_aboutFXGPHeader, this.label_aboutHeaderSubText, 76, 36, 480, 22);
			this.button_aboutFXGP_Version.Name = "button_aboutFXGP_Version";
			Place(this.panel_aboutFXGPHeader, this.button_aboutFXGP_Version, 76, 64, 240, 32);
			this.button_aboutFXGP_Version.Click += new System.EventHandler(this.button_aboutFXGP_Version_Click);
			this.button_aboutFXGP_CheckUpdate.Name = "button_aboutFXGP_CheckUpdate";
			Place(this.panel_aboutFXGPHeader, this.button_aboutFXGP_CheckUpdate, 324, 64, 232, 32);
			this.button_aboutFXGP_CheckUpdate.Click += new System.EventHandler(this.darkButton1_Click_1);
			// Hidden until an update is found; darkButton1_Click_1 reads Visible as "update found".
			this.button_aboutFXGP_InstallUpdate.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.button_aboutFXGP_InstallUpdate.Name = "button_aboutFXGP_InstallUpdate";
			this.button_aboutFXGP_InstallUpdate.Visible = false;
			Place(this.panel_aboutFXGPHeader, this.button_aboutFXGP_InstallUpdate, 76, 102, 480, 32);
			this.button_aboutFXGP_InstallUpdate.Click += new System.EventHandler(this.button_aboutFXGP_InstallUpdate_Click);
			this.aboutPanel_label_lastUpdateCheck.ForeColor = System.Drawing.Color.DarkGray;
			this.aboutPanel_label_lastUpdateCheck.Name = "aboutPanel_label_lastUpdateCheck";
			Place(this.panel_aboutFXGPHeader, this.aboutPanel_label_lastUpdateCheck, 76, 106, 480, 22);
			this.label_about_CopyrightHeader.ForeColor = System.Drawing.Color.DarkGray;
			this.label_about_CopyrightHeader.Name = "label_about_CopyrightHeader";
			this.label_about_CopyrightHeader.Text = "Legal and support";
			Place(this.panel_aboutFXGPHeader, this.label_about_CopyrightHeader, 4, 142, 560, 22);
			this.link_aboutMainUrl.Name = "link_aboutMainUrl";
			this.link_aboutMainUrl.Text = "Website";
			Place(this.panel_aboutFXGPHeader, this.link_aboutMainUrl, 4, 168, 185, 22);
			this.link_aboutMainUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.darkLink1_LinkClicked);
			this.link_aboutTerms.Name = "link_aboutTerms";
			Place(this.panel_aboutFXGPHeader, this.link_aboutTerms, 193, 168, 185, 22);
			this.link_aboutTerms.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.darkLink4_LinkClicked);
			this.link_aboutPrivacy.Name = "link_aboutPrivacy";
			Place(this.panel_aboutFXGPHeader, this.link_aboutPrivacy, 382, 168, 185, 22);
			this.link_aboutPrivacy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_main_Privacy_LinkClicked);
			this.link_aboutAttributions.Name = "link_aboutAttributions";
			Place(this.panel_aboutFXGPHeader, this.link_aboutAttributions, 4, 192, 185, 22);
			this.link_aboutAttributions.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.darkLink1_LinkClicked_1);
			this.about_link_forexRisk.Name = "about_link_forexRisk";
			Place(this.panel_aboutFXGPHeader, this.about_link_forexRisk, 193, 192, 185, 22);
			this.about_link_forexRisk.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.about_link_forexRisk_LinkClicked);
			this.about_link_getSupport.Name = "about_link_getSupport";
			Place(this.panel_aboutFXGPHeader, this.about_link_getSupport, 382, 192, 185, 22);
			this.about_link_getSupport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.about_link_getSupport_LinkClicked);
			// 
			// panel_support (no longer docked; kept with its two links to the About page)
			// 
			this.picture_support_HeaderLogo.Name = "picture_support_HeaderLogo";
			Place(this.panel_support, this.picture_support_HeaderLogo, 4, 4, 64, 64);
			this.label_support_HeaderText.Font = new System.Drawing.Font("Segoe UI", 14.25F);
			this.label_support_HeaderText.Name = "label_support_HeaderText";
			this.label_support_HeaderText.Text = "Support";
			Place(this.panel_support, this.label_support_HeaderText, 76, 4, 480, 30);
			this.label_support_HeaderSubText.ForeColor = System.Drawing.Color.DarkGray;
			this.label_support_HeaderSubText.Name = "label_support_HeaderSubText";
			Place(this.panel_support, this.label_support_HeaderSubText, 76, 36, 480, 22);
			this.label_support_HeaderAbout.Name = "label_support_HeaderAbout";
			this.label_support_HeaderAbout.Text = "About";
			Place(this.panel_support, this.label_support_HeaderAbout, 4, 84, 560, 22);
			this.link_supportWhatsNew.Name = "link_supportWhatsNew";
			this.link_supportWhatsNew.Text = "What's new";
			Place(this.panel_support, this.link_supportWhatsNew, 4, 110, 280, 22);
			this.link_supportWhatsNew.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_supportWhatsNew_LinkClicked);
			this.link_supportHelpAbout.Name = "link_supportHelpAbout";
			this.link_supportHelpAbout.Text = "About";
			Place(this.panel_support, this.link_supportHelpAbout, 4, 136, 280, 22);
			this.link_supportHelpAbout.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_supportHelpAbout_LinkClicked);
			this.link_supportHelpUrl.Name = "link_supportHelpUrl";
			this.link_supportHelpUrl.Text = "Help";
			Place(this.panel_support, this.link_supportHelpUrl, 4, 162, 280, 22);
			// 
			// panel_notifications (no longer docked)
			// 
			this.pictureBox3.Name = "pictureBox3";
			Place(this.panel_notifications, this.pictureBox3, 4, 4, 64, 64);
			this.darkLabel3.Name = "darkLabel3";
			this.darkLabel3.Text = "Notifications";
			Place(this.panel_notifications, this.darkLabel3, 76, 4, 480, 30);
		}

		/// <summary>
		/// Puts a control on its parent at a fixed position and size.
		/// </summary>
		private static void Place(Control parent, Control child, int x, int y, int width, int height)
		{
			// Bounds are set before the add, so the child joins its parent already at its final
			// place.
			child.Location = new System.Drawing.Point(x, y);
			child.Size = new System.Drawing.Size(width, height);
			parent.Controls.Add(child);
		}

		/// <summary>
		/// Stacks a settings page as rows of a three-column grid (275 / 115 / rest), docked to fill
		/// its page. Each array is one row, left to right; null leaves a cell empty. A row's last
		/// control spans the remaining columns, and a row holding only a label is a section header.
		/// A last, stretching row keeps the rows at the top.
		/// </summary>
		private static void LayoutRows(TableLayoutPanel grid, params Control[][] rows)
		{
			grid.Dock = System.Windows.Forms.DockStyle.Fill;
			grid.ColumnCount = 3;
			grid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 275F));
			grid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
			grid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			// One extra row is kept for the stretching filler added after the loop.
			grid.RowCount = rows.Length + 1;
			for (int r = 0; r < rows.Length; r++)
			{
				Control[] row = rows[r];
				// A header is a row holding exactly one Label; it gets a taller row, a larger font
				// and gray text.
				bool header = row.Length == 1 && row[0] is Label;
				grid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, header ? 37F : 33F));
				for (int c = 0; c < row.Length; c++)
				{
					Control cell = row[c];
					// A null still uses up its column index, so later cells in the row keep their
					// columns.
					if (cell == null)
						continue;
					cell.Dock = System.Windows.Forms.DockStyle.Fill;
					cell.Font = new System.Drawing.Font("Segoe UI", header ? 12F : 9.75F);
					if (cell is Label label)
					{
						label.AutoSize = false;
						label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
						if (header)
							label.ForeColor = System.Drawing.Color.Gray;
					}
					if (cell is ComboBox combo)
						combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
					if (cell is ToolStrip strip)
						strip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
					grid.Controls.Add(cell, c, r);
					// The last control spans to the right edge: a lone control at column 0 spans
					// 3, and a second control at column 1 spans 2. In a row such as {box, null,
					// null} the last entry is null, so box stays in column 0 only.
					if (c == row.Length - 1 && c < 2)
						grid.SetColumnSpan(cell, 3 - c);
				}
			}
			grid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
		}
	}
}
