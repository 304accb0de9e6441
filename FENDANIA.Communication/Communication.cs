/*
 * Manages a session with an application server over a web service: Connect logs in and runs a
 * ConnectionInit command to learn server and client IDs, protocol version and configuration, and
 * Disconnect disposes the server-side connection and logs out. Commands flow from
 * CommandRequest.Execute into ExecuteCommand, which numbers each request, wraps it in an envelope
 * carrying IDs, session and global parameters, sends it through _Communicate and parses the reply
 * into the request's response. Global variables returned by the server are stored in this object's
 * own parameter table and sent back with every later request. An idle timer, started after each
 * successful exchange, pings the server, and events report connection changes and each sent,
 * received or failed message.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml;
using FENDANIA.Communication.WebService;

namespace FENDANIA.Communication
{
    public class Communication : CommObjectBase
    {
        private CommChannelEnum FCommChannel;
        private string FServerAddress;
        private string FLogin;
        private string FPassword;
        private string FSessionID;
        /// <summary>
        /// Reset to zero on each connect and incremented before every command, so the first request
        /// after login has ID 1.
        /// </summary>
        private UInt32 FRequestID;
        private string FClientID;
        private string FServerID;
        private string FApplication;
        private string FClientRelease;
        private string FServerRelease;
        /// <summary>
        /// Timeouts are in milliseconds and are set on the web service proxy before each login,
        /// logout or command.
        /// </summary>
        private Int32 FConnectTimeout = 15000;
        private Int32 FDisconnectTimeout = 15000;
        private Int32 FCommandTimeout = 90000;
        /// <summary>
        /// Running figures that are halved after each request except the first, then sent with idle
        /// pings.
        /// </summary>
        private Int32 FCallDurationAvg;
        private Int32 FPrepareDurationAvg;
        /// <summary>
        /// Below 5000 the idle timer is never enabled, so the default of -1 keeps pinging off.
        /// </summary>
        private Int32 FIdleTimeout = -1;
        /// <summary>
        /// From 2 up, error replies carry their text in a nested Message element; ConnectionInit
        /// may overwrite this with the server's value.
        /// </summary>
        private Byte FProtocolVersion = 2;
        private Boolean FAllowReconnect = true;

        private String FUserName = String.Empty;
        private String FCompanyName = String.Empty;
        private String FCompanyRegNo = String.Empty;

        
        /// <summary>
        /// A Windows Forms timer, so its ticks are raised through the UI thread's message loop.
        /// </summary>
        private Timer FIdleTimer = new Timer();

        private AppServerService wsQI = new AppServerService();

        /// <summary>
        /// One shared instance reused for every notification, so a handler that keeps it sees it
        /// change with the next message.
        /// </summary>
        public CommEventArgs commArgs = new CommEventArgs(eCommType.ctSend, "");

        public Communication(string Application, string ClientRelease)
        {
            FApplication = Application;
            FClientRelease = ClientRelease;
            FIdleTimer.Tick +=new EventHandler(OnIdleTimeout);
            FIdleTimer.Enabled = false;
        }

        public event ChangeConnectionHandler ChangeConnection;
        public event ChangeCommunicationHandler ChangeCommunicate;

        public string ServerAddress
        {
            get { return (FServerAddress); }
            set { FServerAddress = value; }
        }
        public string ServerRelease
        {
            get { return (FServerRelease); }
        }
        public string ClientRelease
        {
            get { return (FClientRelease); }
        }
        public string UserName
        {
            get { return (FUserName); }
        }
        public string CompanyName
        {
            get { return (FCompanyName); }
        }
        public string CompanyRegNo
        {
            get { return (FCompanyRegNo); }
        }

        public Boolean UpdateAvailable
        {
            get
            {
                Boolean blUpdateAvailable = Connected && !String.IsNullOrEmpty(FServerRelease) && !String.IsNullOrEmpty(FClientRelease);
                if (blUpdateAvailable)
                {
                    blUpdateAvailable = FServerRelease != FClientRelease.Substring(0, FClientRelease.LastIndexOf("."));
                }
                return (blUpdateAvailable);
            }
        }

        /// <summary>
        /// A session exists exactly while a session ID is held; Disconnect and the reconnect path
        /// in _Communicate set it to null.
        /// </summary>
        private Boolean _Connected
        {
            get { return (FSessionID != null); }
        }
        public bool AllowReconnect
        {
            get { return (this.FAllowReconnect); }
            set { this.FAllowReconnect = value; }
        }
        public Int32 IdleTimeout
        {
            get { return FIdleTimeout; }
            // Values of 5000 or more only change the interval; the timer itself is enabled after
            // the next successful command. Smaller values stop it at once.
            set
            {
                FIdleTimeout = value;
                if (FIdleTimeout >= 5000)
                {
                    FIdleTimer.Interval = value;
                }
                else
                {
                    FIdleTimer.Enabled = false;
                }
            }
        }
        public Byte ProtocolVersion
        {
            get { return FProtocolVersion; }
        }
        public Boolean Connected
        {
            get { return (_Connected); }
        }

        /// <summary>
        /// Sends the machine's adapter address and OS details, then reads ServerID, ClientID and an
        /// optional Protocol from the envelope element, and release, user and company data from
        /// elements after Configuration. It goes through the normal command path, so its envelope
        /// carries whatever server and client IDs were learned earlier, none on a first connect.
        /// </summary>
        private void ConnectionInit()
        {
            CommandRequest cmdRequest = CreateCommandRequest("ConnectionInit", null, null);
            cmdRequest.SetParam("UID", SystemInfo.MACAdress);
            cmdRequest.SetParam("OS", SystemInfo.OSType);
            cmdRequest.SetParam("OSRelease", SystemInfo.OSRelease);

            XmlTextReader xmlReader = new XmlTextReader(new StringReader(Comunicate(cmdRequest)));
            // A null resolver keeps the reader from fetching external resources named in the
            // reply.
            xmlReader.XmlResolver = null;
            if (xmlReader.ReadToFollowing("FENDANIA.Communication"))
            {
                FServerID = xmlReader.GetAttribute("ServerID");
                FClientID = xmlReader.GetAttribute("ClientID");
                if (xmlReader.GetAttribute("Protocol") != null)
                {
                    // Byte.Parse throws on a value outside 0-255, which fails the connect and
                    // triggers a disconnect.
                    FProtocolVersion = Byte.Parse(xmlReader.GetAttribute("Protocol"));
                }                
            }

            if (xmlReader.ReadToFollowing("Configuration"))
            {
                // Reads to the end of the document, so a matching element anywhere after
                // Configuration is picked up, not only its direct children.
                while (xmlReader.Read())
                {
                    if (xmlReader.NodeType == XmlNodeType.Element)
                    {
                        switch (xmlReader.Name)
                        {
                            case "Release":
                                FServerRelease = xmlReader.ReadElementString();
                                break;
                            case "UserName":
                                FUserName = xmlReader.ReadElementString();
                                break;
                            case "CompanyName":
                                FCompanyName = xmlReader.ReadElementString();
                                break;
                            case "CompanyRegNo":
                                FCompanyRegNo = xmlReader.ReadElementString();
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Logs in with the stored address and credentials, dropping any current session first.
        /// Login failures become ConnectServerException, and a failure during ConnectionInit
        /// disconnects before rethrowing so no half-open session remains. _Communicate also calls
        /// this to re-establish a session.
        /// </summary>
        private void Connect()
        {
            FIdleTimer.Enabled = false;
            if (Connected) { Disconnect(); }
            try
            {
                switch (FCommChannel)
                {
                    case CommChannelEnum.ccWebService:
                        {
                            wsQI.Url = FServerAddress;
                            wsQI.Timeout = FConnectTimeout;
                            // The returned session ID is what makes Connected true; the ccMessages
                            // branch obtains none.
                            FSessionID = wsQI.Login(FLogin, FPassword);
                            break;
                        }
                    case CommChannelEnum.ccMessages:
                        {
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // A message containing "Incorrect" is treated as rejected credentials or an
                // already logged-in user and gets a fixed user-facing message without the inner
                // exception.
                if (ex.Message.Contains("Incorrect"))
                {
                    throw new ConnectServerException("Zadáno špatné uživatelské jméno nebo heslo nebo uživatel je již přihlášen.\n\nZadejte správné jméno nebo heslo nebo vyčkejte na automatické odhlášení uživatele.");
                }
                else
                {
                    throw new ConnectServerException("Chyba při připojení k serveru.\n\n" + ex.Message.ToString(), ex);
                }
            }
            try
            {
                // Request numbering and timing averages restart with each session.
                FRequestID = 0;
                FPrepareDurationAvg = 0;
                FCallDurationAvg = 0;
                ConnectionInit();
                OnChangeConnection();
            }
            catch (Exception ex)
            {
                Disconnect();
                throw ex;
            }
        }
        public void Connect(string ServerAddress, string Login, string Password)
        {
            FServerAddress = ServerAddress;
            FLogin = Login;
            FPassword = Password;
            Connect();
        }

        private void ConnectionDispose()
        {
            CommandRequest cmd = this.CreateCommandRequest("ConnectionDispose", null, null);
            cmd.Execute();
        }
        /// <summary>
        /// Does nothing when no session is held. Otherwise it asks the server to dispose the
        /// connection, then logs out, ignoring failures in both, and clears the session ID in every
        /// case before raising ChangeConnection.
        /// </summary>
        public void Disconnect()
        {
            FIdleTimer.Enabled = false;
            if (Connected)
            {
                try
                {
                    try
                    {
                        // Must run while the session ID is still set, because it is sent as an
                        // ordinary command, and those require a connection.
                        ConnectionDispose();
                    }
                    catch { }
                }
                finally
                {
                    if (FSessionID != null)
                    {
                        try
                        {
                            try
                            {
                                switch (FCommChannel)
                                {
                                    case CommChannelEnum.ccWebService:
                                        {
                                            wsQI.Timeout = FDisconnectTimeout;
                                            wsQI.Logout(FSessionID);
                                            break;
                                        }
                                    case CommChannelEnum.ccMessages:
                                        {
                                            break;
                                        }
                                }
                            }
                            catch { }
                        }
                        finally
                        {
                            FSessionID = null;
                        }
                    }
                }
                OnChangeConnection();
            }
        }

        /// <summary>
        /// Sends the envelope and measures the round trip in milliseconds. When the failure message
        /// contains the marker checked below and reconnecting is allowed, it clears the session,
        /// logs in again and resends the same XML once, timing only the retry. Any other failure,
        /// or a failure on the retry, propagates.
        /// </summary>
        private string _Communicate(string XMLRequest, Int32 Timeout, out Int32 CallDuration)
        {
            DateTime dtStart;
            DateTime dtEnd;

            string XMLResponse = "";
            // Zero or negative request timeouts fall back to the connection's command timeout,
            // 90000 ms unless changed.
            if (Timeout <= 0)
            {
                Timeout = FCommandTimeout;
            }
            try
            {
                dtStart = DateTime.Now;
                switch (FCommChannel)
                {
                    case CommChannelEnum.ccWebService:
                        {
                            wsQI.Timeout = Timeout;
                            XMLResponse = wsQI.TerminalCommunicate(FSessionID, XMLRequest);
                            break;
                        }
                    case CommChannelEnum.ccMessages:
                        {
                            break;
                        }
                }
                dtEnd = DateTime.Now;
            }
            catch (Exception ex)
            {
                if (ex.Message.IndexOf("#ICCM_T_EXPR#") > 0 && FAllowReconnect)
                {
                    // Cleared first so Connect does not try to dispose and log out the old
                    // session.
                    FSessionID = null;
                    Connect();
                    dtStart = DateTime.Now;
                    switch (FCommChannel)
                    {
                        case CommChannelEnum.ccWebService:
                            {
                                wsQI.Timeout = Timeout;
                                XMLResponse = wsQI.TerminalCommunicate(FSessionID, XMLRequest);
                                break;
                            }
                        case CommChannelEnum.ccMessages:
                            {
                                break;
                            }
                    }
                    dtEnd = DateTime.Now;
                }
                else
                {
                    throw ex;
                }
            }
            CallDuration = (Int32)(dtEnd - dtStart).TotalMilliseconds;
            return (XMLResponse);
        }

        /// <summary>
        /// Builds the envelope: a FENDANIA.Communication element with server and client IDs,
        /// application and release when known, plus protocol, session and request ID, then the
        /// global variables under GlobalVars and the command's own XML as children.
        /// </summary>
        private string GetRequestXML(CommandRequest cmd, UInt32 RequestID)
        {
            StringWriter swXMLRequest = new StringWriter();
            XmlTextWriter writer = new XmlTextWriter(swXMLRequest);
            writer.Formatting = Formatting.Indented;
            writer.WriteStartElement("FENDANIA.Communication");
            if (!String.IsNullOrEmpty(this.FServerID))
            {
                writer.WriteAttributeString("ServerID", this.FServerID);
            }
            writer.WriteAttributeString("Protocol", this.FProtocolVersion.ToString());
            if (!String.IsNullOrEmpty(FClientID))
            {
                writer.WriteAttributeString("ClientID", FClientID);
            }
            if (!String.IsNullOrEmpty(FApplication))
            {
                writer.WriteAttributeString("Application", FApplication);
            }
            if (!String.IsNullOrEmpty(FClientRelease))
            {
                writer.WriteAttributeString("Release", FClientRelease);
            }
            writer.WriteAttributeString("SessionID", FSessionID);
            writer.WriteAttributeString("RequestID", RequestID.ToString());
            this.ParamsToXML(writer, "GlobalVars");
            cmd.ToXML(writer);
            writer.WriteEndElement();
            return (swXMLRequest.ToString());
        }

        /// <summary>
        /// Both optional arguments may be omitted; a null ResponseElementName keeps the whole reply
        /// as raw XML.
        /// </summary>
        public CommandRequest CreateCommandRequest(string Command, string FormID = null, string ResponseElementName = null)
        {
            return (new CommandRequest(this, Command, FormID, ResponseElementName));
        }

        /// <summary>
        /// Runs the command and returns its raw reply, which is the whole envelope unless the
        /// request names a response element.
        /// </summary>
        public string Comunicate(CommandRequest cmd)
        {
            cmd.Execute();
            return cmd.Response.RAWXmlString;
        }

        /// <summary>
        /// Stops the idle timer, sends the numbered envelope, raises send, receive or error
        /// notifications and parses the reply in one forward pass. Error elements throw
        /// CommandException, GlobalVars items at depth 1 update this object's parameters, Response
        /// supplies the command name, Param elements at depth 3 become response parameters, the
        /// named response element is captured and DebugInfo gives server timings.
        /// </summary>
        public CommandResponse ExecuteCommand(CommandRequest cmd)
        {
            FIdleTimer.Enabled = false;
            
            if (!Connected)
            {
                throw new Exception("Client is not connected to server.");
            }
            // The ID is taken before sending, so a failed request still uses up a number and the
            // error text can report it.
            FRequestID += 1;
            UInt32 CurRequestID = FRequestID;
            string XMLRequest = GetRequestXML(cmd, CurRequestID);
            commArgs.commType = eCommType.ctSend;
            commArgs.data = XMLRequest;
            OnChangeCommunication(this, commArgs);

            string XMLResponse;
            try
            {
                // The measured round trip goes straight into TotalDuration. The idle timer
                // restarts only after a successful exchange.
                XMLResponse = _Communicate(XMLRequest, cmd.Timeout, out cmd.Response.TotalDuration);
                if (FIdleTimeout >= 5000) { FIdleTimer.Enabled = true; }
            }
            catch (Exception ex)
            {
                // Wraps any transport failure with the client, session and request IDs so the
                // message identifies the exchange; the error notification carries this same text.
                StringBuilder sbErrMessage = new StringBuilder();
                sbErrMessage.AppendLine("Vyskytla se chyba při komunikaci se serverem:");
                sbErrMessage.AppendLine("");
                if (FClientID != null)
                {
                    sbErrMessage.AppendLine("ClientID: " + FClientID);
                }
                if (FSessionID != null)
                {
                    sbErrMessage.AppendLine("SessionID: " + FSessionID);
                }
                sbErrMessage.AppendLine("RequestID: " + CurRequestID.ToString());
                sbErrMessage.AppendLine("");
                sbErrMessage.AppendLine(ex.Message);
                CallServerException CallServerError = new CallServerException(sbErrMessage.ToString(), ex);
                commArgs.commType = eCommType.ctError;
                commArgs.data = CallServerError.Message.ToString();
                OnChangeCommunication(this, commArgs);
                throw CallServerError;
            }
            commArgs.commType = eCommType.ctReceive;
            commArgs.data = XMLResponse;
            OnChangeCommunication(this, commArgs);

            XmlTextReader xmlReader = new XmlTextReader(new StringReader(XMLResponse));
            xmlReader.XmlResolver = null;
            try
            {
                // IsStartElement skips any declaration and whitespace and requires the root to be
                // the envelope element; any other root is rejected.
                if (!xmlReader.IsStartElement("FENDANIA.Communication"))
                {
                    throw new CommandException("Nekorektní odpověď serveru.");
                }
                while (xmlReader.Read())
                {
                    if (xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name == "Error")
                    {
                        // From protocol 2 on, the text is read from the next Message element; with
                        // older protocols it is read directly from Error.
                        if (FProtocolVersion >= 2)
                        {
                            xmlReader.ReadToFollowing("Message");
                        }
                        throw new CommandException(xmlReader.ReadElementString());
                    }
                    if (xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name == "GlobalVars" && xmlReader.Depth == 1)
                    {
                        // Walks the nodes below GlobalVars until the reader climbs back to depth
                        // 1, storing each Item's Key with its text.
                        while (xmlReader.Read() && xmlReader.Depth > 1)
                        {
                            if (xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name == "Item")
                            {
                                this.SetParam(xmlReader.GetAttribute("Key"), xmlReader.ReadElementContentAsString());
                            }
                        }
                    }
                    if (xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name == "Response" && xmlReader.Depth == 1)
                    {
                        cmd.Response.Command = xmlReader.GetAttribute("Command");
                    }
                    // Only Param elements exactly at depth 3 are taken; parameters at other
                    // nesting levels are ignored.
                    if (xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name == "Param" && xmlReader.Depth == 3)
                    {
                        cmd.Response.SetParam(xmlReader.GetAttribute("Name"), xmlReader.GetAttribute("Value"));
                    }
                    if (xmlReader.NodeType == XmlNodeType.Element && !String.IsNullOrEmpty(cmd.ResponseElementName) && xmlReader.Name == cmd.ResponseElementName)
                    {
                        // ReadOuterXml moves the reader past the element, so the later checks in
                        // this pass see the node that follows it.
                        cmd.Response.RAWXmlString = xmlReader.ReadOuterXml();
                    }
                    if (xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name == "DebugInfo")
                    {
                        // Int32.Parse throws if either attribute is missing or not a number, which
                        // fails the command.
                        cmd.Response.PrepareDuration = Int32.Parse(xmlReader.GetAttribute("PrepareTime"));
                        cmd.Response.ProcessDuration = Int32.Parse(xmlReader.GetAttribute("ProcessTime"));
                    }
                }
                // Without a response element name, the whole reply becomes the raw XML.
                if (String.IsNullOrEmpty(cmd.ResponseElementName))
                {
                    cmd.Response.RAWXmlString = XMLResponse;
                }
                //Call duration time 
                cmd.Response.CallDuration = cmd.Response.TotalDuration - (cmd.Response.PrepareDuration + cmd.Response.ProcessDuration);
                // The call time is whatever remains after the server's prepare and process times.
                // Each average adds the new value and is then halved, except after the first
                // request: e.g. an average of 100 and a new call of 60 give (100 + 60) / 2 = 80.
                FCallDurationAvg += cmd.Response.CallDuration;
                FPrepareDurationAvg += cmd.Response.PrepareDuration;
                if (FRequestID > 1)
                {
                    FCallDurationAvg /= 2;
                    FPrepareDurationAvg /= 2;
                }
            }
            finally { xmlReader.Close(); }

            return (cmd.Response);
        }

        /// <summary>
        /// Raised after a session is established or ended.
        /// </summary>
        protected virtual void OnChangeConnection()
        {
            if (ChangeConnection != null)
            {
                ChangeConnection();
            }
        }

        /// <summary>
        /// Listeners run synchronously on the calling thread before the exchange continues.
        /// </summary>
        protected virtual void OnChangeCommunication(object sender, CommEventArgs e)
        {
            if (ChangeCommunicate != null)
            {
                ChangeCommunicate(sender, e);
            }
        }

        /// <summary>
        /// Sends a Ping with the current timing averages. Failures are swallowed so a timer tick
        /// never throws, and a success restarts the idle timer through ExecuteCommand.
        /// </summary>
        private void PingToServer()
        {
            try
            {
                CommandRequest cmdPing = CreateCommandRequest("Ping", null, null);
                cmdPing.SetParam("Debug.PrepareTimeAvg", FPrepareDurationAvg.ToString());
                cmdPing.SetParam("Debug.CallTimeAvg", FCallDurationAvg.ToString());
                cmdPing.Execute();
            }
            catch { }
        }

        /// <summary>
        /// Runs on each idle-timer tick. ExecuteCommand stops the timer before sending, so further
        /// ticks do not arrive while a ping is running.
        /// </summary>
        private void OnIdleTimeout(object source, EventArgs e)
        {
            if (Connected)
            {
                PingToServer();
            }
        }

        /// <summary>
        /// Asks the server for the install package matching its release and this machine, keeping
        /// only the Reinstall element of the reply, with a two-minute timeout. It then saves the
        /// package through Reinstall.DownloadReinstall, and returns false when no Reinstall element
        /// came back.
        /// </summary>
        public bool DownloadRelease()
        {
            CommandRequest cmdGetReinstall = CreateCommandRequest("GetReinstall", null, "Reinstall");
            cmdGetReinstall.SetParam("Release", this.FServerRelease);
            // DeviceType and DeviceRelease are always null, so SetParam stores nothing for them.
            cmdGetReinstall.SetParam("Device", SystemInfo.DeviceType);
            cmdGetReinstall.SetParam("DeviceRelease", SystemInfo.DeviceRelease);
            cmdGetReinstall.SetParam("OS", SystemInfo.OSType);
            cmdGetReinstall.SetParam("OSRelease", SystemInfo.OSRelease);
            cmdGetReinstall.Timeout = 120000;
            cmdGetReinstall.Execute();
            return (Reinstall.DownloadReinstall(cmdGetReinstall.Response.RAWXmlString));
        }

        /// <summary>
        /// The finalizer tries to log out if the object is collected while still connected.
        /// </summary>
        ~Communication() { Disconnect(); }
    }
}
