/*
 * Fills the settings dialog with text in the current language, opens one settings panel, sets
 * icons and theme colors, and handles dragging the window and hover colors. SetupLanguage reads
 * the current language once and writes every caption and every combo box item list.
 * SetupPreferences applies the top-most setting, shows registration state, and docks the panel
 * picked by the class's load flags. SetupImages sets icons and header art. The mouse handlers let
 * the borderless form be dragged and swap button colors on hover.
 */
using System;
using System.Windows.Forms;
using PelsaTec.Interop.Strings;
using PelsaTec.Themes;

namespace PelsaTec
{
	public partial class DialogSettings : go.ui.Forms.DarkForm
	{

		/// <summary>
		/// Sets every visible caption and rebuilds each combo box's items from
		/// MyLanguage.CurrentLanguage. The position of each added item becomes its index in the
		/// combo, so adding, removing or reordering entries shifts the SelectedIndex that any code
		/// reads or sets for that combo.
		/// </summary>
		private void SetupLanguage()
		{
			// The language object is read once, so every caption set here comes from the same
			// language even if the current language changes during the call.
			var lang = PelsaTec.Languages.MyLanguage.CurrentLanguage;
			// Tags the entry that is the default choice. If DefaultSetting were "Default", a
			// caption "Beta" would become "Beta (Default)".
			string defaultSuffix = " (" + lang.WindowHome.DefaultSetting + ")";

			this.header_button_exit.Text = lang.GeneralAppLabels.CloseWindow;
			// The title is the app name, two spaces, then the settings caption. The form's own
			// Text copies it so both show the same string.
			this.header_label_title.Text = AppStrings.AppName + "  " + lang.WindowHome.Settings;
			this.Text = this.header_label_title.Text;

			this.navLeft_label_management.Text = lang.WindowHome.Management;
			this.navLeft_label_configure.Text = lang.GeneralAppLabels.Settings;
			this.navLeft_label_other.Text = lang.WindowHome.Other;
			this.navLeft_label_brokers.Text = lang.Settings.ManageProviders;
			this.navLeft_button_Advanced.Text = lang.Settings.MainSettings;
			this.navLeft_button_DisplaySettings.Text = lang.Settings.DisplaySettings;
			this.navLeft_label_regulatory.Text = lang.Settings.USRegulatory;
			this.navLeft_button_Warnings.Text = lang.Settings.Safeguards;
			this.navLeft_button_About.Text = lang.WindowHome.About + " " + AppStrings.AppName;
			this.button_closeWindow.Text = lang.GeneralAppLabels.Done;
			this.navLeft_button_reg.Text = lang.WindowRegistration.Activate;

			this.checkbox_instantClose.Text = lang.Settings.InstantCloseSafeguard;
			this.main_toolstripButton_instantClose.Text = lang.Settings.InstantCloseAdvise;
			this.main_label_configOpenAI.Text = lang.Settings.ConfigureOpenAI;
			this.label_otherSettings_customMenu.Text = lang.Settings.CustomMenu;
			this.mainSettings_toolstripbutton_addMenu.Text = lang.WindowHome.AddToCustom;
			this.mainSettings_toolstripbutton_editMenu.Text = lang.GeneralAppLabels.Edit;
			this.mainSettings_toolstripbutton_deleteMenu.Text = lang.WindowHome.Remove;
			this.main_toolstripButton_clear.Text = lang.Settings.ClearOpenAISettings;
			this.main_toolstripButton_setup.Text = lang.GeneralAppLabels.Edit;
			this.main_toolstripButton_status.Text = lang.Settings.TestConnection;

			this.label_otherSettings_CheckUpdatesHeader.Text = lang.Settings.CheckForUpdates;
			this.label_otherSettings_CheckforUpdatesBuildHeader.Text = lang.WindowHome.Option;
			this.label_otherSettings_DefaultSelectedAccountHeader.Text = lang.Settings.DefaultSelectedAccount;
			this.label_otherSettings_DefaultAccountSub.Text = lang.WindowHome.Account;
			this.label_otherSettings_DefaultSelectedCurrencyHeader.Text = lang.Settings.DefaultSelectedCurrencyPair;
			this.label_otherSettings_DefaultSelectedSizeHeader.Text = lang.Settings.DefaultVolumeRestart;
			this.label_otherSettings_DefaultSelectedSizeValueHeader.Text = lang.GeneralMarketLabels.Units;
			this.label_otherSettings_DefaultSelectedSizeValueSwapHeader.Text = lang.GeneralMarketLabels.Units;
			this.label_otherSettings_DefaultSelectedSizeHeaderSwap.Text = lang.Settings.DefaultVolumeSwapPairs;
			this.label_otherSettings_DefaultSelectedCurrencySub.Text = lang.WindowHome.Pair;

			var checkUpdates = this.combo_otherSettings_checkUpdates.Items;
			// Each item list is cleared before it is filled, so a repeated call replaces the
			// entries instead of adding them a second time.
			checkUpdates.Clear();
			checkUpdates.Add(lang.Settings.WhenAppRestarts);
			checkUpdates.Add(lang.Settings.EveryFewHours);
			checkUpdates.Add(lang.Settings.OnceAWeek);
			checkUpdates.Add(lang.Settings.TwiceAMonth);
			checkUpdates.Add(lang.Settings.OnceAMonth);
			checkUpdates.Add(lang.Settings.NeverCheck);

			var checkUpdatesBuild = this.combo_otherSettings_checkUpdatesBuild.Items;
			checkUpdatesBuild.Clear();
			// The default tag is not always on the first entry: here it is index 0, but it is
			// index 3 in the trade size combo, index 2 in the system tray combo and index 1 in the
			// forced reduction combo.
			checkUpdatesBuild.Add(lang.Settings.GlobalProductionReleases + defaultSuffix);
			checkUpdatesBuild.Add(lang.Settings.BetaReleases);
			checkUpdatesBuild.Add(lang.Settings.AlphaReleases);

			var defaultAccount = this.combo_otherSettings_DefaultSelectedAccount.Items;
			defaultAccount.Clear();
			// The account and currency combos get the same two entries, with the recall-last
			// option at index 0 as the default.
			defaultAccount.Add(lang.Settings.RecallLastSelected + defaultSuffix);
			defaultAccount.Add(lang.Settings.AlwaysRecall);

			var defaultCurrency = this.combo_otherSettings_DefaultSelectedCurrency.Items;
			defaultCurrency.Clear();
			defaultCurrency.Add(lang.Settings.RecallLastSelected + defaultSuffix);
			defaultCurrency.Add(lang.Settings.AlwaysRecall);

			var defaultSizeRestart = this.combo_otherSettings_DefaultSelectedSizeRestart.Items;
			defaultSizeRestart.Clear();
			defaultSizeRestart.Add(lang.Settings.RecallLastSize + defaultSuffix);
			defaultSizeRestart.Add(lang.Settings.AlwaysRecall);
			// The two size combos add a third option at index 2, so they have one more entry than
			// the account and currency combos.
			defaultSizeRestart.Add(lang.Settings.AlwaysUse0);

			var defaultSizeSwap = this.combo_otherSettings_DefaultSelectedSizeSwap.Items;
			defaultSizeSwap.Clear();
			defaultSizeSwap.Add(lang.Settings.RecallLastSize + defaultSuffix);
			defaultSizeSwap.Add(lang.Settings.AlwaysRecall);
			defaultSizeSwap.Add(lang.Settings.AlwaysUse0);

			// Both variable buttons get the same caption and differ only in which button they are.
			this.display_toolstripButton_longVariables.Text = lang.GeneralAppLabels.Variables;
			this.display_toolstripButton_shortVariables.Text = lang.GeneralAppLabels.Variables;
			this.label_displaySettings_VolumeDisplay.Text = lang.WindowHome.VolumeDisplay;
			this.label_displaySettings_VolumeDisplayDescription.Text = lang.WindowHome.OneLotEqualsUnits;
			this.checkbox_displaySettings_hideTaskbar.Text = lang.WindowHome.HideTaskbarMinimized;
			this.label_displaySettings_DateFormatHeader.Text = lang.WindowHome.DateFormat;
			this.label_displaySettings_TimeFormatHeader.Text = lang.WindowHome.TimeFormat;
			this.label_displaySettings_TimeZoneHeader.Text = lang.WindowHome.Timezone;
			this.label_displaySettings_systemTray.Text = lang.WindowHome.SystemTray;

			// Five size units, with Microlots at index 3 marked as the default.
			var tradeSize = this.combo_displaySettings_DisplayTradeSize.Items;
			tradeSize.Clear();
			tradeSize.Add(lang.GeneralMarketLabels.Units);
			tradeSize.Add(lang.GeneralMarketLabels.Lots);
			tradeSize.Add(lang.GeneralMarketLabels.Minilots);
			tradeSize.Add(lang.GeneralMarketLabels.Microlots + defaultSuffix);
			tradeSize.Add(lang.GeneralMarketLabels.Nanolots);

			var systemTray = this.combo_displaySettings_systemTray.Items;
			systemTray.Clear();
			systemTray.Add(lang.WindowHome.NeverShow);
			systemTray.Add(lang.WindowHome.ShowMinimized);
			systemTray.Add(lang.WindowHome.AlwaysShow + defaultSuffix);

			this.regulatory_label_header_restrictOpposingTrades.Text = lang.Settings.OpposingTrades;
			this.regulatory_label_header_restrictSimilarSizeTrades.Text = lang.Settings.SimilarSizeTrades;
			this.regulatory_label_header_smartSizeFIFO.Text = lang.Settings.ForceFirstOrderReduction;

			// Opposing trades has four entries: prevent (default), warn always, warn never, warn
			// on hotkey.
			var opposingTrade = this.combo_fifo_OpposingTrade.Items;
			opposingTrade.Clear();
			opposingTrade.Add(lang.Settings.PreventOpposingTrades + defaultSuffix);
			opposingTrade.Add(lang.Settings.WarnAlways);
			opposingTrade.Add(lang.Settings.WarnNever);
			opposingTrade.Add(lang.Settings.WarnHotkey);

			var similarTrade = this.combo_fifo_SimilarTrade.Items;
			similarTrade.Clear();
			// Similar trades puts AutoReduceVolume at index 1, so the same warn captions sit one
			// index later here than in the opposing and forced reduction combos. An index such as
			// 1 means a different option in each of these combos.
			similarTrade.Add(lang.Settings.PreventidenticalTrades + defaultSuffix);
			similarTrade.Add(lang.Settings.AutoReduceVolume);
			similarTrade.Add(lang.Settings.WarnAlways);
			similarTrade.Add(lang.Settings.WarnNever);
			similarTrade.Add(lang.Settings.WarnHotkey);

			var forceReduce = this.combo_fifo_ForceReduce.Items;
			forceReduce.Clear();
			forceReduce.Add(lang.Settings.PreventForcedReduction);
			// Here the default is WarnAlways at index 1, not the prevent option at index 0 as in
			// the two combos above.
			forceReduce.Add(lang.Settings.WarnAlways + defaultSuffix);
			forceReduce.Add(lang.Settings.WarnNever);
			forceReduce.Add(lang.Settings.WarnHotkey);

			// All three hotkey labels share one caption.
			this.label_fifo_OpposingTradeHotkey.Text = lang.Settings.Keys;
			this.label_fifo_SimilarTradeHotkey.Text = lang.Settings.Keys;
			this.label_fifo_ForceCloseTradeHotkey.Text = lang.Settings.Keys;

			this.label_warningCreateLabel.Text = lang.Settings.SafeguardCreateWarning;
			this.label_warningReduceLabel.Text = lang.Settings.SafeguardReduceCloseWarning;
			this.label_warningModifyTrades.Text = lang.Settings.SafeguardModifyWarning;

			var createWarn = this.combo_warning_createTradeWarnIf.Items;
			createWarn.Clear();
			createWarn.Add(lang.Settings.WarnAlways + defaultSuffix);
			createWarn.Add(lang.Settings.WarnNever);
			createWarn.Add(lang.Settings.WarnHotkey);

			var reduceWarn = this.combo_warning_reduceTradeWarnIf.Items;
			reduceWarn.Clear();
			reduceWarn.Add(lang.Settings.WarnAlways + defaultSuffix);
			reduceWarn.Add(lang.Settings.WarnNever);
			// Only the reduce warning combo has WarnRealizeLoss. It sits at index 2 and moves
			// WarnHotkey to index 3, while the create and modify combos have WarnHotkey at index
			// 2.
			reduceWarn.Add(lang.Settings.WarnRealizeLoss);
			reduceWarn.Add(lang.Settings.WarnHotkey);

			var modifyWarn = this.combo_warning_reduceTradeModify.Items;
			modifyWarn.Clear();
			modifyWarn.Add(lang.Settings.WarnAlways + defaultSuffix);
			modifyWarn.Add(lang.Settings.WarnNever);
			modifyWarn.Add(lang.Settings.WarnHotkey);

			this.label_warning_ConfigureCreateHotkey.Text = lang.Settings.Keys;
			this.label_warning_ConfigureReduceHotkey.Text = lang.Settings.Keys;
			this.label_warning_ConfigureModifyHotkey.Text = lang.Settings.Keys;

			// The search box's starting text is the find-pair caption, so it shows as a prompt
			// inside the box until it is replaced.
			this.textbox_searchInstruments.Text = lang.WindowHome.FindPair;
			this.menu_providers_EditBroker.Text = lang.GeneralAppLabels.Edit;

			this.link_aboutTerms.Text = lang.Settings.TermsOfUse;
			this.link_aboutPrivacy.Text = lang.Settings.PrivacyPolicy;
			this.link_aboutAttributions.Text = lang.Settings.Attributions;
			this.about_link_forexRisk.Text = lang.Settings.RiskOfLoss;
			this.about_link_getSupport.Text = lang.GeneralAppLabels.ContactSupport;
			this.button_aboutFXGP_CheckUpdate.Text = lang.Settings.CheckForUpdates;

			this.link_subAccountPickIcon.Text = lang.WindowHome.ChooseIcon;
			this.checkbox_provider_subAccountEnabled.Text = lang.Settings.UnCheckToDisable;
			this.label_subAccountLeverage.Text = lang.GeneralMarketLabels.Leverage;
			this.label_subAccountCurrency.Text = lang.WindowHome.Currency;
		}

		/// <summary>
		/// Prepares the dialog state when it opens and decides which settings panel is docked
		/// first.
		/// </summary>
		private void SetupPreferences()
		{
			// The dialog follows the saved TopMost display setting, so it stays above other
			// windows only when that setting is on.
			PelsaTec.Helpers.Forms.FormHelpers.SetFormOnTop((Form)this, MySettings.CurrentSettings.HomeSettings.Display.TopMost);
			this.label_status.Text = "";
			// When CreateLogNotifyCheck returns false, the label shows the unregistered caption.
			// When it returns true, the label keeps whatever text it already has.
			if (!this.CreateLogNotifyCheck())
			{
				this.label_registeredTo.Text = PelsaTec.Languages.MyLanguage.CurrentLanguage.GeneralAppLabels.Unregistered;
			}
			// The broker change flag starts false each time, so only changes made after this call
			// are counted.
			brokerChanges = false;
			// The load flags are checked in a fixed order: fifo, broker, advanced, warnings,
			// about, display. Only the first flag that is set docks its panel, so if both
			// loadBroker and loadAbout are set, only the broker panel is docked. If no flag is
			// set, no Dock method is called here. Each branch passes its flag, which is true
			// inside that branch.
			if (loadFifo)
			{
				this.DockFifo(loadFifo);
			}
			else
			{
				if (loadBroker)
				{
					this.DockBroker(loadBroker);
				}
				else
				{
					if (loadAdvanced)
					{
						this.DockMain(loadAdvanced);
					}
					else
					{
						if (loadWarnings)
						{
							this.DockSafeguard(loadWarnings);
						}
						else
						{
							if (loadAbout)
							{
								this.DockAbout(loadAbout);
							}
							else
							{
								if (loadDisplay)
								{
									this.DockDisplay(loadDisplay);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Sets images and one accent color. It sets only appearance, so calling it before or after
		/// SetupLanguage gives the same result.
		/// </summary>
		private void SetupImages()
		{
			this.button_aboutFXGP_InstallUpdate.BackColor = MyAppTheme.Text.Hot;
			// The header picture uses a centered background image, so the art keeps its size
			// instead of being stretched or tiled.
			this.picture_aboutFXGP_header.BackgroundImage = BriveBex.Properties.Resources.fxgp_strategy;
			this.picture_aboutFXGP_header.BackgroundImageLayout = ImageLayout.Center;
			this.main_toolstripButton_setup.Image = renlavik.Icons.Action.Action16.fxgp_edit_16;
			this.main_toolstripButton_clear.Image = renlavik.Icons.Action.Action16.fxgp_res_remove_16;
			this.main_toolstripButton_status.Image = renlavik.Icons.Action.Action16.fxgp_res_sync_blue;
			this.main_toolstripButton_instantClose.Image = renlavik.Icons.Prompts.Prompts16.res_fxgp_info_16;
			this.display_toolstripButton_longVariables.Image = renlavik.Icons.Toolbar.Toolbar16.fxgp_res_variable_16;
			this.display_toolstripButton_shortVariables.Image = renlavik.Icons.Toolbar.Toolbar16.fxgp_res_variable_16;
			// These picture boxes show 16-pixel icons as centered background images, so the icon
			// keeps its size whatever size the box is.
			this.pictureBox2.BackgroundImage = renlavik.Icons.Action.Action16.fxgp_res_sync_blue;
			this.pictureBox2.BackgroundImageLayout = ImageLayout.Center;
			this.pictureBox6.BackgroundImage = renlavik.Icons.Prompts.Prompts16.fxgp_warning_16;
			this.pictureBox6.BackgroundImageLayout = ImageLayout.Center;
			this.pictureBox5.BackgroundImage = renlavik.Icons.Action.Action16.fxgp_res_sync_blue;
			this.pictureBox5.BackgroundImageLayout = ImageLayout.Center;
			this.terminal_toolstripButton_moreMenu.Image = renlavik.Icons.Action.Action16.fxgp_res_more_16;
			this.headerNav_toolstripButton_icon.Image = renlavik.Icons.Toolbar.Toolbar16.fxgp_res_settings_blue;
			this.menu_providers_EditBroker.Image = renlavik.Icons.Action.Action16.fxgp_edit_16;
			this.header_button_exit.Image = renlavik.Icons.Action.Action16.fxgp_res_titlebarExit;
			this.headerNav_toolstripButton_help.Image = renlavik.Icons.Prompts.Prompts16.fxgp_res_help_16;
			this.mainSettings_toolstripbutton_addMenu.Image = renlavik.Icons.Action.Action16.fxgp_res_plus_purple;
			this.toolDropdown_brokers_addNew.Image = renlavik.Icons.Action.Action16.fxgp_res_plus_purple;
			this.toolButton_provider_newBroker.Image = renlavik.Icons.Toolbar.Toolbar16.fxgp_res_broker_16;
			this.toolButton_provider_newSignalProvider.Image = renlavik.Icons.App.App16.fxgp_gameplan_16;
			this.mainSettings_toolstripbutton_editMenu.Image = renlavik.Icons.Action.Action16.fxgp_edit_16;
			this.mainSettings_toolstripbutton_deleteMenu.Image = renlavik.Icons.Action.Action16.fxgp_res_remove_16;
		}

		/// <summary>
		/// Lets the user drag the borderless form from the control this handler is attached to. For
		/// a left-button press on a Windows NT platform, it releases the mouse capture the control
		/// took on mouse-down, then sends WM_NCLBUTTONDOWN with hit-test value 2 (HTCAPTION).
		/// Windows then treats the press as if it were on a title bar and starts its own
		/// window-move loop. Without releasing the capture first, the control would keep the mouse
		/// and the move would not start. Other buttons and other platforms do nothing.
		/// </summary>
		private void MoveWindowMouse(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Left && Environment.OSVersion.Platform == PlatformID.Win32NT)
			{
				ReleaseCapture();
				SendMessage(this.Handle, WM_NCLBUTTONDOWN, 2, 0);
			}
		}

		/// <summary>
		/// Hover highlight for the close button. The leave handler restores BackgroundDark, so that
		/// color must match the button's resting color, or the button will look different after the
		/// pointer has passed over it.
		/// </summary>
		private void label_closeWindow_MouseEnter(object sender, System.EventArgs e)
		{
			this.button_closeWindow.BackColor = MyAppTheme.Actions.AIBlue;
		}

		private void label_closeWindow_MouseLeave(object sender, System.EventArgs e)
		{
			this.button_closeWindow.BackColor = MyAppTheme.UI.BackgroundDark;
		}

		/// <summary>
		/// The header exit button turns to the theme's exit color while the pointer is over it and
		/// returns to BackgroundDark when it leaves.
		/// </summary>
		private void header_button_exit_MouseEnter(object sender, System.EventArgs e)
		{
			this.header_button_exit.BackColor = MyAppTheme.Actions.Exit;
		}

		private void header_button_exit_MouseLeave(object sender, System.EventArgs e)
		{
			this.header_button_exit.BackColor = MyAppTheme.UI.BackgroundDark;
		}

		private void combobox_brokerType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}
	}
}
