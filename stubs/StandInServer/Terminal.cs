// Stand-in for the application server that cannot be had: the terminal commands that arrive
// through TerminalCommunicate (README, Protocol) and the screens they drive. Screen state travels in
// the screens' Data params (BatchID, BatchItemID, GoodsID, SeriesID, Quantity), which the client
// sends back with every request.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace StandIn
{
    internal sealed class Terminal
    {
        private static readonly string[] Screens = { "BatchesList", "BatchInfo", "BatchNew", "BatchProcessing", "StockItemSelect",
            "StockItemCreate", "StockItemQuantitySelect", "TargetPlaceSelect", "UserFunctions" };
        private static readonly string[] RequireFlags = { "SeriesBarCodeRequire", "SeriesChargeRequire", "SeriesExpireDateRequire", "SeriesSerialNumberRequire" };
        private static readonly string[] SeriesFields = { "SeriesBarCode", "SeriesCharge", "SeriesExpireDate", "SeriesSerialNumber" };
        private static readonly string[] SeriesLabels = { "BarCodeLabel", "ChargeLabel", "ExpireDateLabel", "SerialNumberLabel" };
        private static readonly string[] CarriedParams = { "BatchID", "BatchItemID", "GoodsID", "SeriesID", "Quantity" };

        private readonly Warehouse W;
        private readonly Session FSession;

        public Terminal(Warehouse warehouse, Session session)
        {
            W = warehouse;
            FSession = session;
        }

        /// <summary>
        /// Answers one request: a Response, or an Error with the text of a refusal.
        /// </summary>
        public string Communicate(string xmlInput)
        {
            Request request = new Request(XElement.Parse(xmlInput).Element("Request") ?? new XElement("Request"));
            XElement answer = new XElement("FENDANIA.Communication", new XAttribute("ServerID", W.Root.Get("ServerID")),
                new XAttribute("ClientID", FSession.ClientID), new XAttribute("Protocol", "2"));
            try
            {
                Reply reply = new Reply();
                Run(request, reply);
                answer.Add(reply.GlobalVars.HasElements ? reply.GlobalVars : null, new XElement("Response", new XAttribute("Command", request.Command),
                    reply.Params.HasElements ? reply.Params : null, reply.MainDataSet, reply.Extra));
            }
            catch (RefusedException ex)
            {
                answer.Add(new XElement("Error", new XElement("Message", ex.Message)));
            }
            return answer.ToString(); // indented: the client's reader relies on the whitespace
        }

        private void Run(Request r, Reply a)
        {
            switch (r.Command)
            {
                case "ConnectionInit":
                    a.GlobalVars.Add(Item("Login.UserID", FSession.User.Get("ID")), Item("Login.SectorCode", FSession.User.Get("SectorCode")));
                    a.Extra = new XElement("Configuration", new XElement("Release", W.Root.Get("Release")), new XElement("UserName", FSession.User.Get("Name")),
                        new XElement("CompanyName", W.Root.Get("CompanyName")), new XElement("CompanyRegNo", W.Root.Get("CompanyRegNo")));
                    break;
                case "ConnectionDispose":
                case "Ping":
                    break;
                case "GetUITexts":
                    foreach (XElement text in W.UITexts)
                    {
                        a.Set(text.Get("Key"), text.Value);
                    }
                    break;
                case "GetReinstall":
                    a.Extra = Reinstall();
                    break;
                case "StartFunction":
                    a.Set("NextFunction", "BatchesList");
                    break;
                case "LoadData":
                case "ControlClick":
                case "BarCodeChange":
                    Screen(r, a);
                    break;
                default:
                    throw W.Refuse("UnknownCommand", r.Command);
            }
        }

        private static XElement Item(string key, string value) => new XElement("Item", new XAttribute("Key", key), value);

        private XElement Reinstall()
        {
            W.Check(W.ReinstallFolder != null, "NoReinstall");
            W.Check(Directory.Exists(W.ReinstallFolder), "ReinstallFolderMissing", W.ReinstallFolder);
            string[] files = Directory.GetFiles(W.ReinstallFolder).OrderBy(f => f, StringComparer.Ordinal).ToArray();
            string config = files.Select(Path.GetFileName).FirstOrDefault(f => f.EndsWith(".config", StringComparison.OrdinalIgnoreCase));
            return new XElement("Reinstall", new XElement("Release", W.Root.Get("Release")),
                config != null ? new XElement("ConfigurationFile", config) : null,
                files.Select(f => new XElement("File", new XElement("Name", Path.GetFileName(f)), new XElement("Content", Convert.ToBase64String(File.ReadAllBytes(f))))));
        }

        /// <summary>
        /// What each screen answers: LoadData, BarCodeChange and the buttons (ControlClick's ControlName).
        /// </summary>
        private void Screen(Request r, Reply a)
        {
            string action = r.Command == "ControlClick" ? r["ControlName"] : r.Command;
            switch (action == "UserFunctions" ? action : r.FormID + "." + action)
            {
                case "UserFunctions": // every screen has the FN button
                    a.Set("NextFunction", "UserFunctions");
                    break;
                case "BatchesList.LoadData":
                    string filter = Filter(r, a, "BatchesList");
                    List<XElement> batches = W.Batches.Where(b => filter == "All" || b.Get("State") == filter).ToList();
                    foreach (XElement batch in batches)
                    {
                        a.Record(batch.Get("ID"), "F222903__11011", batch.Get("Code"), "F222944__11011", Partner(batch).Get("Name"),
                            "F222947__11011", batch.Get("Date"), "State", batch.Get("State"));
                    }
                    a.Set("InfoTextLine1", W.Text("UserInfo", FSession.User.Get("Name"), FSession.User.Get("SectorCode")));
                    a.Set("InfoTextLine2", W.Text("BatchesShown", batches.Count)).Set("ProcessBarCode", true);
                    break;
                case "BatchesList.Next":
                    StartBatch(W.Find(W.Batches, Row(r), "UnknownBatch"), a);
                    break;
                case "BatchesList.Other":
                    a.Set("NextFunction", "BatchNew");
                    break;
                case "BatchesList.BarCodeChange":
                    a.Set("NextFunction", "BatchInfo").Set("BatchID", W.FindBy(W.Batches, "Code", r["BarCode"], "UnknownBatchCode").Get("ID"));
                    break;
                case "BatchInfo.LoadData":
                    BatchItems(r, a, "BatchInfo");
                    a.Set("InfoTextLine2", W.Text("BatchInfo2", Batch(r).Get("Date"), Batch(r).Get("State")));
                    break;
                case "BatchNew.LoadData":
                    Records(a, "BatchNew", W.Partners, "Name");
                    break;
                case "BatchNew.Next":
                    CreateBatch(W.Find(W.Partners, Row(r), "UnknownPartner"), a);
                    break;
                case "BatchProcessing.LoadData":
                    IEnumerable<XElement> items = BatchItems(r, a, "BatchProcessing");
                    a.Set("InfoTextLine2", W.Text("BatchDelivered", items.Sum(i => i.Num("Delivered")), items.Sum(i => i.Num("Quantity")), items.Count(i => Left(i) > 0)));
                    a.Set("ProcessBarCode", true);
                    break;
                case "BatchProcessing.Next":
                    ToStockItemSelect(a, Batch(r), W.Find(Batch(r).Elements("Item"), Row(r), "UnknownItem"));
                    break;
                case "BatchProcessing.BarCodeChange":
                    ScanGoods(Batch(r), W.FindBy(W.Goods, "BarCode", r["BarCode"], "UnknownGoodsBarCode"), a);
                    break;
                case "BatchProcessing.Finish":
                    Batch(r).SetAttributeValue("State", "Finished");
                    a.Set("MessageText", W.Text("BatchFinished", Batch(r).Get("Code"), Batch(r).Elements("Item").Sum(i => i.Num("Delivered")),
                        Batch(r).Elements("Item").Sum(i => i.Num("Quantity")))).Set("FunctionResult", "Continue");
                    break;
                case "BatchProcessing.Back":
                    Batch(r).SetAttributeValue("State", "Open");
                    a.Set("FunctionResult", "Back");
                    break;
                case "StockItemSelect.LoadData":
                    SeriesList(r, a);
                    break;
                case "StockItemSelect.Next":
                    ToQuantitySelect(r, a, OfGoods(W.Find(W.Series, Row(r), "UnknownSeries"), Goods(BatchItem(r))));
                    break;
                case "StockItemSelect.BarCodeChange":
                    ScanSeries(r, a);
                    break;
                case "StockItemCreate.LoadData":
                    a.Set("GoodsName", Goods(BatchItem(r)).Get("Name"));
                    foreach (string flag in RequireFlags)
                    {
                        a.Set(flag, Goods(BatchItem(r)).Flag(flag));
                    }
                    break;
                case "StockItemCreate.Next":
                    ToQuantitySelect(r, a, CreateSeries(r, Goods(BatchItem(r))));
                    break;
                case "StockItemQuantitySelect.LoadData":
                    QuantityData(r, a);
                    break;
                case "StockItemQuantitySelect.Next":
                    decimal quantity = CheckedQuantity(r);
                    Carry(r, a);
                    a.Set("Quantity", quantity).Set("NextFunction", "TargetPlaceSelect").Set("FunctionResult", "Continue");
                    break;
                case "TargetPlaceSelect.LoadData":
                    XElement series = Series(r);
                    a.Columns(W.Screen("TargetPlaceSelect"));
                    foreach (XElement place in W.Places)
                    {
                        a.Record(place.Get("ID"), "Code", place.Get("Code"), "Name", place.Get("Name"), "Quantity", W.StockOf(series, place));
                    }
                    a.Set("ProcessBarCode", true);
                    break;
                case "TargetPlaceSelect.Next":
                    Book(r, a, W.Find(W.Places, Row(r), "UnknownPlace"));
                    break;
                case "TargetPlaceSelect.BarCodeChange":
                    Book(r, a, W.FindBy(W.Places, "Code", r["BarCode"], "UnknownPlaceCode"));
                    break;
                case "UserFunctions.LoadData":
                    Records(a, "UserFunctions", W.Functions, "Name");
                    break;
                case "UserFunctions.Next":
                    a.Set("MessageText", string.Join("\n", RunFunction(W.Find(W.Functions, Row(r), "UnknownFunction"))));
                    break;
                default:
                    throw Screens.Contains(r.FormID) ? W.Refuse("UnknownControl", r.FormID, action) : W.Refuse("UnknownScreen", r.Command, r.FormID);
            }
        }

        private void StartBatch(XElement batch, Reply a)
        {
            W.Check(batch.Get("State") != "Finished", "BatchIsFinished", batch.Get("Code"));
            batch.SetAttributeValue("State", "Started");
            a.Set("NextFunction", "BatchProcessing").Set("BatchID", batch.Get("ID"));
        }

        /// <summary>
        /// BatchInfo and BatchProcessing: the batch's items as the filter selects them (All, else
        /// those left to deliver), and the first info line. Gives all the batch's items.
        /// </summary>
        private IEnumerable<XElement> BatchItems(Request r, Reply a, string screen)
        {
            XElement batch = Batch(r);
            string filter = Filter(r, a, screen);
            foreach (XElement item in batch.Elements("Item").Where(i => filter == "All" || Left(i) > 0))
            {
                XElement goods = Goods(item);
                a.Record(item.Get("ID"), "GoodsCode", goods.Get("Code"), "GoodsName", goods.Get("Name"), "Quantity", item.Num("Quantity"),
                    "Delivered", item.Num("Delivered"), "Left", Left(item), "Unit", goods.Get("Unit"));
            }
            a.Set("InfoTextLine1", W.Text("BatchInfo1", batch.Get("Code"), Partner(batch).Get("Name")));
            return batch.Elements("Item");
        }

        private void CreateBatch(XElement partner, Reply a)
        {
            // The highest code's number plus one, with its prefix and width: R-0004 gives R-0005.
            string last = W.Batches.Select(b => b.Get("Code")).OrderBy(c => c.Length).ThenBy(c => c, StringComparer.Ordinal).LastOrDefault() ?? "";
            string prefix = last.TrimEnd("0123456789".ToCharArray()), code;
            long number = prefix.Length < last.Length ? long.Parse(last.Substring(prefix.Length)) : 0;
            do
            {
                code = prefix + (++number).ToString().PadLeft(last.Length - prefix.Length, '0');
            }
            while (W.Batches.Any(b => b.Get("Code") == code));
            // New items have nothing ordered, so any quantity is more than ordered.
            XElement batch = new XElement("Batch", new XAttribute("ID", Warehouse.NextID(W.Batches)), new XAttribute("Code", code),
                new XAttribute("PartnerID", partner.Get("ID")), new XAttribute("Date", Data.Format(DateTime.Today)), new XAttribute("State", "Open"),
                new XAttribute("AllowedNewItem", "1"), new XAttribute("AllowedBiggerQuantity", "1"), new XAttribute("ConfirmBiggerQuantity", "0"));
            W.Root.Element("Batches").Add(batch);
            a.Set("MessageText", W.Text("BatchCreated", code, partner.Get("Name"), batch.Get("Date"))).Set("FunctionResult", "Continue");
        }

        /// <summary>
        /// A scanned goods bar code: its item in the batch (one left to deliver first), else a new
        /// item when the batch allows new items.
        /// </summary>
        private void ScanGoods(XElement batch, XElement goods, Reply a)
        {
            XElement item = batch.Elements("Item").Where(i => i.Get("GoodsID") == goods.Get("ID")).OrderBy(i => Left(i) > 0 ? 0 : 1).FirstOrDefault();
            if (item == null)
            {
                W.Check(batch.Flag("AllowedNewItem"), "GoodsNotInBatch", goods.Get("Name"), batch.Get("Code"));
                item = new XElement("Item", new XAttribute("ID", Warehouse.NextID(W.Items)), new XAttribute("GoodsID", goods.Get("ID")),
                    new XAttribute("Quantity", "0"), new XAttribute("Delivered", "0"));
                batch.Add(item);
            }
            ToStockItemSelect(a, batch, item);
        }

        private static void ToStockItemSelect(Reply a, XElement batch, XElement item)
        {
            a.Set("NextFunction", "StockItemSelect").Set("BatchID", batch.Get("ID")).Set("BatchItemID", item.Get("ID")).Set("GoodsID", item.Get("GoodsID"));
        }

        private void SeriesList(Request r, Reply a)
        {
            XElement item = BatchItem(r), goods = Goods(item);
            a.Columns(W.Screen("StockItemSelect"));
            foreach (XElement series in W.Series.Where(s => s.Get("GoodsID") == goods.Get("ID")))
            {
                a.Record(series.Get("ID"), "BarCode", series.Get("BarCode"), "Charge", series.Get("Charge"), "ExpireDate", series.Get("ExpireDate"),
                    "SerialNumber", series.Get("SerialNumber"), "Quantity", W.StockOf(series));
            }
            a.Set("InfoTextLine1", W.Text("GoodsInfo", goods.Get("Code"), goods.Get("Name")));
            a.Set("InfoTextLine2", W.Text("GoodsLeft", Left(item), goods.Get("Unit"))).Set("ProcessBarCode", true);
        }

        /// <summary>
        /// A scanned series bar code: that series of the goods, or a new series for a code no series has.
        /// </summary>
        private void ScanSeries(Request r, Reply a)
        {
            XElement goods = Goods(BatchItem(r));
            XElement series = W.Series.FirstOrDefault(s => s.Get("BarCode") == r["BarCode"]);
            if (series != null)
            {
                ToQuantitySelect(r, a, OfGoods(series, goods));
                return;
            }
            Carry(r, a);
            a.Set("NextFunction", "StockItemCreate").Set("FunctionResult", "Continue").Set("GoodsName", goods.Get("Name"))
                .Set("SeriesBarCode", r["BarCode"]);
            foreach (string flag in RequireFlags)
            {
                a.Set(flag, goods.Flag(flag));
            }
        }

        private XElement CreateSeries(Request r, XElement goods)
        {
            for (int i = 0; i < RequireFlags.Length; i++)
            {
                W.Check(!goods.Flag(RequireFlags[i]) || r[SeriesFields[i]].Trim() != "", "Required", W.UIText(SeriesLabels[i]));
            }
            string barCode = r["SeriesBarCode"].Trim(), expire = r["SeriesExpireDate"].Trim(), serial = r["SeriesSerialNumber"].Trim();
            W.Check(expire == "" || Data.ParseDate(expire) != null, "BadDate", expire);
            W.Check(barCode == "" || !W.Series.Any(s => s.Get("BarCode") == barCode) && !W.Goods.Any(g => g.Get("BarCode") == barCode), "BarCodeUsed", barCode);
            W.Check(serial == "" || !W.Series.Any(s => s.Get("GoodsID") == goods.Get("ID") && s.Get("SerialNumber") == serial), "SerialNumberUsed", goods.Get("Name"), serial);
            XElement series = new XElement("Series", new XAttribute("ID", Warehouse.NextID(W.Series)), new XAttribute("GoodsID", goods.Get("ID")),
                new XAttribute("BarCode", barCode), new XAttribute("Charge", r["SeriesCharge"].Trim()), new XAttribute("ExpireDate", expire),
                new XAttribute("SerialNumber", serial));
            W.Root.Element("SeriesList").Add(series);
            return series;
        }

        private void ToQuantitySelect(Request r, Reply a, XElement series)
        {
            Carry(r, a);
            a.Set("SeriesID", series.Get("ID")).Set("NextFunction", "StockItemQuantitySelect").Set("FunctionResult", "Continue");
        }

        private void QuantityData(Request r, Reply a)
        {
            XElement batch = Batch(r), item = BatchItem(r), goods = Goods(item), series = Series(r);
            bool serialNumbers = goods.Flag("SeriesSerialNumberRequire");
            DateTime? expire = Data.ParseDate(series.Get("ExpireDate"));
            a.Set("GoodsName", goods.Get("Name")).Set("GoodsMU", goods.Get("Unit")).Set("SeriesExpireDate", series.Get("ExpireDate"));
            a.Set("SeriesExpireState", expire == null ? 0 : expire < DateTime.Today ? 1 : expire <= DateTime.Today.AddDays(30) ? 2 : 0);
            a.Set("SeriesCharge", series.Get("Charge")).Set("SeriesBarCode", series.Get("BarCode")).Set("SeriesSerialNumber", series.Get("SerialNumber"));
            a.Set("InputQuantity", Left(item)).Set("MaximumQuantity", goods.Num("MaximumQuantity"));
            a.Set("DefaultQuantity", serialNumbers ? 1 : goods.Num("DefaultQuantity")).Set("FixedQuantity", serialNumbers);
            a.Set("AllowedBiggerQuantity", batch.Flag("AllowedBiggerQuantity")).Set("ConfirmBiggerQuantity", batch.Flag("ConfirmBiggerQuantity"));
        }

        private decimal CheckedQuantity(Request r)
        {
            XElement batch = Batch(r), item = BatchItem(r), goods = Goods(item);
            decimal? quantity = Data.ParseNumber(r["Quantity"]);
            W.Check(quantity != null, "BadQuantity", r["Quantity"]);
            W.Check(quantity > 0, "QuantityNotPositive");
            W.Check(goods.Num("MaximumQuantity") <= 0 || quantity <= goods.Num("MaximumQuantity"), "QuantityAboveMaximum", quantity, goods.Num("MaximumQuantity"));
            W.Check(quantity <= Left(item) || batch.Flag("AllowedBiggerQuantity"), "QuantityAboveLeft", quantity, Left(item));
            return quantity.Value;
        }

        /// <summary>
        /// Receives the quantity: the item's delivered quantity and the stock of the series on the
        /// place grow by it, and the session remembers the booking.
        /// </summary>
        private void Book(Request r, Reply a, XElement place)
        {
            XElement batch = Batch(r), item = BatchItem(r), series = Series(r);
            W.Check(batch.Get("State") != "Finished", "BatchIsFinished", batch.Get("Code"));
            decimal quantity = CheckedQuantity(r);
            item.SetAttributeValue("Delivered", Data.Format(item.Num("Delivered") + quantity));
            XElement stock = W.Stock.FirstOrDefault(s => s.Get("SeriesID") == series.Get("ID") && s.Get("PlaceID") == place.Get("ID"));
            if (stock == null)
            {
                stock = new XElement("Stock", new XAttribute("PlaceID", place.Get("ID")), new XAttribute("SeriesID", series.Get("ID")), new XAttribute("Quantity", "0"));
                W.Root.Element("StockList").Add(stock);
            }
            stock.SetAttributeValue("Quantity", Data.Format(stock.Num("Quantity") + quantity));
            FSession.Bookings.Add(new XElement("Booking", new XAttribute("BatchID", batch.Get("ID")), new XAttribute("GoodsID", item.Get("GoodsID")),
                new XAttribute("SeriesID", series.Get("ID")), new XAttribute("PlaceID", place.Get("ID")), new XAttribute("Quantity", Data.Format(quantity))));
            a.Set("FunctionResult", "Continue");
        }

        private IEnumerable<string> RunFunction(XElement function)
        {
            switch (function.Get("Kind"))
            {
                case "BatchStates":
                    yield return W.Text("BatchStatesHeader");
                    foreach (string state in new[] { "Open", "Started", "Finished" })
                    {
                        yield return W.Text("BatchStateLine", state, W.Batches.Count(b => b.Get("State") == state));
                    }
                    break;
                case "StockSummary":
                    List<XElement> stock = W.Stock.Where(s => s.Num("Quantity") != 0).ToList();
                    yield return W.Text("StockHeader", stock.Select(s => s.Get("PlaceID")).Distinct().Count(), W.Places.Count());
                    foreach (XElement goods in W.Goods)
                    {
                        List<XElement> rows = stock.Where(s => W.Find(W.Series, s.Get("SeriesID"), "UnknownSeries").Get("GoodsID") == goods.Get("ID")).ToList();
                        if (rows.Count > 0)
                        {
                            yield return W.Text("StockLine", goods.Get("Name"), rows.Sum(s => s.Num("Quantity")), goods.Get("Unit"), rows.Select(s => s.Get("PlaceID")).Distinct().Count());
                        }
                    }
                    break;
                case "SessionBookings":
                    string user = FSession.User.Get("Name");
                    yield return FSession.Bookings.Count == 0 ? W.Text("NoBookings", user) : W.Text("BookingsHeader", user, FSession.Bookings.Count);
                    foreach (XElement booking in FSession.Bookings)
                    {
                        XElement goods = W.Find(W.Goods, booking.Get("GoodsID"), "UnknownGoods");
                        yield return W.Text("BookingLine", W.Find(W.Batches, booking.Get("BatchID"), "UnknownBatch").Get("Code"), goods.Get("Name"),
                            booking.Num("Quantity"), goods.Get("Unit"), W.Find(W.Series, booking.Get("SeriesID"), "UnknownSeries").Get("BarCode"),
                            W.Find(W.Places, booking.Get("PlaceID"), "UnknownPlace").Get("Code"));
                    }
                    break;
                default:
                    throw W.Refuse("UnknownFunction", function.Get("Name"));
            }
        }

        private void Records(Reply a, string screen, IEnumerable<XElement> rows, string field)
        {
            a.Columns(W.Screen(screen));
            foreach (XElement row in rows)
            {
                a.Record(row.Get("ID"), field, row.Get(field));
            }
        }

        private string Row(Request r)
        {
            W.Check(r["MainDataRowID"] != "", "NoRow");
            return r["MainDataRowID"];
        }

        /// <summary>
        /// The screen's columns, and its current filter (the first one when none or an unknown one
        /// is asked for) with the next one in the cycle.
        /// </summary>
        private string Filter(Request r, Reply a, string screenName)
        {
            XElement screen = W.Screen(screenName);
            a.Columns(screen);
            List<XElement> filters = screen.Elements("Filter").ToList();
            string asked = r.FilterID != "" ? r.FilterID : r["FilterID"];
            int index = Math.Max(0, filters.FindIndex(f => f.Get("ID") == asked));
            XElement next = filters[(index + 1) % filters.Count];
            a.Set("FilterID", filters[index].Get("ID")).Set("FilterName", filters[index].Get("Name"));
            a.Set("NextFilterID", next.Get("ID")).Set("NextFilterName", next.Get("Name"));
            return filters[index].Get("ID");
        }

        /// <summary>
        /// Hands the state params on to the next screen.
        /// </summary>
        private static void Carry(Request r, Reply a)
        {
            foreach (string name in CarriedParams.Where(n => r[n] != ""))
            {
                a.Set(name, r[name]);
            }
        }

        private static decimal Left(XElement item) => Math.Max(0, item.Num("Quantity") - item.Num("Delivered"));

        private XElement Batch(Request r) => W.Find(W.Batches, r["BatchID"], "UnknownBatch");

        private XElement BatchItem(Request r) => W.Find(Batch(r).Elements("Item"), r["BatchItemID"], "UnknownItem");

        private XElement Goods(XElement item) => W.Find(W.Goods, item.Get("GoodsID"), "UnknownGoods");

        private XElement Series(Request r) => OfGoods(W.Find(W.Series, r["SeriesID"], "UnknownSeries"), Goods(BatchItem(r)));

        private XElement OfGoods(XElement series, XElement goods)
        {
            W.Check(series.Get("GoodsID") == goods.Get("ID"), "OtherGoodsSeries", series.Get("BarCode"),
                W.Find(W.Goods, series.Get("GoodsID"), "UnknownGoods").Get("Name"), goods.Get("Name"));
            return series;
        }

        private XElement Partner(XElement batch) => W.Find(W.Partners, batch.Get("PartnerID"), "UnknownPartner");
    }

    internal sealed class Request
    {
        public readonly string Command;
        public readonly string FormID;
        public readonly string FilterID;
        private readonly Dictionary<string, string> FParams = new Dictionary<string, string>();

        public Request(XElement request)
        {
            Command = request.Get("Command");
            FormID = request.Get("FormID");
            FilterID = request.Get("FilterID");
            foreach (XElement param in request.Elements("Param"))
            {
                FParams[param.Get("Name")] = param.Get("Value");
            }
        }

        public string this[string name]
        {
            get { string value; return FParams.TryGetValue(name, out value) ? value : ""; }
        }
    }

    /// <summary>
    /// What goes into the answer: GlobalVars, the Response's Params, its MainDataSet (Column and
    /// Record rows) and one more element (Configuration or Reinstall).
    /// </summary>
    internal sealed class Reply
    {
        public readonly XElement GlobalVars = new XElement("GlobalVars");
        public readonly XElement Params = new XElement("Params");
        public XElement MainDataSet;
        public XElement Extra;

        public Reply Set(string name, object value)
        {
            Params.Elements().Where(p => p.Get("Name") == name).Remove();
            Params.Add(new XElement("Param", new XAttribute("Name", name), new XAttribute("Value", Data.Format(value))));
            return this;
        }

        public void Columns(XElement screen)
        {
            MainDataSet = new XElement("MainDataSet", screen.Elements("Column").Select(c => new XElement(c)));
        }

        /// <summary>
        /// A Record row: its ID, then field names and values in turn.
        /// </summary>
        public void Record(string id, params object[] fields)
        {
            XElement record = new XElement("Record", new XAttribute("ID", id));
            for (int i = 0; i + 1 < fields.Length; i += 2)
            {
                record.Add(new XAttribute((string)fields[i], Data.Format(fields[i + 1])));
            }
            MainDataSet.Add(record);
        }
    }
}
