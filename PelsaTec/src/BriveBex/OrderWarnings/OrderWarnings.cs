using PelsaTec;
using PelsaTec.Interop.Logging;
using PelsaTec.Languages;
using PelsaTec.Oracle.Enum;
using PelsaTec.Oracle.Helpers;
using PelsaTec.Oracle.Models;
using PelsaTec.Oracle.TradeLibrary.Order;
using go.ui.Forms;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using PelsaTec.Themes;

namespace BriveBex.OrderWarnings
{
	/// <summary>
	/// Confirmation checks run before order actions. Each returns true to go ahead and false to
	/// cancel, and sets reason for the caller.
	/// </summary>
	public class OrderWarnings
	{
		/// <summary>
		/// Checks if the user is trying to reduce an order while the setting is configured to warn the user if they are about to close a losing position
		/// </summary>
		/// <param name="owner">The window owner of the confirmation dialog</param>
		/// <param name="selectedOrders">The user selected order collection</param>
		public static bool OrderReduceUserWarning(IWin32Window owner, List<OrderDetail> selectedOrders, out string reason)
		{
			// Set before any branch, so reason holds the cancel text on every return, including
			// the true ones.
			reason = MyLanguage.CurrentLanguage.WindowHome.ActionCancelledByUser;

			// A null setting means no warning is configured, and the action goes ahead.
			if (MySettings.CurrentSettings.MarketActivityWarnings.WarnOnTradeReduce != null)
			{
				switch (MySettings.CurrentSettings.MarketActivityWarnings.WarnOnTradeReduce)
				{
					case 0: // Always
						return DarkMessageBox.ShowWarning(owner, MyLanguage.CurrentLanguage.WindowHome.ReduceSelectedOrder,
							   MyLanguage.CurrentLanguage.GeneralAppLabels.Confirm, DarkDialogButton.YesNo) == DialogResult.Yes;

					case 1: // NoOption
						return true;

					case 2: // DisplayIfEffected

						// Prompts only when at least one selected order is losing. An empty
						// selection goes ahead without a prompt.
						if (!selectedOrders.Any(o => o.UnrealizedPL < 0))
							return true;

						return DarkMessageBox.ShowWarning(owner, MyLanguage.CurrentLanguage.WindowHome.ReduceSelectedOrder,
							   MyLanguage.CurrentLanguage.GeneralAppLabels.Confirm, DarkDialogButton.YesNo) == DialogResult.Yes;

					case 3: // Hotkey

						// Check if hotkey combination is pressed - if pressed, allow without prompt
						var hotkeyCombo = MySettings.CurrentSettings.MarketActivityWarnings.WarnOnTradeReduceHotkey;
						// With no hotkey configured, reduce falls back to the prompt.
						if (string.IsNullOrEmpty(hotkeyCombo))
						{
							return DarkMessageBox.ShowWarning(owner, MyLanguage.CurrentLanguage.WindowHome.ReduceSelectedOrder,
								MyLanguage.CurrentLanguage.GeneralAppLabels.Confirm, DarkDialogButton.YesNo) == DialogResult.Yes;
						}

						// Check if all keys of the combination are pressed
						var keys = hotkeyCombo.Split(new[] { " + " }, StringSplitOptions.RemoveEmptyEntries);
						// The combo splits on " + " with its spaces, e.g. "CTRL + SHIFT + R" gives
						// three tokens. "CTRL+R" stays one token, fails to parse and forces the
						// prompt.
						foreach (var key in keys)
						{
							Keys kk;
							// Modifier names map to the virtual-key codes of the keys themselves
							// (ControlKey, not the Control flag), as GetAsyncKeyState expects.
							// Other tokens parse case-insensitively as Keys names, e.g. "F5".
							// Unknown names become Keys.None.
							switch (key.Trim().ToUpperInvariant())
							{
								case "CTRL": kk = Keys.ControlKey; break;
								case "SHIFT": kk = Keys.ShiftKey; break;
								case "ALT": kk = Keys.Menu; break;
								case "ENTER": kk = Keys.Return; break;
								default: kk = Enum.TryParse(key, true, out Keys parsed) ? parsed : Keys.None; break;
							}
							// Bit 0x8000 of GetAsyncKeyState is set while the key is down. The
							// first key that is not held or not recognised shows the prompt, so
							// every key must be held at this moment to skip it.
							if (kk == Keys.None || (GetAsyncKeyState(kk) & 0x8000) == 0)
							{
								// Key not pressed, show prompt
								return DarkMessageBox.ShowWarning(owner, MyLanguage.CurrentLanguage.WindowHome.ReduceSelectedOrder,
									MyLanguage.CurrentLanguage.GeneralAppLabels.Confirm, DarkDialogButton.YesNo) == DialogResult.Yes;
							}
						}
						// Every skipped prompt is logged as an override.
						MyLogger.LogOrderAction(new Dictionary<string, object>
						{
							{ "Io", "Override" },
							{ "Reason", "Hotkey combination allowed unprompted execution" }
						}, MyLogger.LogActionType.Warning);
						return true;
				}
			}

			return true;
		}

		/// <summary>
		/// Checks if the user is trying to create an order while the setting is configured to warn the user if they are about to create an order
		/// </summary>
		/// <param name="owner">The window owner of the confirmation dialog</param>
		public static bool OrderCreateUserWarning(IWin32Window owner, out string reason)
		{
			reason = MyLanguage.CurrentLanguage.WindowHome.ActionCancelledByUser;

			if (MySettings.CurrentSettings.MarketActivityWarnings.WarnOnTradeCreate != null)
			{
				switch (MySettings.CurrentSettings.MarketActivityWarnings.WarnOnTradeCreate)
				{
					case 0: // Always
						return DarkMessageBox.ShowWarning(owner, MyLanguage.CurrentLanguage.WindowHome.CreateThisOrder,
							   MyLanguage.CurrentLanguage.GeneralAppLabels.Confirm, DarkDialogButton.YesNo) == DialogResult.Yes;

					// For this setting the hotkey value is 2, not 3. Value 1 and unlisted values
					// reach the final return and go ahead without a prompt.
					case 2: // Hotkey
						var hotkeyCombo = MySettings.CurrentSettings.MarketActivityWarnings.WarnOnTradeCreateHotkey;
						// With no hotkey configured, creation is cancelled without a prompt.
						if (string.IsNullOrEmpty(hotkeyCombo))
						{
							return false;
						}

						foreach (var key in hotkeyCombo.Split(new[] { " + " }, StringSplitOptions.RemoveEmptyEntries))
						{
							Keys kk;
							switch (key.Trim().ToUpperInvariant())
							{
								case "CTRL": kk = Keys.ControlKey; break;
								case "SHIFT": kk = Keys.ShiftKey; break;
								case "ALT": kk = Keys.Menu; break;
								case "ENTER": kk = Keys.Return; break;
								default: kk = Enum.TryParse(key, true, out Keys parsed) ? parsed : Keys.None; break;
							}
							if (kk == Keys.None || (GetAsyncKeyState(kk) & 0x8000) == 0)
							{
								// Key not pressed, show prompt
								return DarkMessageBox.ShowWarning(owner, MyLanguage.CurrentLanguage.WindowHome.CreateThisOrder,
									MyLanguage.CurrentLanguage.GeneralAppLabels.Confirm, DarkDialogButton.YesNo) == DialogResult.Yes;
							}
						}
						// All combo keys pressed - allow without prompt
						MyLogger.LogOrderAction(new Dictionary<string, object>
						{
							{ "Io", "Override" },
							{ "Reason", "Hotkey combination allowed unprompted execution" }
						}, MyLogger.LogActionType.Error);
						return true;
				}
			}

			return true;
		}

		/// <summary>
		/// Checks if the user is trying to update an order while the setting is configured to warn the user if they are about to update an order
		/// </summary>
		/// <param name="owner">The window owner of the confirmation dialog</param>
		public static bool OrderUpdateUserWarning(IWin32Window owner, out string reason)
		{
			reason = MyLanguage.CurrentLanguage.WindowHome.ActionCancelledByUser;

			if (MySettings.CurrentSettings.MarketActivityWarnings.WarnOnTradeModify != null)
			{
				switch (MySettings.CurrentSettings.MarketActivityWarnings.WarnOnTradeModify)
				{
					case 0: // Always
						// Only an explicit No cancels. Any other result goes ahead.
						if (DarkMessageBox.ShowWarning(owner, MyLanguage.CurrentLanguage.WindowHome.ModifySelectedOrders,
							MyLanguage.CurrentLanguage.GeneralAppLabels.Confirm, DarkDialogButton.YesNo) == DialogResult.No)
						{
							return false;
						}
						// Leaves the switch and reaches the final return true.
						break;
					case 2: // Hotkey, as the Safeguards page stores it
						string modifyHotkeyCombo = MySettings.CurrentSettings.MarketActivityWarnings.WarnOnTradeModifyHotkey;
						if (string.IsNullOrEmpty(modifyHotkeyCombo))
						{
							return false;
						}
						string[] modifyParts = modifyHotkeyCombo.Split(new[] { " + " }, StringSplitOptions.RemoveEmptyEntries);
						// Stays true only if every key is found held.
						bool modifyComboPressed = true;
						foreach (string key in modifyParts)
						{
							Keys kk;
							switch (key.Trim().ToUpperInvariant())
							{
								case "CTRL": kk = Keys.ControlKey; break;
								case "SHIFT": kk = Keys.ShiftKey; break;
								case "ALT": kk = Keys.Menu; break;
								case "ENTER": kk = Keys.Return; break;
								default: kk = Enum.TryParse(key, true, out Keys parsed) ? parsed : Keys.None; break;
							}
							if ((GetAsyncKeyState(kk) & 0x8000) == 0)
							{
								modifyComboPressed = false;
								break;
							}
						}
						if (!modifyComboPressed)
						{
							if (DarkMessageBox.ShowWarning(owner, MyLanguage.CurrentLanguage.WindowHome.ModifySelectedOrders,
								MyLanguage.CurrentLanguage.GeneralAppLabels.Confirm, DarkDialogButton.YesNo) == DialogResult.No)
							{
								return false;
							}
						}
						else
						{
							MyLogger.LogOrderAction(new Dictionary<string, object>
							{
								{ "Io", "Override" },
								{ "Reason", "Hotkey combination allowed unprompted execution" }
							}, MyLogger.LogActionType.Update);
						}
						break;
				}
			}

			return true;
		}

		/// <summary>
		/// Checks if a user is trying to create an order of the same instrument while another open order direction is opposite (Only market orders) 
		/// </summary>
		/// <param name="order">The requested order to be compared.</param>
		public static bool FifoOpposingOrderCheck(IWin32Window owner, OrderDetail order, out string reason)
		{
			// Only Market and JideMarketReverse orders are checked. Other types go ahead with a
			// non-cancel reason.
			if (order.OrderType != OrderEnums.OrderType.Market && order.OrderType != OrderEnums.OrderType.JideMarketReverse)
			{
				reason = "Not a market order";
				return true;
			}

			// Get the brokerAccount
			BrokerAccount brokerAccount = MyBrokers.CurrentBrokers.FirstOrDefault(x => x.Id == order.BrokerAccountId);


			//get the order list of the above instrument.
			reason = MyLanguage.CurrentLanguage.WindowHome.CannotCreateThisOrder;
			// If no broker account matches the order, the order goes ahead.
			if (brokerAccount == null)
			{
				return true;
			}
			var opposingOrderExists = false;
			// Opposing means the same instrument displayName with the other of the two market
			// types, e.g. an open Market order against a new JideMarketReverse.
			foreach (var t in brokerAccount.Orders.FindAll(x => x.OrderType == OrderEnums.OrderType.Market || x.OrderType == OrderEnums.OrderType.JideMarketReverse))
			{
				if (t.Instrument.displayName == order.Instrument.displayName && order.OrderType != t.OrderType)
				{
					opposingOrderExists = true;
					break;
				}
			}

			//if no open trades of the same instrument, return
			if (!opposingOrderExists)
			{
				return true;
			}

			if (MySettings.CurrentSettings.MarketActivityWarnings.WarnOnFifoOpposing != null)
			{
				switch (MySettings.CurrentSettings.MarketActivityWarnings.WarnOnFifoOpposing)
				{
					// Block refuses the order after informing the user. There is no confirm path.
					case 0: // Block
						DarkMessageBox.ShowWarning(owner, MyLanguage.CurrentLanguage.WindowHome.CannotCreateThisOrder,
							MyLanguage.CurrentLanguage.GeneralAppLabels.Failed, DarkDialogButton.Ok);
						return false;

					// Always
					case 1:
						return DarkMessageBox.ShowWarning(owner, MyLanguage.CurrentLanguage.WindowHome.CreateThisOrder,
							   MyLanguage.CurrentLanguage.GeneralAppLabels.Confirm, DarkDialogButton.YesNo) == DialogResult.Yes;

					// NoOption
					case 2:
						return true;

					// Hotkey
					case 3:
						string fifoOpposingHotkeyCombo = MySettings.CurrentSettings.MarketActivityWarnings.WarnOnFifoOpposingHotkey;
						if (string.IsNullOrEmpty(fifoOpposingHotkeyCombo))
						{
							// With no hotkey configured, the opposing order is cancelled.
							return false;
						}
						var fifoKeys = fifoOpposingHotkeyCombo.Split(new[] { " + " }, StringSplitOptions.RemoveEmptyEntries);
						foreach (var key in fifoKeys)
						{
							Keys kk;
							switch (key.Trim().ToUpperInvariant())
							{
								case "CTRL": kk = Keys.ControlKey; break;
								case "SHIFT": kk = Keys.ShiftKey; break;
								case "ALT": kk = Keys.Menu; break;
								case "ENTER": kk = Keys.Return; break;
								default: kk = Enum.TryParse(key, true, out Keys parsed) ? parsed : Keys.None; break;
							}
							if (kk == Keys.None || (GetAsyncKeyState(kk) & 0x8000) == 0)
							{
								// Falls back to the same create-order Yes/No prompt.
								return ShowConfirmFallback(owner);
							}
						}
						// All combo keys pressed - allow without prompt
						MyLogger.LogOrderAction(new Dictionary<string, object>
						{
							{ "Io", "Override" },
							{ "Reason", "Hotkey combination allowed unprompted execution" }
						}, MyLogger.LogActionType.Error);
						return true;
				}
			}
			return true;
		}

		/// <summary>
		/// Checks if a given hotkey combination matches any configured hotkeys
		/// </summary>
		public static bool IsHotkeyMatch(string combination)
		{
			// The comparison is exact and case-sensitive, so "ctrl + r" does not match "CTRL + R",
			// although the checks above parse tokens case-insensitively. A null combination
			// matches any hotkey that is unset.
			var mas = MySettings.CurrentSettings.MarketActivityWarnings;
			return combination == mas.WarnOnTradeReduceHotkey ||
				   combination == mas.WarnOnTradeCreateHotkey ||
				   combination == mas.WarnOnTradeModifyHotkey ||
				   combination == mas.WarnOnFifoForceCloseHotkey ||
				   combination == mas.WarnOnFifoOpposingHotkey ||
				   combination == mas.WarnOnFifoSimilarHotkey;
		}

		private static bool ShowConfirmFallback(IWin32Window owner)
		{
			return DarkMessageBox.ShowWarning(owner, MyLanguage.CurrentLanguage.WindowHome.CreateThisOrder,
				MyLanguage.CurrentLanguage.GeneralAppLabels.Confirm, DarkDialogButton.YesNo) == DialogResult.Yes;
		}

		/// <summary>
		/// Reads the physical key state at the moment of the call, not the state carried by the
		/// message queue. Where user32 has no such entry (mono outside Windows) no key counts as
		/// held, so the hotkey checks fall back to their prompts.
		/// </summary>
		public static short GetAsyncKeyState(Keys vKey)
		{
			try { return NativeGetAsyncKeyState(vKey); }
			catch (Exception e) when (e is EntryPointNotFoundException || e is DllNotFoundException) { return 0; }
		}

		public static short GetKeyState(int keyCode)
		{
			try { return NativeGetKeyState(keyCode); }
			catch (Exception e) when (e is EntryPointNotFoundException || e is DllNotFoundException) { return 0; }
		}

		[DllImport("user32.dll", EntryPoint = "GetAsyncKeyState")]
		static extern short NativeGetAsyncKeyState(Keys vKey);
		[DllImport("user32.dll", EntryPoint = "GetKeyState")]
		static extern short NativeGetKeyState(int keyCode);

		public static bool ctrlDown = false;
		public static bool altDown = false;
		public static bool shiftDown = false;
	}
}
