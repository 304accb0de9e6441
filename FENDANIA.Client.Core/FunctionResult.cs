namespace FENDANIA.Client.Core
{
    /// <summary>
    /// How a screen ended; FormBase turns it into the form's DialogResult.
    /// </summary>
    public enum FunctionResult { Unknown, Continue, Back, Error, NotCompleted }
}
