/*
 * Keeps a string name/value table that request, response and connection objects share, and writes
 * it out as XML Item elements. SetParam stores or clears entries, GetParam reads them back with an
 * empty string for absent names, and ParamsToXML serializes whatever is present under an optional
 * wrapper element.
 */
using System;
using System.Collections;
using System.Xml;

namespace FENDANIA.Communication
{
    public class CommObjectBase
    {
        /// <summary>
        /// Empty or null names and values are never added as new entries. Setting an existing name
        /// to an empty or null value stores an empty string rather than removing it, e.g.
        /// SetParam("A", "") on an existing "A" leaves "A" mapped to "".
        /// </summary>
        public void SetParam(string Name, string Value)
        {
            if (!FParams.ContainsKey(Name))
            {
                if (!string.IsNullOrEmpty(Name) && !string.IsNullOrEmpty(Value))
                {
                    FParams.Add(Name, Value);
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(Name) && !string.IsNullOrEmpty(Value))
                {
                    FParams[Name] = Value;
                }
                else
                {
                    FParams[Name] = "";
                }
            }
        }
        public string GetParam(string paramName)
        {
            if (!FParams.ContainsKey(paramName))
            {
                return ("");
            }
            else
            {
                return (FParams[paramName].ToString());
            }
        }

        /// <summary>
        /// Writes nothing at all, not even the wrapper element, when the table is empty; entries
        /// with null values are skipped.
        /// </summary>
        protected void ParamsToXML(XmlTextWriter xmlWriter, string rootElement)
        {
            if (FParams.Count > 0)
            {
                if (!String.IsNullOrEmpty(rootElement))
                {
                    xmlWriter.WriteStartElement(rootElement);
                }
                foreach (DictionaryEntry curParam in FParams)
                {
                    if (curParam.Value != null)
                    {
                        xmlWriter.WriteStartElement("Item");
                        xmlWriter.WriteAttributeString("Key", curParam.Key.ToString());
                        xmlWriter.WriteString(curParam.Value.ToString());
                        xmlWriter.WriteEndElement();
                    }
                }
                if (!String.IsNullOrEmpty(rootElement))
                {
                    xmlWriter.WriteEndElement();
                }
            }
        }

        /// <summary>
        /// Public so callers can enumerate entries directly; SetParam only ever stores strings
        /// here.
        /// </summary>
        public Hashtable FParams = new Hashtable();
    }
}
