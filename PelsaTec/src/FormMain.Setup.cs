/*
 * Startup setup for the main form, with each public method preparing one area and then setting
 * toolStripProgressBar1 to a fixed value. SetupSettingsandDefaults fills the shared statics
 * MySettings.CurrentSettings and MyLanguage.CurrentLanguage. SetupLanguage, SetupImagesColorsFonts
 * and SetupColorsAndFonts read those statics without null checks, so settings and language must be
 * in place before any of them runs. The bar values are absolute rather than added: 10 after
 * settings, 15 after general setup, 25 after images and 35 after broker data. Calling the methods
 * in any other order makes the bar jump backwards.
 */
using PelsaTec.Helpers;
using PelsaTec.Helpers.Language;
using PelsaTec.Interop;
using PelsaTec.Interop.Helpers;
using PelsaTec.Interop.Logging;
using PelsaTec.Interop.Strings;
using PelsaTec.Languages;
using PelsaTec.Settings;
using PelsaTec.Themes;
using renlavik.Icons.Action;
using renlavik.Icons.App;
using renlavik.Icons.Prompts;
using renlavik.Icons.Toolbar;
using System;
using System.Drawing;
using System.Windows.Forms;
using static PelsaTec.Interop.Logging.MyLogger;
using static PelsaTec.Themes.MyAppTheme;

namespace PelsaTec
{
    public partial class FormMain
    {
        #region /// [SETUP] :: Instance Starter ::

        //SETUP General - Settings
        public void SetupGeneral()
        {
            // Numbered notify markers come before and after each step, so the log shows the last
            // step that was reached if startup stops partway through.
            MyLogger.CreateLogNotify("Continue4");
            MyLogger.CreateLogNotify("Continue5");
            // A C# event keeps one entry per subscription, so calling SetupGeneral twice would
            // make OnLogWritten run twice for every log write.
            MyLogger.LogWritten += OnLogWritten;
            MyLogger.CreateLogNotify("Continue6");
            // The Continue7 marker is written only if LoadFormMaintenance returns without
            // throwing.
            LoadFormMaintenance();
            MyLogger.CreateLogNotify("Continue7");

            // These subscriptions are not guarded either, so running SetupGeneral again would
            // attach a second copy of each key handler.
            KeyDown += Form_KeyDown;
            KeyUp += Form_KeyUp;

            // Update the progress bar
            toolStripProgressBar1.Value = 15;
        }

        /// <summary>
        /// Loads the saved settings and the matching language into the shared statics that the
        /// other setup methods read.
        /// </summary>
        public void SetupSettingsandDefaults()
        {
            // The loaded result goes straight into the shared static, and it may be null.
            MySettings.CurrentSettings = MySettingsHelpers.Load();
            // EnsureDefaults runs after Load but before the null check, so it sees whatever Load
            // returned, null included.
            EnsureDefaults();

            // When loading fails, a fresh Setting object replaces the null, but no language is
            // loaded. MyLanguage.CurrentLanguage then keeps whatever value it already had when
            // SetupLanguage reads it.
            if (MySettings.CurrentSettings == null)
            {
                MyLogger.CreateLogNotify("Settings failed to load");
                MySettings.CurrentSettings = new Setting();
            }
            else
            {
                // Logs the raw language value from the settings in quotes, so an empty or
                // unexpected code shows up clearly in the log.
                MyLogger.CreateLogNotify("Settings loaded: '" + MySettings.CurrentSettings.GeneralSettings.Language + "'");
                // The language chosen here is the one every label in SetupLanguage reads from.
                MyLanguage.CurrentLanguage = LanguageManager.LoadLanguage(MySettings.CurrentSettings.GeneralSettings.Language);
            }

            //Update the progress bar
            toolStripProgressBar1.Value = 10;
        }

        /// <summary>
        /// Loads the broker data and moves the bar to 35, the highest value any setup method here
        /// sets.
        /// </summary>
        public void SetupBrokerData()
        {
            //Load initial broker data
            LoadInitialBrokerData();
            // This notify is written after the load, so it appears only if LoadInitialBrokerData
            // returned without throwing.
            MyLogger.CreateLogNotify("LoadInitialBrokerData");

            //Update the progress bar
            toolStripProgressBar1.Value = 35;
        }

        //Loads language
        public void SetupLanguage()
        {
            // Tooltips are registered before any text is assigned in this method.
            RegisterToolTips();

            // The window title starts in the unregistered form; the registration check at the end
            // shows a registered copy as such (also after a language change).
            Text = AppStrings.AppName + @" - " + MyLanguage.CurrentLanguage.GeneralAppLabels.Unregistered;
            // Each assignment below copies one string from the current language object to a
            // control. Calling this method again after MyLanguage.CurrentLanguage changes relabels
            // the whole form.
            toolstrip_TradesMain_ViewDropdown.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.View;

            // The trade list's filter choices are active trades, pending orders, positions and a
            // per-account grouping.
            toolstrip_trades_FilterView_Active.Text = MyLanguage.CurrentLanguage.WindowHome.ActiveTrades;
            toolstrip_trades_FilterView_Pending.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.PendingOrders;
            toolstrip_trades_FilterView_Positions.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.Positions;
            toolstrip_trades_FilterView_Mixed.Text = MyLanguage.CurrentLanguage.WindowHome.GroupbyAccount;

            toolstrip_trades_MainReduce.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.Reduce;

            // Labels for the close actions on the trade context menu: each selected trade, a
            // custom close, all active trades, all pending orders, and trades in profit.
            contextmenu_Close_Selected.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.CloseEach;
            contextmenu_Close_Dialog.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.CloseCustom;
            contextmenu_Close_ActiveTrades.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.CloseActive;
            contextmenu_Close_PendingOrders.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.ClosePending;
            contextmenu_Close_InProfit.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.CloseProfit;

            toolstrip_trades_MainExitTrade.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.Close;
            toolstrip_trades_MainEdit.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.ModifyOrder;

            // The header modify button shares the ModifyOrder label with toolstrip_trades_MainEdit
            // and contextmenu_MainTrade_Modify.
            headerNav_toolstripButton_modifyTerminal.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.ModifyInTerminal;
            headerNav_toolstripButton_modifySelected.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.ModifyOrder;

            toolstrip_trades_aiSummary.Text = MyLanguage.CurrentLanguage.WindowAIContext.AIInteraction;
            toolstrip_trades_signalManager.Text = MyLanguage.CurrentLanguage.WindowGameplanManager.GameplanManager;

            // The search box's Text is set to the FindPair label rather than left empty, so until
            // the user types, reading the box returns this label. ToolTipText repeats the same
            // label.
            textbox_PairMain_SearchText.Text = MyLanguage.CurrentLanguage.WindowHome.FindPair;
            textbox_PairMain_SearchText.ToolTipText = MyLanguage.CurrentLanguage.WindowHome.FindPair;

            toolstrip_PairMain_SearchTextClear.Text = MyLanguage.CurrentLanguage.WindowHome.ClearSearchText;
            toolstrip_PairMain_PairDropdown.Text = MyLanguage.CurrentLanguage.WindowHome.Pairs;
            toolstrip_PairMain_AddFavorite.Text = MyLanguage.CurrentLanguage.WindowHome.AddasFavorite;
            toolstrip_PairMain_AllPairs.Text = MyLanguage.CurrentLanguage.WindowHome.ShowOtherPairs;
            toolstrip_PairMain_ResearchMenu.Text = MyLanguage.CurrentLanguage.WindowHome.Research;

            // Labels for the window resize menu: compact, compact tower, restore, lock dimensions
            // and always-on-top.
            menuItem_resizeMenu_Compact.Text = MyLanguage.CurrentLanguage.WindowHome.Compact;
            menuItem_resizeMenu_CompactTower.Text = MyLanguage.CurrentLanguage.WindowHome.CompactTower;
            menuItem_resizeMenu_Restore.Text = MyLanguage.CurrentLanguage.WindowHome.Restore;
            menuItem_resizeMenu_LockDimensions.Text = MyLanguage.CurrentLanguage.WindowHome.LockDimensions;
            menuItem_resizeMenu_AlwaysOnTop.Text = MyLanguage.CurrentLanguage.WindowHome.AlwaysOnTop;

            toolstrip_OrderMain_Resize.Text = MyLanguage.CurrentLanguage.WindowHome.ToggleWindow;
            toolstrip_OrderMain_SettingsSplit.Text = MyLanguage.CurrentLanguage.WindowHome.Settings;
            toolstrip_OrderMain_hideLanguages.Text = MyLanguage.CurrentLanguage.WindowHome.ShowLanguageSelector;

            toolstrip_OrderMain_Accounts.Text = MyLanguage.CurrentLanguage.WindowHome.Main;

            // These dialog captions are set through the DarkDialog type rather than on a form
            // instance. Dialogs shown after this call use the current language, while any shown
            // earlier used the older values.
            go.ui.Forms.DarkDialog.MessageBoxText.Ok = MyLanguage.CurrentLanguage.GeneralAppLabels.OK;
            go.ui.Forms.DarkDialog.MessageBoxText.Cancel = MyLanguage.CurrentLanguage.GeneralAppLabels.Cancel;
            go.ui.Forms.DarkDialog.MessageBoxText.Yes = MyLanguage.CurrentLanguage.GeneralAppLabels.Yes;
            go.ui.Forms.DarkDialog.MessageBoxText.No = MyLanguage.CurrentLanguage.GeneralAppLabels.No;
            go.ui.Forms.DarkDialog.MessageBoxText.Retry = MyLanguage.CurrentLanguage.GeneralAppLabels.Retry;
            go.ui.Forms.DarkDialog.MessageBoxText.Close = MyLanguage.CurrentLanguage.GeneralAppLabels.Close;
            go.ui.Forms.DarkDialog.MessageBoxText.Ignore = MyLanguage.CurrentLanguage.GeneralAppLabels.Ignore;
            go.ui.Forms.DarkDialog.MessageBoxText.Abort = MyLanguage.CurrentLanguage.GeneralAppLabels.Abort;

            //toolstrip_OrderMain_SettingsSplit
            toolstrip_OrderMain_SettingsSplit.Text = MyLanguage.CurrentLanguage.WindowHome.Settings;

            toolstrip_OrderMain_homepage.Text = MyLanguage.CurrentLanguage.WindowHome.Homepage;
            toolstrip_OrderMain_registerCopy.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.RegisterYourCopy;
            // The About item shows the app name and version rather than a language string, so it
            // reads the same in every language.
            toolstrip_OrderMain_HelpAbout.Text = AppStrings.AppName + @" " + AppHelpers.ReturnAppVersion();

            // The language menu shows a country name worked out from the two-letter code in the
            // settings, not text from the loaded language file.
            toolstrip_OrderMain_Language.Text = LanguageHelpers.ReturnCountryFrom2DigitCode(MySettings.CurrentSettings.GeneralSettings.Language);

            toolstrip_OrderMain_UnlockInstantOrdering.Text = MyLanguage.CurrentLanguage.WindowHome.LockInstantOrdering;
            toolstrip_OrderMain_UnlockOrdering.Text = MyLanguage.CurrentLanguage.WindowHome.LockOrderCreate;

            toolstrip_OrderMain_ManageBroker.Text = MyLanguage.CurrentLanguage.Settings.ManageBrokers;
            toolstrip_OrderMain_MainSettings.Text = MyLanguage.CurrentLanguage.Settings.MainSettings;
            toolstrip_OrderMain_DisplaySettings.Text = MyLanguage.CurrentLanguage.Settings.DisplaySettings;
            toolstrip_OrderMain_FifoSettings.Text = MyLanguage.CurrentLanguage.Settings.USRegulatory;
            toolstrip_OrderMain_Safeguards.Text = MyLanguage.CurrentLanguage.Settings.Safeguards;
            toolstrip_OrderMain_Notifications.Text = MyLanguage.CurrentLanguage.WindowHome.Notifications;
            toolstrip_OrderMain_ActivityWindow.Text = MyLanguage.CurrentLanguage.WindowHome.Activity;
            toolstrip_OrderMain_HelpCheckUpdates.Text = MyLanguage.CurrentLanguage.Settings.CheckForUpdates;
            toolstrip_OrderMain_HelpDocumentation.Text = MyLanguage.CurrentLanguage.WindowHome.HelpDocuments;
            toolstrip_OrderMain_HelpContact.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.ContactSupport;
            toolstrip_OrderMain_contactUs.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.ContactUs;
            toolstrip_OrderMain_translationErrors.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.SubmitTranslationErrors;
            toolstrip_OrderMain_productFeedback.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.ProductFeedback;
            // The trades filter view and the pairs toolbar each have their own item for showing
            // the pairs panel, and both get the same label.
            toolstrip_trades_FilterView_ShowPanelPairs.Text = MyLanguage.CurrentLanguage.WindowHome.ShowPairsPanel;
            toolstrip_PairMain_ShowPairsPanel.Text = MyLanguage.CurrentLanguage.WindowHome.ShowPairsPanel;

            toolstrip_trades_FilterView_ShowPaneAccounts.Text = MyLanguage.CurrentLanguage.WindowHome.ShowAccountPanel;

            //LocalMenu
            terminal_toolstripButton_customMenu.Text = MyLanguage.CurrentLanguage.Settings.CustomMenu;

            //terminal_toolstripButton_volumeCalculate
            terminal_toolstripButton_volumeCalculate.Text = MyLanguage.CurrentLanguage.WindowHome.PositionCalculator;

            contextmenu_Close_Position.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.CloseEntirePosition;
            contextmenu_MainTrade_Modify.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.ModifyOrder;
            contextmenu_MainTrade_Close.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.Close;
            contextmenu_MainTrade_View.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.View;

            //headerNav_accountMenu_toolstripItem_brokerAccountManager
            headerNav_accountMenu_toolstripItem_brokerAccountManager.Text = MyLanguage.CurrentLanguage.WindowHome.BrokersAndAccounts;

            //combobox_orders_Gameplan
            combobox_orders_Gameplan.Items.Clear();
            // Clear runs first, so calling this method again does not add the entries twice. The
            // order of the adds fixes the indexes: 0 is create-as-order and 1 is create-as-signal.
            combobox_orders_Gameplan.Items.Add(MyLanguage.CurrentLanguage.WindowHome.CreateAsOrder);
            combobox_orders_Gameplan.Items.Add(MyLanguage.CurrentLanguage.WindowHome.CreateAsSignal);

            //terminal_toolstripButton_orderBuilder
            terminal_toolstripButton_orderBuilder.Text = MyLanguage.CurrentLanguage.WindowHome.GameplanManager;

            // The ask and bid labels read "buy at ask" and "sell at bid" in the current language.
            label_orders_AskLabel.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.BuyatAsk;
            label_orders_BidLabel.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.SellatBid;

            checkbox_orders_PairPrice.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.Price;
            // Three separate checkboxes share the Pips label: the TP price, the pair price and the
            // SL price.
            checkbox_orders_TPPricePips.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.Pips;
            checkbox_orders_PairPricePips.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.Pips;
            checkbox_orders_SLPricePips.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.Pips;
            checkbox_orders_TPPrice.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.TP;
            checkbox_orders_SLPrice.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.SL;

            //checkbox_order_BuyMarket
            checkbox_order_BuyMarket.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.Buy;
            // Buy and sell checkboxes share the Stop and Limit labels. Only the Actions.Buy and
            // Actions.Sell back colors from SetupColorsAndFonts tell the two sides apart.
            checkbox_order_SellMarket.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.Sell;
            checkbox_order_BuyStop.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.Stop;
            checkbox_order_SellLimit.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.Limit;
            checkbox_order_BuyLimit.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.Limit;
            checkbox_order_SellStop.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.Stop;

            // The cancel and update buttons here get their colors later, in SetupColorsAndFonts.
            button_orders_cancel.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.Cancel;
            button_orders_update.Text = @"  " + MyLanguage.CurrentLanguage.GeneralAppLabels.CreateOrderShort;

            /* === Context Menu: Trades ===*/
            menu_mainTrade_aiSummary.Text = MyLanguage.CurrentLanguage.WindowAIContext.AIInteraction;
            // The broker edit entry on the accounts menu is labelled here together with the trade
            // context menu items.
            menu_accounts_editBroker.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.Edit;
            contextmenu_MainTrade_modifyInTerminal.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.ModifyInTerminal;
            contextmenu_MainTrade_Duplicate.Text = MyLanguage.CurrentLanguage.WindowHome.CopyToTerminal;
            // The stop-loss and take-profit submenus use the plural market labels. The custom
            // take-profit entry borrows its text from the activity window's strings.
            menu_mainTrade_stopLoss.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.StopLosses;
            menu_mainTrade_takeProfit.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.TakeProfits;
            menu_tps_custom.Text = MyLanguage.CurrentLanguage.WindowActivity.Custom;

            /* === Context Menu: SystemTray ===*/
            menuItem_systemTray_Research.Text = MyLanguage.CurrentLanguage.WindowHome.Research;
            // The tray menu reuses the WindowHome strings for settings and hide, so one
            // translation covers both places.
            menuItem_systemTray_Settings.Text = MyLanguage.CurrentLanguage.WindowHome.Settings;
            menuItem_systemTray_HideShow.Text = MyLanguage.CurrentLanguage.WindowHome.HideWindow;
            // The exit text may contain the {appName} placeholder, which is swapped for the app
            // name. For example, "Exit {appName}" becomes "Exit " followed by AppStrings.AppName.
            // A translation without the placeholder is used as it stands.
            menuItem_systemTray_exit.Text = MyLanguage.CurrentLanguage.WindowHome.ExitBriveBex.Replace("{appName}", AppStrings.AppName);

            /* === Context Menu: Volume ===*/
            menu_volume_copyClipboard.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.CopytoClipboard;
            // Each volume display unit (units, lots, micro, mini, nano) has its own menu entry and
            // label.
            menu_volume_DisplayUnits.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.Units;
            menu_volume_DisplayLots.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.Lots;
            menu_volume_DisplayMicro.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.Microlots;
            menu_volume_DisplayMini.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.Minilots;
            menu_volume_DisplayNano.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.Nanolots;

            /* === Context Menu: Accounts ===*/
            menu_accounts_activateTerminal.Text = MyLanguage.CurrentLanguage.WindowHome.ActivateInTerminal;
            // Labels for the account menu actions: activate in terminal, synchronize, choose an
            // icon, and disable-and-hide.
            menu_accounts_synchronize.Text = MyLanguage.CurrentLanguage.WindowHome.SynchronizeAccount;
            menu_accounts_changeIcon.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.SelectIcon;
            menu_accounts_disableEnable.Text = MyLanguage.CurrentLanguage.WindowHome.DisableAndHide;

            //Status and News
            statusSync.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.Cancel;
            // The status list item shares the Activity label with
            // toolstrip_OrderMain_ActivityWindow.
            statusstrip_statusList.Text = MyLanguage.CurrentLanguage.WindowHome.Activity;
            CreateLogNotify();
        }

        //Images and Colors
        public void SetupImagesColorsFonts()
        {
            // Colors and fonts are applied first. They read
            // MySettings.CurrentSettings.HomeSettings, so this needs loaded settings just as
            // SetupLanguage does.
            SetupColorsAndFonts();

            // The icon comes from the running executable's own file, and the same Icon object is
            // shared by the tray and the window.
            var appIcon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);

            tray_mainTrayIcon.Icon = appIcon;
            Icon = appIcon;

            // The research image is used in three places: the custom menu button, the pairs
            // research menu and the tray research item.
            terminal_toolstripButton_customMenu.Image = App16.fxgp_res_market_research;
            terminal_toolstripButton_moreMenu.Image = Action16.fxgp_res_more_16;

            menu_volume_copyClipboard.Image = Action16.fxgp_res_copy;
            terminal_toolstripButton_volumeCalculate.Image = App16.fxgp_res_calculator;
            toolstrip_OrderMain_Resize.Image = Action16.fxgp_res_expand_angle_blue;
            toolstrip_trades_MainReduce.Image = Action16.fxgp_reduce_16;
            // The exit-trade button and the context menu's Close item both use the close prompt
            // image.
            toolstrip_trades_MainExitTrade.Image = Prompts16.fxgp_close_16;
            toolstrip_trades_MainEdit.Image = Action16.fxgp_edit_16;
            toolstrip_PairMain_PairDropdown.Image = Toolbar16.fxgp_currency_16;
            toolstrip_TradesMain_ViewDropdown.Image = Toolbar16.fxgp_res_view_red;
            toolstrip_OrderMain_SettingsSplit.Image = Toolbar16.fxgp_res_settings_blue;
            toolstrip_trades_aiSummary.Image = App16.fxgp_res_aiSummary;
            toolstrip_trades_signalManager.Image = App16.fxgp_res_signal_16;

            // Images are set only on the items listed below. The others keep whatever image they
            // had before.
            toolstrip_OrderMain_Accounts.Image = Prompts16.res_fxgp_info_16;
            toolstrip_OrderMain_HelpAbout.Image = App16.fxgp_gameplan_16;

            // The broker account manager item and the activity window item get the same style.
            // Both show image and text and size themselves to their content. Magenta in the image
            // is drawn as transparent, the background is dark gray (60, 63, 65) and the text is
            // light gray (220, 220, 220). Both blocks repeat these literal values, so a style
            // change has to be made in both to keep them matching.
            headerNav_accountMenu_toolstripItem_brokerAccountManager.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            headerNav_accountMenu_toolstripItem_brokerAccountManager.Image = Toolbar16.fxgp_default_user_16;
            headerNav_accountMenu_toolstripItem_brokerAccountManager.AutoSize = true;
            headerNav_accountMenu_toolstripItem_brokerAccountManager.ImageTransparentColor = Color.Magenta;
            headerNav_accountMenu_toolstripItem_brokerAccountManager.BackColor = Color.FromArgb(60, 63, 65);
            headerNav_accountMenu_toolstripItem_brokerAccountManager.ForeColor = Color.FromArgb(220, 220, 220);
            headerNav_accountMenu_toolstripItem_brokerAccountManager.Font = MyAppTheme.Fonts.SegoeUI975;

            // Same style as the block above, this time with the gray timer image that
            // statusstrip_statusList also uses.
            toolstrip_OrderMain_ActivityWindow.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            toolstrip_OrderMain_ActivityWindow.Image = App16.fxgp_res_timer_gray;
            toolstrip_OrderMain_ActivityWindow.AutoSize = true;
            toolstrip_OrderMain_ActivityWindow.ImageTransparentColor = Color.Magenta;
            toolstrip_OrderMain_ActivityWindow.BackColor = Color.FromArgb(60, 63, 65);
            toolstrip_OrderMain_ActivityWindow.ForeColor = Color.FromArgb(220, 220, 220);
            toolstrip_OrderMain_ActivityWindow.Font = MyAppTheme.Fonts.SegoeUI975;

            // Dropdown images
            menu_accounts_editBroker.Image = Action16.fxgp_edit_16;
            menu_tps_custom.Image = App16.fxgp_res_tp_16;
            menuItem_mainTrade_stageSignal.Image = Action16.fxgp_res_shock_16;
            menuItem_mainTrade_executeSignal.Image = Action16.fxgp_res_execute_16;
            menu_mainTrade_aiSummary.Image = App16.fxgp_res_aiSummary;

            /* === Context Menu: Trades ===*/
            contextmenu_MainTrade_ReduceTrade.Image = Action16.fxgp_reduce_16;
            contextmenu_MainTrade_Close.Image = Prompts16.fxgp_close_16;
            contextmenu_MainTrade_Modify.Image = Action16.fxgp_edit_16;

            toolstrip_PairMain_ResearchMenu.Image = App16.fxgp_res_market_research;

            // The tray menu's settings and research items reuse the toolbar images, so the tray
            // looks the same as the main window.
            menuItem_systemTray_Settings.Image = Toolbar16.fxgp_res_settings_blue;
            menuItem_systemTray_Research.Image = App16.fxgp_res_market_research;
            statusstrip_statusList.Image = App16.fxgp_res_timer_gray;

            // Sets the bar to 25, between general setup (15) and broker data (35).
            toolStripProgressBar1.Value = 25;
        }

        /// <summary>
        /// Applies buy and sell colors to the order controls, theme colors to the order buttons,
        /// and the list and status fonts stored in the home settings. It runs only from
        /// SetupImagesColorsFonts, and it throws if HomeSettings is missing.
        /// </summary>
        private void SetupColorsAndFonts()
        {
            // The pair price checkbox uses the buy color, the same as the ask link and the buy
            // order checkboxes below.
            checkbox_orders_PairPrice.BackColor = Actions.Buy;

            //Status and News
            statusstrip_statusList.Font = MySettings.CurrentSettings.HomeSettings.StatusbarFont;
            // The three status strip items share one font setting, so changing StatusbarFont
            // restyles all of them at the next call.
            statusSync.Font = MySettings.CurrentSettings.HomeSettings.StatusbarFont;
            statusTemplate.Font = MySettings.CurrentSettings.HomeSettings.StatusbarFont;

            //TradeListFont
            listview_trades.Font = MySettings.CurrentSettings.HomeSettings.TradeListFont;

            //AccountListFont
            listview_accounts.Font = MySettings.CurrentSettings.HomeSettings.AccountListFont;

            //PairListFont
            listview_pairs.Font = MySettings.CurrentSettings.HomeSettings.PairListFont;

            // Buy-side controls (the ask link and the market, stop and limit checkboxes) take
            // Actions.Buy. This color is what tells them apart from the sell checkboxes that share
            // the same labels.
            link_orders_AskPrice.BackColor = Actions.Buy;
            checkbox_order_BuyMarket.BackColor = Actions.Buy;
            checkbox_order_BuyStop.BackColor = Actions.Buy;
            checkbox_order_BuyLimit.BackColor = Actions.Buy;

            // Sell-side controls (the bid link and their checkboxes) take Actions.Sell.
            link_orders_BidPrice.BackColor = Actions.Sell;
            checkbox_order_SellMarket.BackColor = Actions.Sell;
            checkbox_order_SellLimit.BackColor = Actions.Sell;
            checkbox_order_SellStop.BackColor = Actions.Sell;

            // Cancel uses the theme's hot text color as its background, with black text.
            button_orders_cancel.BackColor = MyAppTheme.Text.Hot;
            button_orders_cancel.ForeColor = MyAppTheme.Text.Black;

            // The update button uses the light background with black text, so it stands apart from
            // the cancel button.
            button_orders_update.BackColor = MyAppTheme.UI.BackgroundLight;
            button_orders_update.ForeColor = MyAppTheme.Text.Black;
        }

        #endregion /// [SETUP] :: Instance Starter ::
    }
}
