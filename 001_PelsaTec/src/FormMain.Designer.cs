namespace PelsaTec;

partial class FormMain
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private ComponentOwl.BetterListView.BetterListView listview_accounts;
    private go.ui.Controls.DarkNumericUpDown numeric_orders_Volume;
    private ComponentOwl.BetterListView.BetterListView listview_pairs;
    private go.ui.Controls.DarkContextMenu menu_openWebWindow;
    private NotifyIcon tray_mainTrayIcon;
    private ToolStripMenuItem menuItem_systemTray_HideShow;
    private ToolStripMenuItem toolstrip_OrderMain_registerCopy;
    private go.ui.Controls.DarkCombobox combobox_orders_QuickPair;
    private System.Windows.Forms.Timer timer_refreshenforcer;
    private ToolStripDropDownButton terminal_toolstripButton_moreMenu;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
