namespace FENDANIA.Client.Core
{
    /// <summary>
    /// The client core of the stock program (Program.Core).
    /// </summary>
    public class ClientCore : ClientCoreBase
    {
        public ClientCore(string application, string release)
            : base(application, release)
        {
        }

        /// <summary>
        /// Opens the first screen that the server names after login, with the login window as its
        /// calling screen, and returns when that screen has ended.
        /// </summary>
        public void Start(IFunction initFunction)
        {
            RunAction(initFunction, CreateCommandRequest("StartFunction").Execute());
        }
    }
}
