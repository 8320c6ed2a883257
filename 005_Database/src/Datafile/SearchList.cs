/*
 * Keeps a static list of named searches, each made of condition parameters and the user ids it
 * applies to, and stores it as an XML file in the ConfigPath folder. Load replaces the list with
 * the file contents, or with an empty list when there is no file. Save writes the list back, so
 * list must be set, normally by Load, before Save or GetQueryStr runs. GetQueryStr turns one
 * search's parameters into SQL condition text over the meta table. For Group_by parameters it adds
 * a counting subquery on userMeta.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using Network;
using Utils;

namespace Datafile
{
    /// <summary>
    /// One condition of a search. Its text fields are pasted into SQL text by GetQueryStr and
    /// written as XML elements by Save.
    /// </summary>
    public class SearchItemParamObj
    {
        public string AndOr;
        public string SearchFor;
        public string IsNot; /* if true 'not (...)' */
        public string Operator;
        public string ValueDatatype;
        public string Value;
        public bool IsIndent; /* if true '(' prefix to previous SQL query line*/
        public bool IsGroupBy;

        public SearchItemParamObj()
        {
        }
    }

    public class SearchListItemObj
    {
        public string name;
        public List<SearchItemParamObj> siParams;
        public List<int> user_id_list;

        public SearchListItemObj()
        {
        }

        /// <summary>
        /// Appends one fragment per parameter, each preceded by its AndOr word, then closes one
        /// parenthesis per indented parameter and strips the leading connective. For example, (and,
        /// name, =, x) followed by (or, fsk, &lt;, 12) yields (name ='x') or (fsk &lt;'12'), apart
        /// from extra spaces.
        /// </summary>
        public string GetQueryStr()
        {
            string str = "";
            string strPart = "";
            int indents = 0;
            foreach (SearchItemParamObj oParam in siParams)
            {
                if (oParam.SearchFor == "Group_by")
                {
                    // A Group_by parameter becomes a count test on userMeta rows for the current
                    // meta row and this search's users. Operator <> requires the count to be 0 (0
                    // = count), and any other operator requires more than 0 (0 < count). Value,
                    // IsNot and IsIndent are ignored for it.
                    strPart = "0 " + (oParam.Operator == "<>" ? "=" : "<") + " (select count(";
                }
                else
                {
                    // Each indented parameter opens a parenthesis whose closing one is appended
                    // only at the very end of the whole string.
                    indents += oParam.IsIndent ? 1 : 0;
                    strPart = (oParam.IsIndent ? " ( " : "") + (oParam.IsNot == "yes" ? "not" : "");
                    strPart = strPart + " (" + oParam.SearchFor + " " + oParam.Operator;
                    // An operator starting with in takes Value as a ready list inside parentheses.
                    // Every other operator quotes Value, so 12 becomes '12'.
                    if (oParam.Operator.StartsWith("in"))
                    {
                        strPart = strPart + " ( " + oParam.Value + ") )";
                    }
                    else
                    {
                        strPart = strPart + "'" + oParam.Value + "')";
                    }
                }
                strPart += oParam.SearchFor == "Group_by" ? "*) from userMeta where userMeta.meta_id = meta.meta_id and user_id in ("
                    + StringExt.ListToStr(user_id_list, false) + "))" : "";
                str = str + " " + oParam.AndOr + " " + strPart;
            }
            str += new string(')', indents);
            str = str.TrimStart(new Char[] { ' ' });
            // Only the first connective is dropped, because the first parameter has nothing to
            // join. A first AndOr that is neither and nor or stays in the string.
            if (str.StartsWith("and "))
                str = str.Remove(0, 3);
            else if (str.StartsWith("or "))
                str = str.Remove(0, 2);

            return str;
        }
    }

    public class SearchListObj
    {
        public static List<SearchListItemObj> list;

        static SearchListObj()
        {
        }

        public static void Save()
        {
            // The file is overwritten with a root element, a version element and one item element
            // per search.
            string xml_filepath = Settings.GetAppSetting("ConfigPath") + "\\QPlayWebPlus_SearchList.xml";

            /* create root-tag */
            XmlWriter writer = XmlWriter.Create(xml_filepath);
            writer.WriteStartDocument();
            writer.WriteStartElement("root");

            writer.WriteStartElement("qplayWebPlus");
            writer.WriteAttributeString("fileVersion", Web.MediaServerName + " V" + Web.MediaServerVersion);
            writer.WriteEndElement();

            foreach (SearchListItemObj oItem in list)
            {
                writer.WriteStartElement("item");
                writer.WriteAttributeString("name", oItem.name);
                // The user id list is written with ListToStr and read back in Load with StrToList.
                writer.WriteAttributeString("users", StringExt.ListToStr(oItem.user_id_list, false));

                foreach (SearchItemParamObj oParam in oItem.siParams)
                {
                    writer.WriteStartElement("param");
                    writer.WriteElementString("andOr", oParam.AndOr);
                    writer.WriteElementString("searchFor", oParam.SearchFor);
                    writer.WriteElementString("isNot", oParam.IsNot);
                    writer.WriteElementString("operator", oParam.Operator);
                    writer.WriteElementString("valueDatatype", oParam.ValueDatatype);
                    writer.WriteElementString("value", oParam.Value);
                    // isIndent is written as yes or no, matching the comparison in Load.
                    writer.WriteElementString("isIndent", oParam.IsIndent ? "yes" : "no");
                    writer.WriteElementString("url", "");
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
            }

            writer.WriteEndElement();

            writer.WriteEndDocument();
            writer.Flush();
            writer.Close();
        }

        public static void Load()
        {
            // The list is reset before the file check, so a missing file leaves an empty list
            // rather than the previous one.
            list = new List<SearchListItemObj>();

            string xml_filepath = Settings.GetAppSetting("ConfigPath") + "\\QPlayWebPlus_SearchList.xml";

            XmlDocument doc = null;
            if (File.Exists(xml_filepath) == false)
                return;

            doc = new XmlDocument();
            // With no resolver, the document does not fetch external entities or DTDs while
            // loading.
            doc.XmlResolver = null;
            doc.Load(xml_filepath);
            /* <root>-Tag im xml-Dokument */
            XmlNodeList root_nl = doc.GetElementsByTagName("root");

            /* Alle <item> unterhalb des <root>-Tags holen  */
            XmlNodeList item_nl = ((XmlElement)root_nl[0]).GetElementsByTagName("item");

            foreach (XmlNode item_node in item_nl)
            {
                SearchListItemObj oSearchItem = new SearchListItemObj();

                // Every item needs name and users attributes, and every param needs the child
                // elements read below. A missing one throws and ends the load with the list partly
                // filled.
                oSearchItem.name = item_node.Attributes["name"].InnerText;
                oSearchItem.user_id_list = StringExt.StrToList(item_node.Attributes["users"].InnerText, false);
                oSearchItem.siParams = new List<SearchItemParamObj>();

                // Alle <param>-Tags unterhalb des entsprechenden <item>-Tags holen
                XmlNodeList segments_nl = ((XmlElement)item_node).GetElementsByTagName("param");
                foreach (XmlNode segment_node in segments_nl)
                {
                    SearchItemParamObj oSearchParam = new SearchItemParamObj();

                    oSearchParam.AndOr = segment_node["andOr"].InnerText;
                    oSearchParam.SearchFor = segment_node["searchFor"].InnerText;
                    oSearchParam.IsNot = segment_node["isNot"].InnerText;
                    oSearchParam.Operator = segment_node["operator"].InnerText;
                    oSearchParam.ValueDatatype = segment_node["valueDatatype"].InnerText;
                    oSearchParam.Value = segment_node["value"].InnerText;
                    oSearchParam.IsIndent = (segment_node["isIndent"].InnerText == "yes");

                    oSearchItem.siParams.Add(oSearchParam);
                }
                list.Add(oSearchItem);
            }
            return;
        }
    }
}
