/*
 * Maps currency codes, currency pairs, language codes and order types to built-in icon images, and
 * turns an image into a Windows icon. Each lookup normalises case before matching and falls back
 * to a default image instead of returning null for unknown input. GetCurrencyPairImages splits a
 * pair such as "EUR/USD" and passes each side through GetCurrencyImage, which reads the static
 * CurrencyMap table. Size arguments are only compared with 16, so any other value selects the
 * large image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using renlavik.Icons;
using renlavik.Icons.Flags;
using renlavik.Icons.Orders;
using renlavik.Icons.Toolbar;
using PelsaTec.Oracle.Enum;

namespace PelsaTec
{
	public static class CurrencyImageHelper
	{
		// small and large icons per currency
		private static readonly Dictionary<string, (Image small, Image large)> CurrencyMap =
			new Dictionary<string, (Image, Image)>
			{
				// Keys are upper case because GetCurrencyImage upper-cases its input and the
				// dictionary uses the default case-sensitive comparer. "NO PAIR" pairs a 16px
				// image with a 32px toolbar image rather than a 48px one, and CNH reuses the CNY
				// images.
				["NO PAIR"] = (Toolbar16.fxgp_currency_16, Toolbar32.fxgp_currency_32),
				["EUR"] = (Flags16.fxgp_eur_16, Flags48.fxgp_eur_48),
				["USD"] = (Flags16.fxgp_usd_16, Flags48.fxgp_usd_48),
				["CHF"] = (Flags16.fxgp_chf_16, Flags48.fxgp_chf_48),
				["GBP"] = (Flags16.fxgp_gbp_16, Flags48.fxgp_gbp_48),
				["JPY"] = (Flags16.fxgp_jpy_16, Flags48.fxgp_jpy_48),
				["CAD"] = (Flags16.fxgp_cad_16, Flags48.fxgp_cad_48),
				["AUD"] = (Flags16.fxgp_aud_16, Flags48.fxgp_aud_48),
				["NZD"] = (Flags16.fxgp_nzd_16, Flags48.fxgp_nzd_48),
				["ZAR"] = (Flags16.fxgp_zar_16, Flags48.fxgp_zar_48),
				["TRY"] = (Flags16.fxgp_try_16, Flags48.fxgp_try_48),
				["THB"] = (Flags16.fxgp_thb_16, Flags48.fxgp_thb_48),
				["SEK"] = (Flags16.fxgp_sek_16, Flags48.fxgp_sek_48),
				["NOK"] = (Flags16.fxgp_nok_16, Flags48.fxgp_nok_48),
				["MXN"] = (Flags16.fxgp_mxn_16, Flags48.fxgp_mxn_48),
				["HKD"] = (Flags16.fxgp_hkd_16, Flags48.fxgp_hkd_48),
				["DKK"] = (Flags16.fxgp_dkk_16, Flags48.fxgp_dkk_48),
				["CNY"] = (Flags16.fxgp_cny_16, Flags48.fxgp_cny_48),
				["CNH"] = (Flags16.fxgp_cny_16, Flags48.fxgp_cny_48),
				["CZK"] = (Flags16.fxgp_czk_16, Flags48.fxgp_czk_48),
				["PLN"] = (Flags16.fxgp_pln_16, Flags48.fxgp_pln_48),
				["HUF"] = (Flags16.fxgp_huf_16, Flags48.fxgp_huf_48),
				["ILS"] = (Flags16.fxgp_res_ils_16, Flags48.fxgp_res_ils_48),
				["RUB"] = (Flags16.fxgp_rub_16, Flags48.fxgp_rub_48),
				["SGD"] = (Flags16.fxgp_sgd_16, Flags48.fxgp_sgd_48),
				["BTC"] = (Flags16.fxgp_btc_16, Flags48.fxgp_btc_48),
				["LTC"] = (Flags16.fxgp_ltc_16, Flags48.fxgp_ltc_48),
				["DOT"] = (Flags16.fxgp_res_dot_16, Flags48.fxgp_res_dot_48),
				["BNB"] = (Flags16.fxgp_res_bnb_16, Flags48.fxgp_res_bnb_48),
				["INR"] = (Flags16.fxgp_res_inr_16, Flags48.icons8_inr_48),
				["BRL"] = (Flags16.fxgp_res_brl_16, Flags48.fxgp_res_brl_48),
				["SOL"] = (Flags16.fxgp_res_sol_16, Flags48.fxgp_res_sol_48),
				["XAU"] = (Flags16.fxgp_xau_16, Flags48.fxgp_xau_48),
				["XAG"] = (Flags16.fxgp_xag_16, Flags48.fxgp_xag_48),
				["XPD"] = (Flags16.fxgp_xpd_16, Flags48.fxgp_xpd_48),
				["XPT"] = (Flags16.fxgp_xpt_16, Flags48.fxgp_xpt_48),
				["XRP"] = (Flags16.fxgp_res_xrp_16, Flags48.fxgp_res_xrp_48),
				["MATIC"] = (Flags16.fxgp_res_matic_16, Flags48.fxgp_res_matic_48),
				["CORN"] = (Flags16.fxgp_res_corn_16, Flags48.fxgp_res_corn_48),
				["COFFEE"] = (Flags16.fxgp_res_coffee_16, Flags48.fxgp_res_coffee_48),
				["COTTON"] = (Flags16.fxgp_res_cotton_16, Flags48.fxgp_res_cotton_48),
				["WHEAT"] = (Flags16.fxgp_res_wheat_16, Flags48.fxgp_res_wheat_48),
				["SOYBEAN"] = (Flags16.icons8_soy_16, Flags48.icons8_soy_48),
				["ADA"] = (Flags16.fxgp_res_ada_16, Flags48.fxgp_res_ada_48),
				["DOGE"] = (Flags16.fxgp_res_doge_16, Flags48.fxgp_res_doge_48),
				["ETH"] = (Flags16.fxgp_eth_16, Flags48.fxgp_eth_48),
				["BRENT"] = (Flags16.fxgp_res_brent_16, Flags48.fxgp_res_brent_48),
				["NATGAS"] = (Flags16.fxgp_res_natgas_16, Flags48.fxgp_res_natgas_48),
				["WTI"] = (Flags16.fxgp_res_oil_16, Flags48.fxgp_res_oil_48),
			};

		/// <summary>
		///     Returns the 16px flag icon based on language code.
		/// </summary>
		public static Image? ReturnFlagFromCountryCode(string countryCode)
		{
			// The match ignores case because ToLower runs first, using the current culture. A null
			// code throws before the switch. For example, "DE" becomes "de" and returns
			// fxgp_de_16.
			switch (countryCode.ToLower())
			{
				// "american" is matched like the two-letter codes and gives the same image as the
				// fallback.
				case "american": return Flags16.fxgp_usd_16;
				case "en": return Flags16.fxgp_gbp_16;
				case "fr": return Flags16.fxgp_fra_16;
				case "de": return Flags16.fxgp_de_16;
				case "it": return Flags16.fxgp_ita_16;
				case "nl": return Flags16.fxgp_nld_16;
				case "ch": return Flags16.fxgp_chf_16;
				case "da": return Flags16.fxgp_dkk_16;
				case "es": return Flags16.fxgp_esp_16;
				case "pt": return Flags16.fxgp_prt_16;
				case "tr": return Flags16.fxgp_try_16;
				case "pl": return Flags16.fxgp_pln_16;
				case "sv": return Flags16.fxgp_sek_16;
				case "cs": return Flags16.fxgp_czk_16;
				case "hu": return Flags16.fxgp_huf_16;
				case "no": return Flags16.fxgp_nok_16;
				case "fi": return Flags16.fxgp_fin_16;
				case "ro": return Flags16.fxgp_rou_16;
				case "ru": return Flags16.fxgp_rub_16;
				case "bg": return Flags16.fxgp_res_bgr_16;
				case "zh": return Flags16.fxgp_cny_16;
				case "vi": return Flags16.fxgp_flag_vn_16;
				case "ja": return Flags16.fxgp_jpy_16;
				case "hk": return Flags16.fxgp_flag_hk_16;
				case "uk": return Flags16.fxgp_flag_ua_16;
				case "ko": return Flags16.fxgp_flag_kr_16;
				case "tw": return Flags16.fxgp_flag_tw_16;
				case "hi": return Flags16.fxgp_flag_id_16;
				case "el": return Flags16.fxgp_flag_gr_16;
				case "ar": return Flags16.fxgp_flag_ar_16;
				// Any unlisted value, including an empty string, ends here.
				default: return Flags16.fxgp_usd_16; // Fallback flag
			}
		}

		/// <summary>
		///     Returns an image for a currency from the currency map, or a question mark icon if unknown.
		/// </summary>
		public static Image GetCurrencyImage(string currency, int size = 16)
		{
			// This check runs before ToUpperInvariant, so null or blank input returns the
			// question-mark icon instead of throwing.
			if (string.IsNullOrWhiteSpace(currency))
			{
				return size == 16 ? Toolbar16.fxgp_res_question_16 : Toolbar48.fxgp_res_question_48;
			}

			// The input is not trimmed, so " eur" stays unmatched and returns the question-mark
			// icon, while "eur" becomes "EUR" and matches.
			currency = currency.ToUpperInvariant();

			if (CurrencyMap.TryGetValue(currency, out var icon))
			{
				// Size 16 gives the small image. Any other size, such as 32 or 48, gives the large
				// one, which is 32px for "NO PAIR".
				return size == 16 ? icon.small : icon.large;
			}

			return size == 16 ? Toolbar16.fxgp_res_question_16 : Toolbar48.fxgp_res_question_48;
		}

		/// <summary>
		/// Returns the base-currency image and passes the quote-currency image out through second.
		/// second is set before the first return, so every path assigns it.
		/// </summary>
		public static Image GetCurrencyPairImages(string pair, out Image second, int size = 16)
		{
			// default fallback image
			second = size == 16 ? Flags16.fxgp_usd_16 : Flags48.fxgp_usd_48;

			// For an empty or blank pair, both the return value and second are the USD flag, not
			// the question-mark icon.
			if (string.IsNullOrWhiteSpace(pair))
			{
				return second;
			}

			// Split always returns at least one element, so parts[0] exists. For example,
			// "eur/usd" gives base "EUR" and quote "USD". "EURUSD" has no slash, so the quote is
			// "" and both sides get the question-mark icon. Anything after a second slash is
			// ignored.
			string[]? parts = pair.Split('/');
			string? baseCurrency = parts.Length > 0 ? parts[0].ToUpperInvariant() : "";
			string? quoteCurrency = parts.Length > 1 ? parts[1].ToUpperInvariant() : "";

			Image? firstImg = GetCurrencyImage(baseCurrency, size);
			second = GetCurrencyImage(quoteCurrency, size);

			return firstImg;
		}

		/// <summary>
		///     Return application icon images for order type ENUM.
		/// </summary>
		public static Image returnOrderTypeImage(OrderEnums.OrderType orderType)
		{
			// The result is always a 16px icon. Enum values not listed fall back to the Buy icon.
			switch (orderType)
			{
				case OrderEnums.OrderType.Buy: return orderTypes.fxgp_res_buy_16;
				case OrderEnums.OrderType.BuyLimit: return orderTypes.fxgp_res_buy_limit_16;
				case OrderEnums.OrderType.BuyStop: return orderTypes.fxgp_res_buy_stop_16;
				case OrderEnums.OrderType.Sell: return orderTypes.fxgp_res_sell_16;
				case OrderEnums.OrderType.SellLimit: return orderTypes.fxgp_res_sell_limit_16;
				case OrderEnums.OrderType.SellStop: return orderTypes.fxgp_res_sell_stop_16;
				default: return orderTypes.fxgp_res_buy_16; // Fallback icon
			}
		}

		/// <summary>
		///     Return application icon images for order type RESPONSE STRING.
		/// </summary>
		public static Image returnOrderTypeImage(string orderTypeString)
		{
			// Trim and invariant lower-casing let " Buy Limit " match "buy limit". Inner spacing
			// must still be exactly one space, so "buylimit" falls back to the Buy icon. A null
			// string throws.
			switch (orderTypeString.Trim().ToLowerInvariant())
			{
				case "buy": return orderTypes.fxgp_res_buy_16;
				case "buy limit": return orderTypes.fxgp_res_buy_limit_16;
				case "buy stop": return orderTypes.fxgp_res_buy_stop_16;
				case "sell": return orderTypes.fxgp_res_sell_16;
				case "sell limit": return orderTypes.fxgp_res_sell_limit_16;
				case "sell stop": return orderTypes.fxgp_res_sell_stop_16;
				default: return orderTypes.fxgp_res_buy_16; // fallback icon
			}
		}

		/// <summary>
		///     Use this to convert a Bitmap to Icon.
		/// </summary>
		/// <param name="img"></param>
		/// <returns></returns>
		public static Icon ConvertImageToIcon(Image img)
		{
			// The image is copied into a Bitmap because GetHicon is a Bitmap method and img can be
			// any Image. The copy is disposed when the method returns, after the icon handle has
			// been created from it.
			using var b = new Bitmap(img);
			return Icon.FromHandle(b.GetHicon());
		}
	}
}
