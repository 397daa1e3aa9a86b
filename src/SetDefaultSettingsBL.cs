/*
 * Pushes every default setting of properties.config into the host's environment, under the host's
 * names (E_ becomes E-, SYSTEM_6 becomes SYSTEM|6), through the wrapper that the host uses, and
 * makes the working copy cproperties.config from it when there is none yet, as SetEnvBL does.
 */
using System.IO;
using System.Xml;
using iutility;

namespace ELdirektUI
{
    public static class SetDefaultSettingsBL
    {
        public static void SetEnviroments()
        {
            var defaults = new FileInfo(iutility.GblVal.AppPath + @"\properties.config");
            var working = new FileInfo(iutility.GblVal.AppPath + @"\cproperties.config");
            if (!working.Exists) defaults.CopyTo(working.FullName);
            var xml = new XmlDocument { XmlResolver = null };
            xml.Load(defaults.FullName);
            foreach (XmlNode node in xml.GetElementsByTagName("configuration")[0].ChildNodes)
            {
                if (node.Attributes == null || node.Attributes["ENV"] == null) continue;
                string env = node.Attributes["ENV"].Value;
                if (env.Contains("E_")) env = env.Replace("E_", "E-").Replace("SYSTEM_6", "SYSTEM|6");
                string value = node.Attributes["VALUE"].Value;
                if (iutility.GblVal.ParentModuleName.ToLower() == "acad")
                    DLLWraper.InvokeacedSetEnv(env, value);
                else
                    DLLWraper.Invokesds_setenv(env, value);
            }
        }
    }
}
