namespace FENDANIA.Client.Stock
{
    /// <summary>
    /// The older version's place selection (FormBatchesInfo.GetTargetPlaceID) under its own
    /// names: TargetPlaceSelect, whose values it keeps in the screen's Data.
    /// </summary>
    public class FormGetPlaces : TargetPlaceSelect
    {
        public FormGetPlaces(bool requirePlaceBarCode)
        {
            Data.SetParam("RequireBarCode", requirePlaceBarCode ? "1" : "0");
        }

        /// <summary>
        /// The screen that the server is asked for: its FormID.
        /// </summary>
        public string sOriginPlaceSelect { get => Name; set => Name = value; }
        public string sGoodsID { get => Data.GetParam("GoodsID"); set => Data.SetParam("GoodsID", value); }
        public string sBatchID { get => Data.GetParam("BatchID"); set => Data.SetParam("BatchID", value); }
        public string sBatchItemID { get => Data.GetParam("BatchItemID"); set => Data.SetParam("BatchItemID", value); }
        public string sBatchKindID { get => Data.GetParam("BatchKindID"); set => Data.SetParam("BatchKindID", value); }
        public string sGoodsName { get => Data.GetParam("GoodsName"); set => Data.SetParam("GoodsName", value); }
        public string sStockItemID { get => Data.GetParam("StockItemID"); set => Data.SetParam("StockItemID", value); }

        /// <summary>
        /// The place chosen: the ID of the selected record.
        /// </summary>
        public string sPlaceID { get => DataUtils.GetRowColumnValue(MainDataRow, "ID"); }
    }
}
