using System;
using System.Collections;
using System.Data;
using FENDANIA.Communication;

namespace FENDANIA.Client.Core
{
    /// <summary>
    /// The program's one link to the application server: a Communication that also holds the UI
    /// texts and lets the server drive the screens. The commands and their params are written
    /// down in the README (Protocol).
    /// </summary>
    public class ClientCoreBase : FENDANIA.Communication.Communication
    {
        private const string MessageParam = "MessageText";
        private const string NextFunctionParam = "NextFunction";
        private const string FunctionResultParam = "FunctionResult";

        public ParamList UITexts { get; } = new ParamList();

        public ClientCoreBase(string application, string release)
            : base(application, release)
        {
        }

        /// <summary>
        /// After login the server's screen texts are added to the defaults.
        /// </summary>
        protected override void OnChangeConnection()
        {
            if (Connected)
            {
                CopyParams(CreateCommandRequest("GetUITexts").Execute().FParams, UITexts);
            }
            base.OnChangeConnection();
        }

        /// <summary>
        /// Loads the screen's data: the answer's params go into the screen's Data, and its
        /// MainDataSet is kept in the response's params under that name.
        /// </summary>
        public CommandResponse LoadFunctionData(IFunction function, LoadDataMode mode)
        {
            CommandRequest request = CreateFunctionRequest("LoadData", function, "MainDataSet");
            request.FilterID = function.Data.GetParam("FilterID");
            request.SetParam("BarCode", function.BarCode);
            request.SetParam("LoadDataMode", mode.ToString());
            CommandResponse response = request.Execute();
            CopyParams(response.FParams, function.Data);
            if (!String.IsNullOrEmpty(response.RAWXmlString))
            {
                DataSet dataSet = new DataSet();
                response.SetDataSet(dataSet);
                response.FParams["MainDataSet"] = dataSet;
            }
            return response;
        }

        public void ControlClick(IFunction function, string controlName)
        {
            CommandRequest request = CreateFunctionRequest("ControlClick", function);
            request.SetParam("ControlName", controlName);
            request.SetParam("MainDataRowID", MainDataRowID(function));
            RunAction(function, request.Execute());
        }

        public void BarCodeChange(IFunction function)
        {
            CommandRequest request = CreateFunctionRequest("BarCodeChange", function);
            request.SetParam("BarCode", function.BarCode);
            request.SetParam("MainDataRowID", MainDataRowID(function));
            RunAction(function, request.Execute());
        }

        /// <summary>
        /// Carries out the server's answer to an action: shows its message, opens the screen it
        /// names and sets the calling screen's result. Where a screen was opened, the calling screen
        /// takes that result only when the opened screen ended with Continue; otherwise it stays
        /// and reloads.
        /// </summary>
        protected void RunAction(IFunction function, CommandResponse response)
        {
            FunctionResult result;
            if (!Enum.TryParse(response.GetParam(FunctionResultParam), out result))
            {
                result = FunctionResult.Unknown;
            }
            string message = response.GetParam(MessageParam);
            string nextFunction = response.GetParam(NextFunctionParam);
            Hashtable data = new Hashtable(response.FParams);
            data.Remove(MessageParam);
            data.Remove(NextFunctionParam);
            data.Remove(FunctionResultParam);

            if (message != "")
            {
                function.ShowMessage(message);
            }
            if (nextFunction != "")
            {
                if (function.Task == null)
                {
                    function.Task = new TaskProcessing(function.GetType().Assembly);
                }
                if (function.Task.Run(nextFunction, function, data) != FunctionResult.Continue)
                {
                    result = FunctionResult.Unknown;
                }
                if (result == FunctionResult.Unknown || result == FunctionResult.NotCompleted)
                {
                    function.LoadData(LoadDataMode.Reload);
                }
            }
            else
            {
                CopyParams(data, function.Data);
            }
            function.FunctionResult = result;
        }

        private CommandRequest CreateFunctionRequest(string command, IFunction function, string responseElementName = null)
        {
            CommandRequest request = CreateCommandRequest(command, function.Name, responseElementName);
            foreach (DictionaryEntry param in function.Data)
            {
                request.SetParam(param.Key.ToString(), param.Value?.ToString());
            }
            return request;
        }

        private static string MainDataRowID(IFunction function)
        {
            DataRow row = function.MainDataRow;
            return row != null && row.Table.Columns.Contains("ID") ? row["ID"].ToString() : null;
        }

        private static void CopyParams(IDictionary source, IDictionary target)
        {
            foreach (DictionaryEntry param in source)
            {
                target[param.Key] = param.Value;
            }
        }
    }
}
