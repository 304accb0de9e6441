using System.Collections;

namespace FENDANIA.Client.Core
{
    /// <summary>
    /// Named values of a screen (its Data) or of the UI texts. GetDataSet comes from Extensions.
    /// </summary>
    public class ParamList : Hashtable
    {
        public IFunction Owner { get; set; }

        /// <summary>
        /// A missing name gives "", like CommObjectBase.GetParam.
        /// </summary>
        public string GetParam(string name)
        {
            return (this[name] ?? "").ToString();
        }

        public void SetParam(string name, string value)
        {
            this[name] = value ?? "";
        }
    }
}
