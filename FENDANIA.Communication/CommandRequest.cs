/*
 * Describes one command sent to the server, either built from a command name, form ID, filter ID
 * and parameters or wrapping prebuilt raw XML. Each request owns its CommandResponse from
 * construction. Execute hands the request to its Communication object, which wraps the XML from
 * ToXML in an envelope, sends it and fills that same response.
 */
using System;
using System.Collections;

using System.Xml;

namespace FENDANIA.Communication
{
    public class CommandRequest : CommObjectBase
    {
        private string FCommand;
        private int FTimeout;
        private string FFormID;
        private string FFilterID;

        private string FRAWXmlString;

        /// <summary>
        /// Name of the reply element whose outer XML is kept as the response's raw XML; null keeps
        /// the whole reply.
        /// </summary>
        private string FResponseElementName;
        private CommandResponse FCommandResponse;

        private Communication FCommunication;
        /// <summary>
        /// Shared by both public constructors so every request is tied to a connection and has its
        /// response object before it is executed.
        /// </summary>
        private CommandRequest(Communication communication)
        {
            FCommunication = communication;

            FCommandResponse = new CommandResponse(this);
        }

        public CommandRequest(Communication communication, String RAWXmlString)
            : this(communication)
        {
            FRAWXmlString = RAWXmlString;
        }
        public CommandRequest(Communication communication, string Command, string FormID, string ResponseElementName)
            : this(communication)
        {
            FCommand = Command;
            FFormID = FormID;
            FResponseElementName = ResponseElementName;
        }

        public string Command
        {
            get { return (FCommand); }
        }
        public string ResponseElementName
        {
            get { return (FResponseElementName); }
        }
        public string FormID
        {
            get { return (FFormID); }
            set { FFormID = value; }
        }
        /// <summary>
        /// Milliseconds; zero or below makes the connection use its default command timeout.
        /// </summary>
        public Int32 Timeout
        {
            get { return (FTimeout); }
            set { FTimeout = value; }
        }
        public string FilterID
        {
            get { return (FFilterID); }
            set { FFilterID = value; }
        }

        /// <summary>
        /// Raw XML is written verbatim only when no command name was given. Otherwise a Request
        /// element is written with optional FormID and FilterID attributes and one Param child per
        /// parameter with a non-null value.
        /// </summary>
        public void ToXML(XmlTextWriter xmlWriter)
        {
            if (FCommand == null && FRAWXmlString != null)
            {
                xmlWriter.WriteRaw(FRAWXmlString);
                return;
            }

            xmlWriter.WriteStartElement("Request");
            xmlWriter.WriteAttributeString("Command", FCommand);
            if (FFormID != null)
            {
                xmlWriter.WriteAttributeString("FormID", FFormID);
            }
            if (FFilterID != null)
            {
                xmlWriter.WriteAttributeString("FilterID", FFilterID);
            }
            foreach (DictionaryEntry curParam in FParams)
            {
                if (curParam.Value != null)
                {
                    xmlWriter.WriteStartElement("Param");
                    xmlWriter.WriteAttributeString("Name", curParam.Key.ToString());
                    xmlWriter.WriteAttributeString("Value", curParam.Value.ToString());
                    xmlWriter.WriteEndElement();
                }
            }
            xmlWriter.WriteEndElement();
        }

        public CommandResponse Response
        {
            get { return (FCommandResponse); }
        }
        /// <summary>
        /// Returns the same object as Response, now filled by the connection; failures surface as
        /// exceptions from the connection.
        /// </summary>
        public CommandResponse Execute()
        {
            return (FCommunication.ExecuteCommand(this));
        }
    }
}
