/*
 * Holds the server's reply to one request: its raw XML, returned command name, parameters and
 * timing figures, all filled in by the connection after the exchange.
 */
using System.Data;
using System.IO;

namespace FENDANIA.Communication
{
    public class CommandResponse : CommObjectBase
    {
        private string FRAWXmlString;
        private CommandRequest FCommandRequest;
        private string FCommand;

        /// <summary>
        /// Milliseconds; CallDuration is TotalDuration minus the server-reported prepare and
        /// process times.
        /// </summary>
        public int CallDuration;
        public int PrepareDuration;
        public int ProcessDuration;
        public int TotalDuration;

        public CommandResponse(CommandRequest cmdRequest)
        {
            FCommandRequest = cmdRequest;
        }

        public string RAWXmlString
        {
            get { return (FRAWXmlString); }
            set { FRAWXmlString = value; }
        }
        public string Command
        {
            get { return (FCommand); }
            set { FCommand = value; }
        }
        public CommandRequest Request
        {
            get { return (FCommandRequest); }
        }

        /// <summary>
        /// Discards the data set's existing tables and schema, then fills it with tables inferred
        /// from the raw XML.
        /// </summary>
        public void SetDataSet(DataSet dataSet)
        {
            dataSet.Clear();
            dataSet.Reset();
            StringReader srXmlReader = new StringReader(FRAWXmlString);
            dataSet.ReadXml(srXmlReader, XmlReadMode.Auto);
        }
    }
}
