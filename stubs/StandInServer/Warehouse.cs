// Stand-in for the application server that cannot be had: its data. The warehouse file
// (warehouse.xml) is loaded once and kept in memory as XML; what the terminals do changes that
// copy only.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace StandIn
{
    internal sealed class Warehouse
    {
        public readonly XElement Root;
        public readonly string ReinstallFolder;

        public Warehouse(string dataFile, string reinstallFolder)
        {
            Root = XDocument.Load(dataFile).Root;
            ReinstallFolder = reinstallFolder;
        }

        public IEnumerable<XElement> Users { get { return Root.Element("Users").Elements("User"); } }
        public IEnumerable<XElement> Partners { get { return Root.Element("Partners").Elements("Partner"); } }
        public IEnumerable<XElement> Batches { get { return Root.Element("Batches").Elements("Batch"); } }
        public IEnumerable<XElement> Items { get { return Batches.Elements("Item"); } }
        public IEnumerable<XElement> Goods { get { return Root.Element("GoodsList").Elements("Goods"); } }
        public IEnumerable<XElement> Series { get { return Root.Element("SeriesList").Elements("Series"); } }
        public IEnumerable<XElement> Places { get { return Root.Element("Places").Elements("Place"); } }
        public IEnumerable<XElement> Stock { get { return Root.Element("StockList").Elements("Stock"); } }
        public IEnumerable<XElement> Functions { get { return Root.Element("UserFunctions").Elements("Function"); } }
        public IEnumerable<XElement> UITexts { get { return Root.Element("UITexts").Elements("Text"); } }

        public XElement FindUser(string login, string password) => Users.FirstOrDefault(u => u.Get("Login") == login && u.Get("Password") == password);

        public XElement Screen(string name) => Root.Element("Screens").Elements("Screen").FirstOrDefault(s => s.Get("Name") == name);

        public string UIText(string key) => UITexts.Where(t => t.Get("Key") == key).Select(t => t.Value).FirstOrDefault() ?? key;

        /// <summary>
        /// A server text from Messages, formatted with args (numbers as the protocol writes them).
        /// </summary>
        public string Text(string key, params object[] args)
        {
            XElement text = Root.Element("Messages").Elements("Text").FirstOrDefault(t => t.Get("Key") == key);
            string format = text != null ? text.Value : key + string.Concat(args.Select((a, i) => " {" + i + "}"));
            return string.Format(CultureInfo.InvariantCulture, format, args.Select(Data.Format).ToArray());
        }

        /// <summary>
        /// The refusal of a terminal command: answered as an Error with the text.
        /// </summary>
        public RefusedException Refuse(string key, params object[] args) => new RefusedException(Text(key, args));

        /// <summary>
        /// The one element with this ID, else a refusal with the key.
        /// </summary>
        public XElement Find(IEnumerable<XElement> list, string id, string refuseKey) => FindBy(list, "ID", id, refuseKey);

        public XElement FindBy(IEnumerable<XElement> list, string attribute, string value, string refuseKey)
        {
            XElement found = list.FirstOrDefault(e => e.Get(attribute) == value);
            Check(found != null, refuseKey, value);
            return found;
        }

        public void Check(bool condition, string refuseKey, params object[] args)
        {
            if (!condition)
            {
                throw Refuse(refuseKey, args);
            }
        }

        public static string NextID(IEnumerable<XElement> list) => (list.Select(e => int.Parse(e.Get("ID"))).DefaultIfEmpty(0).Max() + 1).ToString();

        public decimal StockOf(XElement series, XElement place = null)
            => Stock.Where(s => s.Get("SeriesID") == series.Get("ID") && (place == null || s.Get("PlaceID") == place.Get("ID"))).Sum(s => s.Num("Quantity"));
    }

    /// <summary>
    /// Attribute access and the protocol's formats: booleans 1/0, numbers with a dot, dates yyyy-MM-dd.
    /// </summary>
    internal static class Data
    {
        public static string Get(this XElement element, string name) => (string)element.Attribute(name) ?? "";

        public static decimal Num(this XElement element, string name) => ParseNumber(element.Get(name)) ?? 0;

        public static bool Flag(this XElement element, string name) => element.Get(name) == "1";

        public static decimal? ParseNumber(string text)
        {
            decimal value;
            return string.IsNullOrEmpty(text) ? 0 : decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value : (decimal?)null;
        }

        public static DateTime? ParseDate(string text)
        {
            DateTime value;
            return DateTime.TryParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out value) ? value : (DateTime?)null;
        }

        public static string Format(object value)
            => value is decimal number ? number.ToString("0.############", CultureInfo.InvariantCulture)
                : value is bool flag ? (flag ? "1" : "0")
                : value is DateTime date ? date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)
                : Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
    }

    internal sealed class RefusedException : Exception
    {
        public RefusedException(string message)
            : base(message)
        {
        }
    }
}
