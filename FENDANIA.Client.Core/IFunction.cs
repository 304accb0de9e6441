using System;
using System.Data;

namespace FENDANIA.Client.Core
{
    /// <summary>
    /// A screen as the client core runs it; FormBase implements it.
    /// </summary>
    public interface IFunction : IDisposable
    {
        string Name { get; }
        IFunction InitFunction { get; set; }
        ParamList Data { get; set; }
        TaskProcessing Task { get; set; }
        FunctionResult FunctionResult { get; set; }
        DataRow MainDataRow { get; }
        string BarCode { get; }
        bool LoadData(LoadDataMode mode);
        void ShowMessage(string message);
        FunctionResult Execute();
    }
}
