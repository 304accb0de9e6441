/*
 * Declares delegate signatures and enumerations for communication and connection events.
 */
namespace FENDANIA.Communication
{
	public delegate void ChangeCommunicationHandler(object sender, CommEventArgs e);
	public delegate void ChangeConnectionHandler();
	
	public enum eCommType {ctSend, ctReceive, ctError};
	
	/// <summary>
	/// ccWebService and ccMessages alias WS and ICCM, so each pair compares equal.
	/// </summary>
	public enum CommChannelEnum {WS, ICCM, ccWebService = WS, ccMessages = ICCM}
}
