/*
 * Writes settings into SETENV documents: one value into a loaded document (SetValuesInXMLDoc), a
 * whole settings file (SaveProperties) and one more map into a saved file (AppendProperties).
 * DataMap keys SysLTR<n> are stored under the file's name SysLT<n>R.
 */
using System.IO;
using System.Linq;
using System.Xml;
using iutility;

namespace ELdirektUI
{
    public static class SaveBL
    {
        public static void SetValuesInXMLDoc(XmlDocument xml, DataMap data, string key)
        {
            string env = key.Replace("E-", "E_").Replace("SYSTEM|6", "SYSTEM_6");
            if (env.StartsWith("SysLTR")) env = "SysLT" + env.Substring("SysLTR".Length) + "R";
            XmlNode configuration = xml.GetElementsByTagName("configuration")[0];
            XmlElement node = configuration.ChildNodes.OfType<XmlElement>()
                .FirstOrDefault(n => n.GetAttribute("ENV").ToLower() == env.ToLower());
            if (node == null)
            {
                // The three menu settings are elements of their own name, as GetEnvBL looks them up.
                node = xml.CreateElement(env == "eavstang" || env == "ekommandorad" || env == "edialogruta" ? env : "SETENV");
                node.SetAttribute("ENV", env);
                configuration.AppendChild(node);
            }
            node.SetAttribute("VALUE", data.GetStrParam(key));
        }

        /// <summary>
        /// Writes a settings file of this product (its APPLICATION element, as Import checks) with
        /// every setting: the current Properties values, overridden by dict.
        /// </summary>
        public static void SaveProperties(string filename, DataMap dict)
        {
            var xml = new XmlDocument();
            xml.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><APPLICATION /></configuration>");
            ((XmlElement)xml.GetElementsByTagName("APPLICATION")[0]).SetAttribute("VALUE", GblVal.productcaption);
            var all = new DataMap();
            foreach (var setting in iutility.Properties.Settings())
                all[setting.Key] = System.Convert.ToString(setting.Value.GetValue(null));
            all.Append(dict);
            foreach (var key in all.Keys) SetValuesInXMLDoc(xml, all, key);
            xml.Save(filename);
        }

        public static void AppendProperties(string filename, DataMap map)
        {
            var xml = new XmlDocument { XmlResolver = null };
            xml.Load(filename);
            foreach (var key in map.Keys) SetValuesInXMLDoc(xml, map, key);
            xml.Save(filename);
        }
    }
}
