// Stand-in for the broker's v20-style REST API (paths under /v3) on 127.0.0.1: accounts, instruments with moving
// prices, market/limit/stop orders, trades, TP/SL/trailing stops, positions, transactions and changes; and, as the
// signal provider of price-list accounts, each account's signals (/v3/accounts/{id}/signals).
// All state lives in memory; one lock guards it.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PelsaTec.StandIn
{
    internal class Instr
    {
        public string Name;
        public int Precision;
        public decimal Mid, Spread;
        public DateTime Time = DateTime.UtcNow;
        public decimal Bid => Math.Round(Mid - Spread / 2, Precision);
        public decimal Ask => Math.Round(Mid + Spread / 2, Precision);
        public decimal Pip => Precision == 3 ? 0.01m : 0.0001m;
        public string Display => Name.Replace('_', '/');
    }

    internal class Acct
    {
        public string Id, Token, Alias, Currency = "USD", Created;
        public decimal Balance, Pl;
        public long LastTx;
        public List<JObject> Txs = new List<JObject>(), Signals = new List<JObject>();
        public SortedDictionary<long, Trade> Trades = new SortedDictionary<long, Trade>();
        public SortedDictionary<long, Order> Orders = new SortedDictionary<long, Order>();
    }

    internal class Trade
    {
        public long Id;
        public Instr I;
        public decimal Price, Initial, Units, Realized, ClosedUnits, CloseSum;
        public string OpenTime, CloseTime;
        public Order TP, SL, TSL;
        public bool Open => Units != 0;
    }

    internal class Order
    {
        public long Id, TradeId, Replaces, ReplacedBy, FillTx, CancelTx, TradeOpened;
        public string Type, State = "PENDING", CreateTime, Tif = "GTC", GtdTime, PositionFill = "DEFAULT", FilledTime, CancelledTime;
        public Instr I;
        public decimal Units;
        public decimal? Price, Bound, Distance, Tsv;
        public JObject TpOnFill, SlOnFill, TslOnFill, ClientExt;
        public bool Entry => Type == "MARKET" || Type == "LIMIT" || Type == "STOP";
    }

    internal class Broker
    {
        public readonly object Sync = new object();
        public readonly Dictionary<string, Instr> Instruments = new Dictionary<string, Instr>(StringComparer.OrdinalIgnoreCase);
        public readonly Dictionary<string, Acct> Accounts = new Dictionary<string, Acct>();
        public bool MovePrices = true, Maintenance;
        /// <summary>
        /// One fixed margin rate serves every instrument and account here, while the real v20 API
        /// reports a margin rate for each instrument and each account, and these can differ by
        /// currency pair.
        /// </summary>
        public const decimal MarginRate = 0.02m;
        long nextId = 1000;
        readonly Random rnd = new Random();
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly string[][] Deps = { new[] { "takeProfit", "TAKE_PROFIT", "takeProfitOrder" }, new[] { "stopLoss", "STOP_LOSS", "stopLossOrder" }, new[] { "trailingStopLoss", "TRAILING_STOP_LOSS", "trailingStopLossOrder" } };

        public Broker()
        {
            SetPrice("EUR_USD", 1.08500m, 1.08512m);
            SetPrice("GBP_USD", 1.27000m, 1.27015m);
            SetPrice("USD_JPY", 151.200m, 151.215m);
            SetPrice("EUR_GBP", 0.85400m, 0.85414m);
            SetPrice("AUD_USD", 0.65500m, 0.65512m);
            SetPrice("USD_CHF", 0.90100m, 0.90115m);
            SetPrice("USD_CAD", 1.35600m, 1.35616m);
        }

        // ---------- seeding ----------
        public void SetPrice(string name, decimal bid, decimal ask)
        {
            lock (Sync)
            {
                name = name.Replace('/', '_').ToUpperInvariant();
                if (!Instruments.TryGetValue(name, out var i))
                    Instruments[name] = i = new Instr { Name = name, Precision = name.Contains("JPY") ? 3 : 5 };
                i.Mid = (bid + ask) / 2; i.Spread = ask - bid; i.Time = DateTime.UtcNow;
            }
        }

        public void AddAccount(string token, string id, decimal balance, string alias)
        {
            lock (Sync)
            {
                var a = new Acct { Id = id, Token = token, Alias = alias ?? id, Created = Now() };
                Accounts[id] = a;
                a.Balance = balance;
                Tx(a, 0, "TRANSFER_FUNDS", new JObject { ["amount"] = M(balance), ["fundingReason"] = "CLIENT_FUNDING", ["accountBalance"] = M(balance) });
                Signal(a, "EUR_USD", "LimitBuy", -20); Signal(a, "GBP_USD", "LimitSell", 20); Signal(a, "USD_JPY", "StopBuy", 15);
            }
        }

        // A signal of the provider: a staged order some pips off the instrument's price now, with its take profit and stop loss.
        void Signal(Acct a, string name, string type, int pips)
        {
            var i = Instruments[name];
            int side = type.EndsWith("Buy") ? 1 : -1;
            decimal entry = Math.Round(i.Mid + pips * i.Pip, i.Precision);
            a.Signals.Add(new JObject
            {
                ["Id"] = ++nextId, ["Instrument"] = i.Display, ["OrderType"] = type, ["EntryPrice"] = entry, ["VolumeSize"] = 10000, ["TakeProfitPrice"] = entry + side * 40 * i.Pip,
                ["StopLossPrice"] = entry - side * 20 * i.Pip, ["CreatedOn"] = DateTime.UtcNow, ["ExpiresOn"] = DateTime.UtcNow.AddDays(1), ["ProviderId"] = "standin", ["Note"] = type + " " + i.Display + " " + P(i, entry)
            });
        }

        // ---------- formatting ----------
        public static string Now() => Time(DateTime.UtcNow);
        /// <summary>
        /// Times carry seven fractional digits, the most a DateTime holds, while the real v20 API
        /// writes nine, so the fractions here are shorter than in its answers.
        /// </summary>
        public static string Time(DateTime t) => t.ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss.fffffff'Z'", Inv);
        static string M(decimal v) => Math.Round(v, 4).ToString("0.0000", Inv);
        static string U(decimal v) => v.ToString("0", Inv);
        static string P(Instr i, decimal v) => Math.Round(v, i.Precision).ToString("F" + i.Precision, Inv);
        static decimal? Dec(JToken t) => t == null || t.Type == JTokenType.Null ? (decimal?)null : decimal.Parse((string)t, NumberStyles.Float, Inv);
        static JObject Err(int status, Acct a, string code, string msg) => new JObject { ["_status"] = status, ["errorCode"] = code, ["errorMessage"] = msg, ["lastTransactionID"] = (a?.LastTx ?? 0).ToString() };

        // ---------- prices ----------
        public Instr Find(string name) => name != null && Instruments.TryGetValue(name.Replace('/', '_'), out var i) ? i : null;

        decimal Qf(Instr i, string home = "USD")
        {
            var quote = i.Name.Split('_')[1];
            if (quote == home) return 1;
            if (Instruments.TryGetValue(quote + "_" + home, out var x)) return x.Mid;
            if (Instruments.TryGetValue(home + "_" + quote, out x)) return 1 / x.Mid;
            return 1;
        }

        /// <summary>
        /// Prices take a small random step only when a request or stream tick calls this, rather
        /// than following a market, and pending orders, dependents and GTD expiries are checked
        /// only then, so nothing fills or expires between calls, unlike on the real service.
        /// </summary>
        public void Tick()
        {
            if (MovePrices)
                foreach (var i in Instruments.Values)
                {
                    i.Mid = Math.Round(i.Mid + (decimal)(rnd.NextDouble() - 0.5) * i.Pip * 0.6m, i.Precision + 1);
                    i.Time = DateTime.UtcNow;
                }
            foreach (var a in Accounts.Values) CheckTriggers(a);
        }

        public JObject PriceJson(Instr i)
        {
            // Both conversion factors come from the same mid prices, so positiveUnits always
            // equals negativeUnits here, while the real v20 API derives them from opposite sides
            // of the price, so they usually differ slightly.
            var qf = Qf(i).ToString("0.########", Inv);
            return new JObject
            {
                ["type"] = "PRICE", ["time"] = Time(i.Time), ["bids"] = new JArray(new JObject { ["price"] = P(i, i.Bid), ["liquidity"] = 10000000 }),
                ["asks"] = new JArray(new JObject { ["price"] = P(i, i.Ask), ["liquidity"] = 10000000 }), ["closeoutBid"] = P(i, i.Bid), ["closeoutAsk"] = P(i, i.Ask),
                ["status"] = "tradeable", ["tradeable"] = true, ["quoteHomeConversionFactors"] = new JObject { ["positiveUnits"] = qf, ["negativeUnits"] = qf }, ["instrument"] = i.Name
            };
        }

        // ---------- account figures ----------
        decimal Upl(Trade t) => ((t.Units > 0 ? t.I.Bid : t.I.Ask) - t.Price) * t.Units * Qf(t.I);
        decimal Margin(Trade t) => Math.Abs(t.Units) * t.I.Mid * Qf(t.I) * MarginRate;
        IEnumerable<Trade> OpenTrades(Acct a) => a.Trades.Values.Where(t => t.Open);
        IEnumerable<Order> Pending(Acct a) => a.Orders.Values.Where(o => o.State == "PENDING");

        public JObject Summary(Acct a)
        {
            // Financing, commission and guaranteed execution fees are always zero in this stub and
            // open trades accrue nothing while held, while on the real v20 API open trades accrue
            // financing that shows in these figures.
            decimal upl = OpenTrades(a).Sum(Upl), mu = OpenTrades(a).Sum(Margin), nav = a.Balance + upl;
            decimal pv = OpenTrades(a).Sum(t => Math.Abs(t.Units) * t.I.Mid * Qf(t.I));
            return new JObject
            {
                ["id"] = a.Id, ["alias"] = a.Alias, ["currency"] = a.Currency, ["balance"] = M(a.Balance), ["createdByUserID"] = 1, ["createdTime"] = a.Created,
                ["pl"] = M(a.Pl), ["resettablePL"] = M(a.Pl), ["financing"] = "0.0000", ["commission"] = "0.0000", ["guaranteedExecutionFees"] = "0.0000",
                ["marginRate"] = MarginRate.ToString(Inv), ["openTradeCount"] = OpenTrades(a).Count(), ["openPositionCount"] = OpenTrades(a).Select(t => t.I).Distinct().Count(),
                ["pendingOrderCount"] = Pending(a).Count(), ["hedgingEnabled"] = false, ["unrealizedPL"] = M(upl), ["NAV"] = M(nav), ["marginUsed"] = M(mu),
                ["marginAvailable"] = M(Math.Max(0, nav - mu)), ["positionValue"] = M(pv), ["marginCloseoutUnrealizedPL"] = M(upl), ["marginCloseoutNAV"] = M(nav),
                ["marginCloseoutMarginUsed"] = M(mu), ["marginCloseoutPercent"] = nav > 0 ? (mu / 2 / nav).ToString("0.00000", Inv) : "0.00000",
                ["withdrawalLimit"] = M(Math.Max(0, nav - mu)), ["lastTransactionID"] = a.LastTx.ToString()
            };
        }

        // Answer of the MetaTrader bridge (pipe): the first account's figures.
        public JObject BridgeAnswer(string address)
        {
            lock (Sync)
            {
                if (string.IsNullOrWhiteSpace(address)) return new JObject { ["success"] = false, ["error"] = "No terminal address received.", ["data"] = null };
                var a = Accounts.Values.FirstOrDefault();
                if (a == null) return new JObject { ["success"] = false, ["error"] = "No account is logged in at " + address.Trim() + ".", ["data"] = null };
                Tick();
                var s = Summary(a);
                return new JObject
                {
                    ["success"] = true, ["error"] = null,
                    ["data"] = new JObject
                    {
                        ["alias"] = a.Alias, ["balance"] = Math.Round(a.Balance, 2), ["currency"] = a.Currency, ["pl"] = (decimal)s["unrealizedPL"],
                        ["marginUsed"] = (decimal)s["marginUsed"], ["marginAvailable"] = (decimal)s["marginAvailable"], ["openTradeCount"] = (int)s["openTradeCount"]
                    }
                };
            }
        }

        // ---------- JSON of entities ----------
        JObject OrderJson(Order o)
        {
            var j = new JObject { ["id"] = o.Id.ToString(), ["createTime"] = o.CreateTime, ["type"] = o.Type, ["state"] = o.State };
            if (o.Entry)
            {
                j["instrument"] = o.I.Name; j["units"] = U(o.Units);
                if (o.Price != null) j["price"] = P(o.I, o.Price.Value);
                if (o.Bound != null) j["priceBound"] = P(o.I, o.Bound.Value);
                j["timeInForce"] = o.Tif; j["positionFill"] = o.PositionFill; j["triggerCondition"] = "DEFAULT";
                if (o.TpOnFill != null) j["takeProfitOnFill"] = o.TpOnFill;
                if (o.SlOnFill != null) j["stopLossOnFill"] = o.SlOnFill;
                if (o.TslOnFill != null) j["trailingStopLossOnFill"] = o.TslOnFill;
            }
            else
            {
                j["tradeID"] = o.TradeId.ToString();
                if (o.Price != null) j["price"] = P(o.I, o.Price.Value);
                if (o.Distance != null) j["distance"] = P(o.I, o.Distance.Value);
                if (o.Tsv != null) j["trailingStopValue"] = P(o.I, o.Tsv.Value);
                j["timeInForce"] = o.Tif; j["triggerCondition"] = "DEFAULT";
            }
            if (o.GtdTime != null) j["gtdTime"] = o.GtdTime;
            if (o.Replaces != 0) j["replacesOrderID"] = o.Replaces.ToString();
            if (o.ClientExt != null) j["clientExtensions"] = o.ClientExt;
            if (o.FillTx != 0) { j["fillingTransactionID"] = o.FillTx.ToString(); j["filledTime"] = o.FilledTime; }
            if (o.TradeOpened != 0) j["tradeOpenedID"] = o.TradeOpened.ToString();
            if (o.CancelTx != 0) { j["cancellingTransactionID"] = o.CancelTx.ToString(); j["cancelledTime"] = o.CancelledTime; }
            if (o.ReplacedBy != 0) j["replacedByOrderID"] = o.ReplacedBy.ToString();
            return j;
        }

        JObject TradeJson(Trade t, bool full)
        {
            var j = new JObject
            {
                ["id"] = t.Id.ToString(), ["instrument"] = t.I.Name, ["price"] = P(t.I, t.Price), ["openTime"] = t.OpenTime, ["state"] = t.Open ? "OPEN" : "CLOSED",
                ["initialUnits"] = U(t.Initial), ["initialMarginRequired"] = M(Math.Abs(t.Initial) * t.Price * Qf(t.I) * MarginRate), ["currentUnits"] = U(t.Units),
                ["realizedPL"] = M(t.Realized), ["unrealizedPL"] = M(t.Open ? Upl(t) : 0), ["marginUsed"] = M(t.Open ? Margin(t) : 0),
                ["financing"] = "0.0000", ["dividendAdjustment"] = "0.0000"
            };
            if (t.ClosedUnits > 0) j["averageClosePrice"] = P(t.I, t.CloseSum / t.ClosedUnits);
            if (!t.Open) j["closeTime"] = t.CloseTime;
            for (int k = 0; k < 3; k++)
            {
                var o = k == 0 ? t.TP : k == 1 ? t.SL : t.TSL;
                if (o == null) continue;
                if (full) j[Deps[k][2]] = OrderJson(o); else j[Deps[k][2] + "ID"] = o.Id.ToString();
            }
            return j;
        }

        JObject PositionJson(Acct a, Instr i)
        {
            var ts = a.Trades.Values.Where(t => t.I == i).ToList();
            JObject Side(int sign)
            {
                var open = ts.Where(t => t.Open && Math.Sign(t.Units) == sign).ToList();
                decimal units = open.Sum(t => t.Units);
                var s = new JObject { ["units"] = U(units), ["pl"] = M(ts.Where(t => Math.Sign(t.Initial) == sign).Sum(t => t.Realized)), ["unrealizedPL"] = M(open.Sum(Upl)), ["resettablePL"] = "0.0000", ["financing"] = "0.0000" };
                if (units != 0) { s["averagePrice"] = P(i, open.Sum(t => t.Price * t.Units) / units); s["tradeIDs"] = new JArray(open.Select(t => t.Id.ToString())); }
                return s;
            }
            var open2 = ts.Where(t => t.Open).ToList();
            return new JObject
            {
                ["instrument"] = i.Name, ["pl"] = M(ts.Sum(t => t.Realized)), ["unrealizedPL"] = M(open2.Sum(Upl)), ["marginUsed"] = M(open2.Sum(Margin)),
                ["resettablePL"] = M(ts.Sum(t => t.Realized)), ["financing"] = "0.0000", ["commission"] = "0.0000", ["long"] = Side(1), ["short"] = Side(-1)
            };
        }

        // ---------- transactions ----------
        JObject Tx(Acct a, long batch, string type, JObject fields, long id = 0)
        {
            if (id == 0) id = ++nextId;
            var j = new JObject { ["id"] = id.ToString(), ["time"] = Now(), ["userID"] = 1, ["accountID"] = a.Id, ["batchID"] = (batch == 0 ? id : batch).ToString(), ["type"] = type };
            foreach (var p in fields.Properties()) j[p.Name] = p.Value;
            a.Txs.Add(j); a.LastTx = Math.Max(a.LastTx, id);
            return j;
        }

        JObject CreateTx(Acct a, Order o, string reason, long batch, JObject extra = null)
        {
            o.Id = ++nextId; o.CreateTime = Now();
            if (o.Type != "MARKET") a.Orders[o.Id] = o;
            var f = OrderJson(o);
            foreach (var k in new[] { "id", "createTime", "type", "state" }) f.Remove(k);
            f["reason"] = reason;
            if (extra != null) foreach (var p in extra.Properties()) f[p.Name] = p.Value;
            return Tx(a, batch, o.Type + "_ORDER", f, o.Id);
        }

        JObject Cancel(Acct a, Order o, string reason, long batch)
        {
            var tx = Tx(a, batch, "ORDER_CANCEL", new JObject { ["orderID"] = o.Id.ToString(), ["reason"] = reason });
            o.State = "CANCELLED"; o.CancelTx = long.Parse((string)tx["id"]); o.CancelledTime = (string)tx["time"];
            Detach(a, o);
            return tx;
        }

        void Detach(Acct a, Order o)
        {
            if (o.TradeId != 0 && a.Trades.TryGetValue(o.TradeId, out var t))
            {
                if (t.TP == o) t.TP = null;
                if (t.SL == o) t.SL = null;
                if (t.TSL == o) t.TSL = null;
            }
        }

        Order FromSpec(JObject s, string type, Instr i)
        {
            var o = new Order
            {
                Type = type, I = i, Units = Dec(s["units"]) ?? 0, Price = Dec(s["price"]), Bound = Dec(s["priceBound"]), Distance = Dec(s["distance"]),
                Tif = (string)s["timeInForce"] ?? (type == "MARKET" ? "FOK" : "GTC"), GtdTime = (string)s["gtdTime"], PositionFill = (string)s["positionFill"] ?? "DEFAULT",
                TpOnFill = s["takeProfitOnFill"] as JObject, SlOnFill = s["stopLossOnFill"] as JObject, TslOnFill = s["trailingStopLossOnFill"] as JObject,
                ClientExt = s["clientExtensions"] as JObject
            };
            return o;
        }

        // A take profit, stop loss or trailing stop attached to a trade.
        JObject NewDependent(Acct a, Trade t, string type, JObject spec, long batch, string reason, Order replaces)
        {
            var o = FromSpec(spec, type, t.I);
            o.TradeId = t.Id; o.Units = 0; o.PositionFill = null;
            if (type == "TRAILING_STOP_LOSS") { o.Price = null; o.Tsv = t.Units > 0 ? t.I.Bid - o.Distance : t.I.Ask + o.Distance; }
            else o.Distance = null;
            if (replaces != null) o.Replaces = replaces.Id;
            var tx = CreateTx(a, o, reason, batch);
            if (replaces != null) replaces.ReplacedBy = o.Id;
            if (type == "TAKE_PROFIT") t.TP = o; else if (type == "STOP_LOSS") t.SL = o; else t.TSL = o;
            return tx;
        }

        static string CheckDependent(string type, JObject spec)
        {
            if (spec == null) return null;
            // Only a positive distance is required here; the minimum and maximum trailing stop
            // distances that Instrs lists are never enforced, while the real v20 API rejects
            // distances outside them.
            if (type == "TRAILING_STOP_LOSS") return (Dec(spec["distance"]) ?? 0) > 0 ? null : "TRAILING_STOP_LOSS_ORDER_DISTANCE_MISSING";
            return (Dec(spec["price"]) ?? 0) > 0 ? null : type + "_ORDER_PRICE_MISSING";
        }

        // Fills an order at the current price: reduces the candidate trades first in first out, then opens a trade
        // with what is left (when allowed), books the realized P/L into the balance, and attaches the on-fill orders.
        JObject Fill(Acct a, Order o, decimal units, string reason, long batch, IEnumerable<Trade> cands, bool allowOpen)
        {
            var i = o.I;
            // The whole order fills at the single best bid or ask, whatever its size, because
            // liquidity is never consumed here, so fullVWAP always equals price, while the real
            // v20 API can fill across several price levels.
            decimal price = units > 0 ? i.Ask : i.Bid, remaining = units, pl = 0, qf = Qf(i), half = Math.Round(i.Spread / 2 * Math.Abs(units) * qf, 4);
            long fid = ++nextId;
            string now = Now();
            var closedArr = new JArray(); JObject reduced = null, opened = null;
            var closedTrades = new List<Trade>();
            foreach (var t in cands.Where(t => t.Open && Math.Sign(t.Units) == -Math.Sign(units)).OrderBy(t => t.Id).ToList())
            {
                if (remaining == 0) break;
                decimal take = Math.Min(Math.Abs(remaining), Math.Abs(t.Units)) * Math.Sign(t.Units);
                decimal rpl = Math.Round((price - t.Price) * take * qf, 4);
                t.Units -= take; t.Realized += rpl; t.ClosedUnits += Math.Abs(take); t.CloseSum += price * Math.Abs(take);
                remaining += take; pl += rpl;
                var e = new JObject { ["tradeID"] = t.Id.ToString(), ["units"] = U(-take), ["price"] = P(i, price), ["realizedPL"] = M(rpl), ["financing"] = "0.0000", ["guaranteedExecutionFee"] = "0.0000", ["halfSpreadCost"] = M(i.Spread / 2 * Math.Abs(take) * qf) };
                if (t.Units == 0) { t.CloseTime = now; closedArr.Add(e); closedTrades.Add(t); } else reduced = e;
            }
            Trade nt = null;
            if (allowOpen && remaining != 0)
            {
                nt = new Trade { Id = fid, I = i, Price = price, Initial = remaining, Units = remaining, OpenTime = now };
                a.Trades[fid] = nt;
                opened = new JObject { ["tradeID"] = fid.ToString(), ["units"] = U(remaining), ["price"] = P(i, price), ["guaranteedExecutionFee"] = "0.0000", ["halfSpreadCost"] = M(i.Spread / 2 * Math.Abs(remaining) * qf), ["initialMarginRequired"] = M(Margin(nt)) };
            }
            else units -= remaining;
            a.Balance += pl; a.Pl += pl;
            var f = new JObject
            {
                ["orderID"] = o.Id.ToString(), ["instrument"] = i.Name, ["units"] = U(units), ["requestedUnits"] = U(units), ["price"] = P(i, price), ["fullVWAP"] = P(i, price),
                ["fullPrice"] = new JObject { ["type"] = "PRICE", ["bids"] = new JArray(new JObject { ["price"] = P(i, i.Bid), ["liquidity"] = "10000000" }), ["asks"] = new JArray(new JObject { ["price"] = P(i, i.Ask), ["liquidity"] = "10000000" }), ["closeoutBid"] = P(i, i.Bid), ["closeoutAsk"] = P(i, i.Ask) },
                ["reason"] = reason, ["pl"] = M(pl), ["quotePL"] = M(qf == 0 ? 0 : pl / qf), ["financing"] = "0.0000", ["commission"] = "0.0000", ["guaranteedExecutionFee"] = "0.0000",
                ["accountBalance"] = M(a.Balance), ["halfSpreadCost"] = M(half)
            };
            if (opened != null) f["tradeOpened"] = opened;
            if (closedArr.Count > 0) f["tradesClosed"] = closedArr;
            if (reduced != null) f["tradeReduced"] = reduced;
            var tx = Tx(a, batch, "ORDER_FILL", f, fid);
            o.State = "FILLED"; o.FillTx = fid; o.FilledTime = now; if (nt != null) o.TradeOpened = fid;
            Detach(a, o);
            foreach (var t in closedTrades)
                foreach (var d in new[] { t.TP, t.SL, t.TSL }.Where(d => d != null)) Cancel(a, d, "LINKED_TRADE_CLOSED", batch);
            if (nt != null)
            {
                if (o.TpOnFill != null) NewDependent(a, nt, "TAKE_PROFIT", o.TpOnFill, batch, "ON_FILL", null);
                if (o.SlOnFill != null) NewDependent(a, nt, "STOP_LOSS", o.SlOnFill, batch, "ON_FILL", null);
                if (o.TslOnFill != null) NewDependent(a, nt, "TRAILING_STOP_LOSS", o.TslOnFill, batch, "ON_FILL", null);
            }
            return tx;
        }

        IEnumerable<Trade> Opposite(Acct a, Order o) => o.PositionFill == "OPEN_ONLY" ? Enumerable.Empty<Trade>() : OpenTrades(a).Where(t => t.I == o.I);

        // Pending orders fill (or expire) when the price reaches them.
        void CheckTriggers(Acct a)
        {
            foreach (var o in Pending(a).ToList())
            {
                if (o.State != "PENDING") continue;
                var i = o.I;
                long b = nextId + 1;
                if (o.Tif == "GTD" && DateTime.TryParse(o.GtdTime, Inv, DateTimeStyles.AdjustToUniversal, out var gtd) && gtd < DateTime.UtcNow) { Cancel(a, o, "TIME_IN_FORCE_EXPIRED", b); continue; }
                if (o.Entry)
                {
                    bool buy = o.Units > 0, hit = o.Type == "LIMIT" ? (buy ? i.Ask <= o.Price : i.Bid >= o.Price) : (buy ? i.Ask >= o.Price : i.Bid <= o.Price);
                    if (!hit) continue;
                    if (o.Bound != null && (buy ? i.Ask > o.Bound : i.Bid < o.Bound)) { Cancel(a, o, "BOUNDS_VIOLATION", b); continue; }
                    Fill(a, o, o.Units, o.Type + "_ORDER", b, Opposite(a, o), o.PositionFill != "REDUCE_ONLY");
                    continue;
                }
                if (!a.Trades.TryGetValue(o.TradeId, out var t) || !t.Open) continue;
                bool lng = t.Units > 0, fire;
                if (o.Type == "TRAILING_STOP_LOSS")
                {
                    o.Tsv = lng ? Math.Max(o.Tsv.Value, i.Bid - o.Distance.Value) : Math.Min(o.Tsv.Value, i.Ask + o.Distance.Value);
                    fire = lng ? i.Bid <= o.Tsv : i.Ask >= o.Tsv;
                }
                else if (o.Type == "TAKE_PROFIT") fire = lng ? i.Bid >= o.Price : i.Ask <= o.Price;
                else fire = lng ? i.Bid <= o.Price : i.Ask >= o.Price;
                if (fire) Fill(a, o, -t.Units, o.Type + "_ORDER", b, new[] { t }, false);
            }
        }

        // ---------- REST ----------
        // seg: the path after /v3, decoded. Returns the JSON body; a "_status" field (removed by the caller) sets the HTTP status.
        public JToken Handle(string method, string[] seg, NameValueCollection q, string token, JObject body)
        {
            lock (Sync)
            {
                var err = Authorize(token, seg.Length > 1 && seg[0] == "accounts" ? seg[1] : null, out var a);
                if (err != null) return err;
                Tick();
                if (seg.Length == 1 && seg[0] == "accounts" && method == "GET")
                    return new JObject { ["accounts"] = new JArray(Accounts.Values.Where(x => x.Token == token).Select(x => new JObject { ["id"] = x.Id, ["tags"] = new JArray() })) };
                if (a == null) return Err(404, null, "NOT_FOUND", "The requested resource was not found.");
                var p = seg.Skip(2).ToArray();
                string r = method + " " + (p.Length > 0 ? p[0] : "") + (p.Length > 1 ? "/*" : "") + (p.Length > 2 ? "/" + string.Join("/", p.Skip(2)) : "");
                long id = p.Length > 1 && long.TryParse(p[1], out var n) ? n : -1;
                switch (r)
                {
                    // Both the bare account path and the summary path answer with the summary
                    // fields only, while the real v20 API's account details also carry the open
                    // trades, pending orders and positions as lists.
                    case "GET ": return new JObject { ["account"] = Summary(a), ["lastTransactionID"] = a.LastTx.ToString() };
                    case "GET summary": return new JObject { ["account"] = Summary(a), ["lastTransactionID"] = a.LastTx.ToString() };
                    case "GET instruments": return Instrs(a);
                    case "GET changes": return Changes(a, q["sinceTransactionID"]);
                    case "GET openTrades": return new JObject { ["trades"] = new JArray(OpenTrades(a).OrderByDescending(t => t.Id).Select(t => TradeJson(t, true))), ["lastTransactionID"] = a.LastTx.ToString() };
                    case "GET pendingOrders": return new JObject { ["orders"] = new JArray(Pending(a).OrderByDescending(o => o.Id).Select(OrderJson)), ["lastTransactionID"] = a.LastTx.ToString() };
                    case "GET pricing": return Pricing(a, q["instruments"]);
                    case "GET signals": return new JArray(a.Signals);
                    case "POST orders": return PostOrder(a, body);
                    case "PUT orders/*": return ReplaceOrder(a, id, body);
                    case "PUT orders/*/cancel": return CancelOrder(a, id);
                    case "PUT trades/*/close": return CloseTrade(a, id, body);
                    case "PUT trades/*/orders": return TradeOrders(a, id, body);
                }
                if (method == "PUT" && p.Length >= 3 && p[0] == "positions" && p[p.Length - 1] == "close")
                    return ClosePosition(a, string.Join("_", p.Skip(1).Take(p.Length - 2)), body);
                return Err(404, a, "NOT_FOUND", "The requested resource was not found.");
            }
        }

        public JObject Authorize(string token, string acctId, out Acct a)
        {
            a = null;
            if (Maintenance) return new JObject { ["_status"] = 503, ["errorMessage"] = "System under maintenance, please try again later." };
            if (string.IsNullOrEmpty(token) || !Accounts.Values.Any(x => x.Token == token))
                return new JObject { ["_status"] = 401, ["errorMessage"] = "Insufficient authorization to perform request." };
            if (acctId == null) return null;
            if (!Accounts.TryGetValue(acctId, out a)) return new JObject { ["_status"] = 400, ["errorMessage"] = "Invalid value specified for 'accountID'" };
            if (a.Token != token) { a = null; return new JObject { ["_status"] = 403, ["errorMessage"] = "The provided request was forbidden." }; }
            return null;
        }

        JObject Instrs(Acct a) => new JObject
        {
            ["instruments"] = new JArray(Instruments.Values.Select(i => new JObject
            {
                ["name"] = i.Name, ["type"] = "CURRENCY", ["displayName"] = i.Display, ["pipLocation"] = -(i.Precision - 1), ["displayPrecision"] = i.Precision,
                ["tradeUnitsPrecision"] = 0, ["minimumTradeSize"] = "1", ["maximumTrailingStopDistance"] = P(i, i.Pip * 10000), ["minimumTrailingStopDistance"] = P(i, i.Pip * 5),
                ["maximumPositionSize"] = "0", ["maximumOrderUnits"] = "100000000", ["marginRate"] = MarginRate.ToString(Inv)
            })),
            ["lastTransactionID"] = a.LastTx.ToString()
        };

        JObject Pricing(Acct a, string list)
        {
            if (string.IsNullOrWhiteSpace(list)) return Err(400, a, "INVALID_PARAMETER", "Invalid value specified for 'instruments'");
            var arr = new JArray();
            foreach (var name in list.Split(','))
            {
                var i = Find(name.Trim());
                if (i == null) return Err(400, a, "INVALID_INSTRUMENT", "Invalid value specified for 'instruments'");
                arr.Add(PriceJson(i));
            }
            return new JObject { ["time"] = Now(), ["prices"] = arr };
        }

        // For the stream: checks the request and returns the instruments, or an error.
        public JObject StreamStart(string token, string acctId, string list, out List<Instr> instrs)
        {
            instrs = null;
            lock (Sync)
            {
                var err = Authorize(token, acctId, out var a);
                if (err != null) return err;
                if (string.IsNullOrWhiteSpace(list)) return Err(400, a, "INVALID_PARAMETER", "Invalid value specified for 'instruments'");
                instrs = list.Split(',').Select(s => Find(s.Trim())).ToList();
                if (instrs.Contains(null)) { instrs = null; return Err(400, a, "INVALID_INSTRUMENT", "Invalid value specified for 'instruments'"); }
                return null;
            }
        }

        public List<JObject> StreamTick(List<Instr> instrs)
        {
            lock (Sync) { Tick(); return instrs.Select(PriceJson).ToList(); }
        }

        JObject Changes(Acct a, string sinceText)
        {
            if (!long.TryParse(sinceText, out var since) || since > a.LastTx) return Err(400, a, "INVALID_PARAMETER", "Invalid value specified for 'sinceTransactionID'");
            var txs = a.Txs.Where(t => long.Parse((string)t["id"]) > since).ToList();
            var created = new List<long>(); var cancelled = new List<long>(); var filled = new List<long>();
            var opened = new List<long>(); var reducedIds = new List<long>(); var closed = new List<long>(); var instrs = new HashSet<Instr>();
            foreach (var t in txs)
            {
                string type = (string)t["type"];
                if (type == "ORDER_CANCEL") cancelled.Add((long)t["orderID"]);
                else if (type == "ORDER_FILL")
                {
                    filled.Add((long)t["orderID"]); instrs.Add(Find((string)t["instrument"]));
                    if (t["tradeOpened"] != null) opened.Add((long)t["tradeOpened"]["tradeID"]);
                    if (t["tradeReduced"] != null) reducedIds.Add((long)t["tradeReduced"]["tradeID"]);
                    if (t["tradesClosed"] != null) closed.AddRange(t["tradesClosed"].Select(c => (long)c["tradeID"]));
                }
                else if (type.EndsWith("_ORDER") && type != "MARKET_ORDER") created.Add(long.Parse((string)t["id"]));
            }
            JArray Orders(IEnumerable<long> ids) => new JArray(ids.Distinct().Where(a.Orders.ContainsKey).Select(x => OrderJson(a.Orders[x])));
            JArray Trades(IEnumerable<long> ids) => new JArray(ids.Distinct().Where(a.Trades.ContainsKey).Select(x => TradeJson(a.Trades[x], false)));
            var s = Summary(a);
            var state = new JObject
            {
                ["unrealizedPL"] = s["unrealizedPL"], ["NAV"] = s["NAV"], ["marginUsed"] = s["marginUsed"], ["marginAvailable"] = s["marginAvailable"], ["positionValue"] = s["positionValue"],
                ["marginCloseoutUnrealizedPL"] = s["unrealizedPL"], ["marginCloseoutNAV"] = s["NAV"], ["marginCloseoutMarginUsed"] = s["marginUsed"], ["marginCloseoutPercent"] = s["marginCloseoutPercent"],
                ["withdrawalLimit"] = s["withdrawalLimit"],
                ["orders"] = new JArray(Pending(a).Select(o => { var j = new JObject { ["id"] = o.Id.ToString() }; if (o.Tsv != null) j["trailingStopValue"] = P(o.I, o.Tsv.Value); return j; })),
                ["trades"] = new JArray(OpenTrades(a).Select(t => new JObject { ["id"] = t.Id.ToString(), ["unrealizedPL"] = M(Upl(t)), ["marginUsed"] = M(Margin(t)) })),
                ["positions"] = new JArray(OpenTrades(a).Select(t => t.I).Distinct().Select(i =>
                {
                    var ts = OpenTrades(a).Where(t => t.I == i).ToList();
                    return new JObject { ["instrument"] = i.Name, ["netUnrealizedPL"] = M(ts.Sum(Upl)), ["longUnrealizedPL"] = M(ts.Where(t => t.Units > 0).Sum(Upl)), ["shortUnrealizedPL"] = M(ts.Where(t => t.Units < 0).Sum(Upl)), ["marginUsed"] = M(ts.Sum(Margin)) };
                }))
            };
            // ordersTriggered is always empty in this stub, since orders go straight from PENDING
            // to FILLED or CANCELLED, while the real v20 API has a TRIGGERED order state and lists
            // triggered orders here.
            return new JObject
            {
                ["changes"] = new JObject
                {
                    ["ordersCreated"] = Orders(created), ["ordersCancelled"] = Orders(cancelled), ["ordersFilled"] = Orders(filled), ["ordersTriggered"] = new JArray(),
                    ["tradesOpened"] = Trades(opened), ["tradesReduced"] = Trades(reducedIds), ["tradesClosed"] = Trades(closed),
                    ["positions"] = new JArray(instrs.Where(i => i != null).Select(i => PositionJson(a, i))), ["transactions"] = new JArray(txs)
                },
                ["state"] = state, ["lastTransactionID"] = a.LastTx.ToString()
            };
        }

        JObject Result(Acct a, long batch, JObject r, int status)
        {
            r["_status"] = status;
            r["relatedTransactionIDs"] = new JArray(a.Txs.Where(t => (string)t["batchID"] == batch.ToString()).Select(t => t["id"]));
            r["lastTransactionID"] = a.LastTx.ToString();
            return r;
        }

        JObject PostOrder(Acct a, JObject body)
        {
            if (!(body?["order"] is JObject s)) return Err(400, a, "INVALID_ORDER", "Invalid value specified for 'order'");
            string type = (string)s["type"] ?? "MARKET";
            var i = Find((string)s["instrument"]);
            if (i == null) return Err(400, a, "INVALID_INSTRUMENT", "Invalid value specified for 'order.instrument'");
            if (type == "TAKE_PROFIT" || type == "STOP_LOSS" || type == "TRAILING_STOP_LOSS")
            {
                long tid = long.TryParse((string)s["tradeID"], out var x) ? x : -1;
                if (!a.Trades.TryGetValue(tid, out var t) || !t.Open) return Err(404, a, "NO_SUCH_TRADE", "The Trade specified does not exist");
                var bad = CheckDependent(type, s);
                if (bad != null) return Err(400, a, bad, "The order is missing its price or distance");
                long b = nextId + 1;
                var old = type == "TAKE_PROFIT" ? t.TP : type == "STOP_LOSS" ? t.SL : t.TSL;
                if (old != null) return Err(400, a, type + "_ORDER_ALREADY_EXISTS", "The Trade already has an order of this type");
                return Result(a, b, new JObject { ["orderCreateTransaction"] = NewDependent(a, t, type, s, b, "CLIENT_ORDER", null) }, 201);
            }
            // Only MARKET, LIMIT and STOP entry orders are accepted here, and any other type gets
            // INVALID_ORDER_TYPE, while the real v20 API also accepts MARKET_IF_TOUCHED orders.
            if (type != "MARKET" && type != "LIMIT" && type != "STOP") return Err(400, a, "INVALID_ORDER_TYPE", "Order type " + type + " is not supported");
            var o = FromSpec(s, type, i);
            if (o.Units == 0) return Err(400, a, "UNITS_INVALID", "Invalid value specified for 'order.units'");
            if (type != "MARKET" && (o.Price ?? 0) <= 0) return Err(400, a, "PRICE_MISSING", "Invalid value specified for 'order.price'");
            long batch = nextId + 1;
            var create = CreateTx(a, o, "CLIENT_ORDER", batch);
            var r = new JObject { ["orderCreateTransaction"] = create };
            if (type != "MARKET") return Result(a, batch, r, 201);
            string cancel = MarketCheck(a, o);
            if (cancel != null) { o.State = "CANCELLED"; r["orderCancelTransaction"] = Cancel(a, o, cancel, batch); return Result(a, batch, r, 201); }
            r["orderFillTransaction"] = Fill(a, o, o.Units, "MARKET_ORDER", batch, Opposite(a, o), o.PositionFill != "REDUCE_ONLY");
            return Result(a, batch, r, 201);
        }

        // Why a market order cannot fill now, or null.
        string MarketCheck(Acct a, Order o)
        {
            bool buy = o.Units > 0;
            decimal price = buy ? o.I.Ask : o.I.Bid;
            if (o.Bound != null && (buy ? price > o.Bound : price < o.Bound)) return "BOUNDS_VIOLATION";
            var tp = Dec(o.TpOnFill?["price"]); var sl = Dec(o.SlOnFill?["price"]);
            if (tp != null && (buy ? tp <= price : tp >= price)) return "TAKE_PROFIT_ON_FILL_LOSS";
            if (sl != null && (buy ? sl >= price : sl <= price)) return "STOP_LOSS_ON_FILL_LOSS";
            if (o.TslOnFill != null && (Dec(o.TslOnFill["distance"]) ?? 0) <= 0) return "TRAILING_STOP_LOSS_ON_FILL_PRICE_DISTANCE_MAXIMUM_EXCEEDED";
            decimal opposite = OpenTrades(a).Where(t => t.I == o.I && Math.Sign(t.Units) == -Math.Sign(o.Units)).Sum(t => Math.Abs(t.Units));
            decimal newUnits = Math.Max(0, Math.Abs(o.Units) - opposite);
            var s = Summary(a);
            if (newUnits * price * Qf(o.I) * MarginRate > decimal.Parse((string)s["marginAvailable"], Inv)) return "INSUFFICIENT_MARGIN";
            return null;
        }

        JObject ReplaceOrder(Acct a, long id, JObject body)
        {
            if (!a.Orders.TryGetValue(id, out var old) || old.State != "PENDING") return Err(404, a, "ORDER_DOESNT_EXIST", "The Order specified does not exist");
            if (!(body?["order"] is JObject s)) return Err(400, a, "INVALID_ORDER", "Invalid value specified for 'order'");
            string type = (string)s["type"] ?? old.Type;
            long batch = nextId + 1;
            var r = new JObject();
            if (old.Entry)
            {
                // A pending entry order can only be replaced by a LIMIT or STOP order here, while
                // the real v20 API also allows MARKET_IF_TOUCHED as the replacement.
                if (type != "LIMIT" && type != "STOP") return Err(400, a, "INVALID_ORDER_TYPE", "A pending order can be replaced by a LIMIT or STOP order only");
                var o = FromSpec(s, type, Find((string)s["instrument"]) ?? old.I);
                if (o.Units == 0 || (o.Price ?? 0) <= 0) return Err(400, a, "UNITS_INVALID", "Invalid value specified for 'order.units' or 'order.price'");
                r["orderCancelTransaction"] = Cancel(a, old, "CLIENT_REQUEST_REPLACED", batch);
                o.Replaces = old.Id;
                r["orderCreateTransaction"] = CreateTx(a, o, "REPLACEMENT", batch);
                old.ReplacedBy = o.Id;
            }
            else
            {
                if (type != old.Type) return Err(400, a, "INVALID_ORDER_TYPE", "The replacing order must be of type " + old.Type);
                var bad = CheckDependent(type, s);
                if (bad != null) return Err(400, a, bad, "The order is missing its price or distance");
                var t = a.Trades[old.TradeId];
                r["orderCancelTransaction"] = Cancel(a, old, "CLIENT_REQUEST_REPLACED", batch);
                r["orderCreateTransaction"] = NewDependent(a, t, type, s, batch, "REPLACEMENT", old);
            }
            r["orderCancelTransaction"]["replacedByOrderID"] = old.ReplacedBy.ToString();
            return Result(a, batch, r, 201);
        }

        JObject CancelOrder(Acct a, long id)
        {
            if (!a.Orders.TryGetValue(id, out var o) || o.State != "PENDING") return Err(404, a, "ORDER_DOESNT_EXIST", "The Order specified does not exist");
            long batch = nextId + 1;
            return Result(a, batch, new JObject { ["orderCancelTransaction"] = Cancel(a, o, "CLIENT_REQUEST", batch) }, 200);
        }

        JObject CloseTrade(Acct a, long id, JObject body)
        {
            if (!a.Trades.TryGetValue(id, out var t) || !t.Open) return Err(404, a, "NO_SUCH_TRADE", "The Trade specified does not exist");
            string u = (string)body?["units"] ?? "ALL";
            decimal units = u == "ALL" ? Math.Abs(t.Units) : decimal.TryParse(u, NumberStyles.Float, Inv, out var x) ? x : -1;
            if (units <= 0) return Err(400, a, "CLOSE_TRADE_UNITS_MISSING", "Invalid value specified for 'units'");
            if (units > Math.Abs(t.Units)) return Err(400, a, "CLOSE_TRADE_UNITS_EXCEED_TRADE_SIZE", "The units specified exceed the size of the Trade");
            long batch = nextId + 1;
            var o = new Order { Type = "MARKET", I = t.I, Units = -Math.Sign(t.Units) * units, Tif = "FOK", PositionFill = "REDUCE_ONLY" };
            var r = new JObject { ["orderCreateTransaction"] = CreateTx(a, o, "TRADE_CLOSE", batch, new JObject { ["tradeClose"] = new JObject { ["tradeID"] = t.Id.ToString(), ["units"] = u } }) };
            r["orderFillTransaction"] = Fill(a, o, o.Units, "MARKET_ORDER_TRADE_CLOSE", batch, new[] { t }, false);
            return Result(a, batch, r, 200);
        }

        JObject TradeOrders(Acct a, long id, JObject body)
        {
            if (!a.Trades.TryGetValue(id, out var t) || !t.Open) return Err(404, a, "NO_SUCH_TRADE", "The Trade specified does not exist");
            body = body ?? new JObject();
            foreach (var d in Deps)
            {
                var bad = body.ContainsKey(d[0]) ? CheckDependent(d[1], body[d[0]] as JObject) : null;
                if (bad != null) return Err(400, a, bad, "The " + d[0] + " is missing its price or distance");
            }
            long batch = nextId + 1;
            var r = new JObject();
            foreach (var d in Deps)
            {
                if (!body.ContainsKey(d[0])) continue;
                var spec = body[d[0]] as JObject;
                var old = d[1] == "TAKE_PROFIT" ? t.TP : d[1] == "STOP_LOSS" ? t.SL : t.TSL;
                JObject c = null;
                if (old != null) r[d[2] + "CancelTransaction"] = c = Cancel(a, old, spec == null ? "CLIENT_REQUEST" : "CLIENT_REQUEST_REPLACED", batch);
                if (spec == null) continue;
                r[d[2] + "Transaction"] = NewDependent(a, t, d[1], spec, batch, old != null ? "REPLACEMENT" : "CLIENT_ORDER", old);
                if (c != null) c["replacedByOrderID"] = old.ReplacedBy.ToString();
            }
            return Result(a, batch, r, 200);
        }

        JObject ClosePosition(Acct a, string instrument, JObject body)
        {
            var i = Find(instrument);
            if (i == null) return Err(400, a, "INVALID_INSTRUMENT", "Invalid value specified for 'instrument'");
            var req = new[] { (string)body?["longUnits"] ?? "NONE", (string)body?["shortUnits"] ?? "NONE" };
            if (req.All(x => x == "NONE")) return Err(400, a, "UNITS_INVALID", "Either longUnits or shortUnits must be specified");
            var amounts = new decimal[2];
            for (int k = 0; k < 2; k++)
            {
                if (req[k] == "NONE") continue;
                int sign = k == 0 ? 1 : -1;
                decimal total = OpenTrades(a).Where(t => t.I == i && Math.Sign(t.Units) == sign).Sum(t => Math.Abs(t.Units));
                if (total == 0) return Err(400, a, "CLOSEOUT_POSITION_DOESNT_EXIST", "The Position requested to be closed out does not exist");
                amounts[k] = req[k] == "ALL" ? total : decimal.TryParse(req[k], NumberStyles.Float, Inv, out var x) ? x : -1;
                if (amounts[k] <= 0 || amounts[k] > total) return Err(400, a, "CLOSEOUT_POSITION_UNITS_EXCEED_POSITION_SIZE", "Invalid value specified for '" + (k == 0 ? "long" : "short") + "Units'");
            }
            long batch = nextId + 1;
            var r = new JObject();
            for (int k = 0; k < 2; k++)
            {
                if (amounts[k] == 0) continue;
                string side = k == 0 ? "long" : "short";
                var o = new Order { Type = "MARKET", I = i, Units = k == 0 ? -amounts[k] : amounts[k], Tif = "FOK", PositionFill = "REDUCE_ONLY" };
                r[side + "OrderCreateTransaction"] = CreateTx(a, o, "POSITION_CLOSEOUT", batch, new JObject { [side + "PositionCloseout"] = new JObject { ["instrument"] = i.Name, ["units"] = req[k] } });
                r[side + "OrderFillTransaction"] = Fill(a, o, o.Units, "MARKET_ORDER_POSITION_CLOSEOUT", batch, OpenTrades(a).Where(t => t.I == i).ToList(), false);
            }
            return Result(a, batch, r, 200);
        }
    }
}
