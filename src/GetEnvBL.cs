/*
 * Collects the add-in's settings into a DataMap and a per-system Hashtable. GetEnvValues hands a
 * new Properties object to GetPropertyList. That method loads cproperties.config from the
 * application folder, or the file in configfilename when that is set, and appends default SETENV
 * entries for each group whose marker key is absent. It then walks the public static fields of
 * Properties: each field ending in env names a setting, whose text comes from the loaded XML or
 * from the host program's environment and is stored both in data and in the paired field ending in
 * value. Last, it adds the host's LTSCALE and builds savedata from those value fields, so the
 * field loop must run before that step.
 */
using iutility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace ELdirektUI
{

    /// <summary>
    /// Reads the properties from the cad system
    /// </summary>
    public class GetEnvBL
    {

        /// <summary>
        /// When not empty, this is the path of an XML settings file. It replaces cproperties.config
        /// as the loaded document and becomes the first source of every setting, whatever the host
        /// program. The code compares it with String.Empty, so the empty string means no file.
        /// </summary>
        public string configfilename;
        /// <summary>
        /// Rebuilt on each run. It holds one string per setting, keyed by the setting name stored
        /// in an ENV field (SysLT...R names become SysLTR...), plus ELTSCALEFACTOR and StyleList.
        /// </summary>
        public DataMap data;
        /// <summary>
        /// Rebuilt on each run. It maps a system label plus a number, such as Kraft 6201, to a
        /// DataMap of that system's layer and line style values.
        /// </summary>
        public Hashtable savedata;

        /// <summary>
        /// Main method for reading the properties
        /// </summary>
        public void GetEnvValues()
        {
            // Only the type of the new Properties instance matters. Its settings are public static
            // fields, so the reads and writes made through it change static state that is shared
            // with the rest of the program.
            GetPropertyList(new iutility.Properties());
        }

        /// <summary>
        /// Reads all the "to" objects public static properties
        /// A Dialog always have a class with public static properties(Name,Value)
        /// The CAD function "sds_getenv" Requires a Variable Name who will get "Platform.Name"+"Platform.Value"
        /// </summary>
        /// <param name="to">class with public static properties(Name,Value)</param>
        private void GetPropertyList(object to)
        {
            // Set only when cproperties.config exists. The icad branch reads values from that
            // document only when this is true; otherwise its settings stay empty strings.
            bool readDirektConfigFile = false;
            XmlDocument XmlDocument = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities referenced by the
            // file.
            XmlDocument.XmlResolver = null;

            // This file is read first. Its added defaults only matter for hosts that fall back to
            // it, because a non-empty configfilename reloads the same document from another file
            // below.
            FileInfo fi = new FileInfo(GblVal.AppPath + @"\cproperties.config");
            if (fi.Exists)
            {
                readDirektConfigFile = true;
                XmlDocument.Load(fi.FullName);
                // Every SETENV element anywhere in the document must carry an ENV attribute, or
                // these scans throw, and no catch surrounds them.
                var SETENVNodes = XmlDocument.GetElementsByTagName("SETENV");

                bool existsInDOC = false;
                // Each default is guarded by a scan for its key, so a value already present in the
                // file is not overwritten; the element is added only when no SETENV carries that
                // ENV.
                foreach (XmlNode xmlNode in SETENVNodes)
                {
                    if (xmlNode.Attributes["ENV"].Value == "EKOPPLA")
                    {
                        existsInDOC = true;
                    }
                }
                if (!existsInDOC)
                {
                    // Appending to InnerXml reparses the configuration element's content with the
                    // new markup at the end. The document must contain a configuration element, or
                    // indexing [0] fails. The change is made to the in-memory document.
                    XmlDocument.GetElementsByTagName("configuration")[0].InnerXml += "<SETENV ENV=\"EKOPPLA\" VALUE=\"false\" />";
                }

                existsInDOC = false;
                foreach (XmlNode xmlNode in SETENVNodes)
                {
                    if (xmlNode.Attributes["ENV"].Value == "ELEDNINGTYP")
                    {
                        existsInDOC = true;
                    }
                }
                if (!existsInDOC)
                {
                    XmlDocument.GetElementsByTagName("configuration")[0].InnerXml += "<SETENV ENV=\"ELEDNINGTYP\" VALUE=\"pline\" />";
                }

                existsInDOC = false;
                foreach (XmlNode xmlNode in SETENVNodes)
                {
                    if (xmlNode.Attributes["ENV"].Value == "E_61000VHOLE")
                    {
                        existsInDOC = true;
                    }
                }
                if (!existsInDOC)
                {
                    XmlDocument.GetElementsByTagName("configuration")[0].InnerXml += "<SETENV ENV=\"E_61000VHOLE\" VALUE=\"E-----I---\" />";
                }

                // Both flags come from one scan. E_66000 stands for the whole E_660xx group and
                // SysName660 for the 660 layer and style block; both groups are added further
                // down.
                bool existsInDOC1 = false;
                bool existsInDOC2 = false;
                foreach (XmlNode xmlNode in SETENVNodes)
                {
                    if (xmlNode.Attributes["ENV"].Value == "E_66000")
                    {
                        existsInDOC1 = true;
                    }
                    else if (xmlNode.Attributes["ENV"].Value == "SysName660")//4.9 ändring
                    {
                        existsInDOC2 = true;
                    }
                }


                //4.8 - Projektniva 
                existsInDOC = false;
                foreach (XmlNode xmlNode in SETENVNodes)
                {
                    if (xmlNode.Attributes["ENV"].Value == "Stege2D")
                    {
                        existsInDOC = true;
                    }
                }
                if (!existsInDOC)
                {
                    // Only the presence of Stege2D is checked. When it is missing, the whole batch
                    // of component layouts, chkLine flags and listcomponent is appended. When it
                    // exists, none of the others in the batch are added, even if they are absent.
                    XmlDocument.GetElementsByTagName("configuration")[0].InnerXml += "<SETENV ENV=\"Stege2D\" VALUE=\"Name,Bred;Längd,Beskrivning;\" />" +
                                                                                    "<SETENV ENV=\"Ränna2D\" VALUE=\"Name,Bred;Längd,Beskrivning;\" />" +
                                                                                    "<SETENV ENV=\"Stege3D\" VALUE=\"Name,Bred;+HStart,+HEnd,Position;Längd,Beskrivning;\" />" +
                                                                                    "<SETENV ENV=\"Ränna3D\" VALUE=\"Name,Bred;+HStart,+HEnd,Position;Längd,Beskrivning\" />" +
                                                                                    "<SETENV ENV=\"Rör\" VALUE=\"Name;Radie,Längd;Beskrivning\" />" +
                                                                                    "<SETENV ENV=\"Rektangulärthål\" VALUE=\"Name,Bredd(X),Längd(Y),Höjd(Z);Nuvarande+H,Position;Beskrivning\" />" +
                                                                                    "<SETENV ENV=\"Cirkulärthål\" VALUE=\"Name,Diameter(D),Höjd(H);Nuvarande+H,Position;Beskrivning\" />" +
                                                                                    "<SETENV ENV=\"Rektangulärarmatur\" VALUE=\"Name,Bredd(X),Längd(Y),Höjd(Z);Nuvarande+H,Position;Beskrivning\" />" +
                                                                                    "<SETENV ENV=\"Rundarmatur\" VALUE=\"Name,Diameter(D),Höjd(H);Nuvarande+H,Position;\" />" +
                                                                                    "<SETENV ENV=\"chkLine1\" VALUE=\"true\" />" +
                                                                                    "<SETENV ENV=\"chkLine2\" VALUE=\"true\" />" +
                                                                                    "<SETENV ENV=\"chkLine3\" VALUE=\"true\" />" + "<SETENV ENV=\"listcomponent\" VALUE=\"Stege - 2D\" />";

                }

                existsInDOC = false;
                foreach (XmlNode xmlNode in SETENVNodes)
                {
                    if (xmlNode.Attributes["ENV"].Value == "E_64680")
                    {
                        existsInDOC = true;
                    }
                }
                if (!existsInDOC)
                {
                    // E_64680 is checked and added on its own.
                    XmlDocument.GetElementsByTagName("configuration")[0].InnerXml += "<SETENV ENV=\"E_64680\" VALUE=\"E-64680----\" />";
                }

                existsInDOC = false;
                foreach (XmlNode xmlNode in SETENVNodes)
                {
                    if (xmlNode.Attributes["ENV"].Value == "SYSTEM_620")
                    {
                        existsInDOC = true;
                    }
                }
                if (!existsInDOC)
                {
                    // SYSTEM_620 stands for all eleven SYSTEM_ entries. Each default value is the
                    // system code followed by 1, e.g. SYSTEM_631 gets 6311.
                    XmlDocument.GetElementsByTagName("configuration")[0].InnerXml +=
                      "<SETENV ENV=\"SYSTEM_620\" VALUE=\"6201\" />" +
                       "<SETENV ENV=\"SYSTEM_631\" VALUE=\"6311\" />" +
                       "<SETENV ENV=\"SYSTEM_632\" VALUE=\"6321\" />" +
                       "<SETENV ENV=\"SYSTEM_633\" VALUE=\"6331\" />" +
                       "<SETENV ENV=\"SYSTEM_634\" VALUE=\"6341\" />" +
                       "<SETENV ENV=\"SYSTEM_641\" VALUE=\"6411\" />" +
                       "<SETENV ENV=\"SYSTEM_643\" VALUE=\"6431\" />" +
                       "<SETENV ENV=\"SYSTEM_644\" VALUE=\"6441\" />" +
                       "<SETENV ENV=\"SYSTEM_646\" VALUE=\"6461\" />" +
                       "<SETENV ENV=\"SYSTEM_681\" VALUE=\"6811\" />" +
                       "<SETENV ENV=\"SYSTEM_682\" VALUE=\"6821\" />";
                }

                //4.2.3 - meny
                var dialogruta = XmlDocument.GetElementsByTagName("edialogruta");
                existsInDOC = false;
                // Here the marker is any element named edialogruta, not a SETENV. The three menu
                // elements use their own tag names but still carry ENV and VALUE attributes, and
                // those attributes are what the setting lookup below matches on.
                if (dialogruta.Count != 0)
                    existsInDOC = true;


                if (!existsInDOC)
                {
                    XmlDocument.GetElementsByTagName("configuration")[0].InnerXml +=
                    "<eavstang ENV=\"eavstang\" VALUE=\"false\" /><ekommandorad ENV=\"ekommandorad\" VALUE=\"false\" /><edialogruta ENV=\"edialogruta\" VALUE=\"true\" />";



                }


                //Lägg till för spänningsutj
                if (!existsInDOC1)
                {
                    // Added only when the earlier scan found no E_66000. It covers the E_660xx
                    // keys and E_66000V.
                    XmlDocument.GetElementsByTagName("configuration")[0].InnerXml +=
                       "<SETENV ENV=\"E_66000\" VALUE=\"E-66000----\" />"
                                                       + "  <SETENV ENV=\"E_66001\" VALUE=\"E-66001----\" />"
                                                       + "  <SETENV ENV=\"E_66020\" VALUE=\"E-66020----\" />"
                                                       + "  <SETENV ENV=\"E_66021\" VALUE=\"E-66021----\" />"
                                                       + "  <SETENV ENV=\"E_66022\" VALUE=\"E-66022----\" />"

                                                       + "  <SETENV ENV=\"E_66040\" VALUE=\"E-66040----\" />"
                                                       + "  <SETENV ENV=\"E_66041\" VALUE=\"E-66041----\" />"
                                                       + "  <SETENV ENV=\"E_66042\" VALUE=\"E-66042----\" />"

                                                       + "  <SETENV ENV=\"E_66050\" VALUE=\"E-66050----\" />"
                                                       + "  <SETENV ENV=\"E_66051\" VALUE=\"E-66051----\" />"
                       + "  <SETENV ENV=\"E_66052\" VALUE=\"E-66052----\" />"
                                                       + "  <SETENV ENV=\"E_66053\" VALUE=\"E-66053----\" />"

                                                       + "  <SETENV ENV=\"E_66090\" VALUE=\"E-66090----\" />"
                                                       + "  <SETENV ENV=\"E_66091\" VALUE=\"E-66091----\" />"
                                                       + "  <SETENV ENV=\"E_66000V\" VALUE=\"E-66000V\" />";

                }

                //4.9
                if (!existsInDOC2)
                {
                    // Adds eleven entries per property for system 660: the bare 660 key and the
                    // numbers 6601 to 66010. LayCol steps by ten from 60 for numbers 1 to 5 and
                    // from 62 for 6 to 10, so 6602 gets 70 and 6607 gets 72. The R line types
                    // default to Dashed_4.
                    XmlDocument.GetElementsByTagName("configuration")[0].InnerXml +=
                        "<SETENV ENV=\"SysName660\" VALUE=\"PUS1\" />" +
"<SETENV ENV=\"SysName6601\" VALUE=\"PUS1\" />" +
"<SETENV ENV=\"SysName6602\" VALUE=\"PUS2\" />" +
"<SETENV ENV=\"SysName6603\" VALUE=\"PUS3\" />" +
"<SETENV ENV=\"SysName6604\" VALUE=\"PUS4\" />" +
"<SETENV ENV=\"SysName6605\" VALUE=\"PUS5\" />" +
"<SETENV ENV=\"SysName6606\" VALUE=\"PUS6\" />" +
"<SETENV ENV=\"SysName6607\" VALUE=\"PUS7\" />" +
"<SETENV ENV=\"SysName6608\" VALUE=\"PUS8\" />" +
"<SETENV ENV=\"SysName6609\" VALUE=\"PUS9\" />" +
"<SETENV ENV=\"SysName66010\" VALUE=\"PUS10\" />" +

"<SETENV ENV=\"LayCol660\" VALUE=\"60\" />" +
"<SETENV ENV=\"LayCol6601\" VALUE=\"60\" />" +
"<SETENV ENV=\"LayCol6602\" VALUE=\"70\" />" +
"<SETENV ENV=\"LayCol6603\" VALUE=\"80\" />" +
"<SETENV ENV=\"LayCol6604\" VALUE=\"90\" />" +
"<SETENV ENV=\"LayCol6605\" VALUE=\"100\" />" +
"<SETENV ENV=\"LayCol6606\" VALUE=\"62\" />" +
"<SETENV ENV=\"LayCol6607\" VALUE=\"72\" />" +
"<SETENV ENV=\"LayCol6608\" VALUE=\"82\" />" +
"<SETENV ENV=\"LayCol6609\" VALUE=\"92\" />" +
"<SETENV ENV=\"LayCol66010\" VALUE=\"102\" />" +

"<SETENV ENV=\"LayLT660\" VALUE=\"Continuous\" />" +
"<SETENV ENV=\"LayLT6601\" VALUE=\"Continuous\" />" +
"<SETENV ENV=\"LayLT6602\" VALUE=\"Continuous\" />" +
"<SETENV ENV=\"LayLT6603\" VALUE=\"Continuous\" />" +
"<SETENV ENV=\"LayLT6604\" VALUE=\"Continuous\" />" +
"<SETENV ENV=\"LayLT6605\" VALUE=\"Continuous\" />" +
"<SETENV ENV=\"LayLT6606\" VALUE=\"Continuous\" />" +
"<SETENV ENV=\"LayLT6607\" VALUE=\"Continuous\" />" +
"<SETENV ENV=\"LayLT6608\" VALUE=\"Continuous\" />" +
"<SETENV ENV=\"LayLT6609\" VALUE=\"Continuous\" />" +
"<SETENV ENV=\"LayLT66010\" VALUE=\"Continuous\" />" +

"<SETENV ENV=\"SysLT660\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysLT6601\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysLT6602\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysLT6603\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysLT6604\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysLT6605\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysLT6606\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysLT6607\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysLT6608\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysLT6609\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysLT66010\" VALUE=\"ByLayer\" />" +

"<SETENV ENV=\"SysLT660R\" VALUE=\"Dashed_4\" />" +
"<SETENV ENV=\"SysLT6601R\" VALUE=\"Dashed_4\" />" +
"<SETENV ENV=\"SysLT6602R\" VALUE=\"Dashed_4\" />" +
"<SETENV ENV=\"SysLT6603R\" VALUE=\"Dashed_4\" />" +
"<SETENV ENV=\"SysLT6604R\" VALUE=\"Dashed_4\" />" +
"<SETENV ENV=\"SysLT6605R\" VALUE=\"Dashed_4\" />" +
"<SETENV ENV=\"SysLT6606R\" VALUE=\"Dashed_4\" />" +
"<SETENV ENV=\"SysLT6607R\" VALUE=\"Dashed_4\" />" +
"<SETENV ENV=\"SysLT6608R\" VALUE=\"Dashed_4\" />" +
"<SETENV ENV=\"SysLT6609R\" VALUE=\"Dashed_4\" />" +
"<SETENV ENV=\"SysLT66010R\" VALUE=\"Dashed_4\" />" +

"<SETENV ENV=\"SysCol660\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysCol6601\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysCol6602\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysCol6603\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysCol6604\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysCol6605\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysCol6606\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysCol6607\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysCol6608\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysCol6609\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysCol66010\" VALUE=\"ByLayer\" />" +

"<SETENV ENV=\"SysLTW660\" VALUE=\"1\" />" +
"<SETENV ENV=\"SysLTW6601\" VALUE=\"1\" />" +
"<SETENV ENV=\"SysLTW6602\" VALUE=\"1\" />" +
"<SETENV ENV=\"SysLTW6603\" VALUE=\"1\" />" +
"<SETENV ENV=\"SysLTW6604\" VALUE=\"1\" />" +
"<SETENV ENV=\"SysLTW6605\" VALUE=\"1\" />" +
"<SETENV ENV=\"SysLTW6606\" VALUE=\"1\" />" +
"<SETENV ENV=\"SysLTW6607\" VALUE=\"1\" />" +
"<SETENV ENV=\"SysLTW6608\" VALUE=\"1\" />" +
"<SETENV ENV=\"SysLTW6609\" VALUE=\"1\" />" +
"<SETENV ENV=\"SysLTW66010\" VALUE=\"1\" />" +

"<SETENV ENV=\"LayDetD660\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"LayDetD6601\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"LayDetD6602\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"LayDetD6603\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"LayDetD6604\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"LayDetD6605\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"LayDetD6606\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"LayDetD6607\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"LayDetD6608\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"LayDetD6609\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"LayDetD66010\" VALUE=\"ByLayer\" />" +

"<SETENV ENV=\"LayColD660\" VALUE=\"Red\" />" +
"<SETENV ENV=\"LayColD6601\" VALUE=\"Red\" />" +
"<SETENV ENV=\"LayColD6602\" VALUE=\"Red\" />" +
"<SETENV ENV=\"LayColD6603\" VALUE=\"Red\" />" +
"<SETENV ENV=\"LayColD6604\" VALUE=\"Red\" />" +
"<SETENV ENV=\"LayColD6605\" VALUE=\"Red\" />" +
"<SETENV ENV=\"LayColD6606\" VALUE=\"Red\" />" +
"<SETENV ENV=\"LayColD6607\" VALUE=\"Red\" />" +
"<SETENV ENV=\"LayColD6608\" VALUE=\"Red\" />" +
"<SETENV ENV=\"LayColD6609\" VALUE=\"Red\" />" +
"<SETENV ENV=\"LayColD66010\" VALUE=\"Red\" />";

                }


            }

            // A non-empty configfilename reloads the same XmlDocument from that file. This
            // discards cproperties.config and any defaults added to it, and the same default
            // groups are then applied to the new document.
            if (configfilename != String.Empty)
            {
                XmlDocument.Load(configfilename);
                var SETENVNodes = XmlDocument.GetElementsByTagName("SETENV");
                bool existsInDOC = false;
                foreach (XmlNode xmlNode in SETENVNodes)
                {
                    if (xmlNode.Attributes["ENV"].Value == "EKOPPLA")
                    {
                        existsInDOC = true;
                    }
                }
                if (!existsInDOC)
                {
                    XmlDocument.GetElementsByTagName("configuration")[0].InnerXml += "<SETENV ENV=\"EKOPPLA\" VALUE=\"false\" />";
                }

                existsInDOC = false;
                foreach (XmlNode xmlNode in SETENVNodes)
                {
                    if (xmlNode.Attributes["ENV"].Value == "ELEDNINGTYP")
                    {
                        existsInDOC = true;
                    }
                }
                if (!existsInDOC)
                {
                    XmlDocument.GetElementsByTagName("configuration")[0].InnerXml += "<SETENV ENV=\"ELEDNINGTYP\" VALUE=\"pline\" />";
                }

                existsInDOC = false;
                foreach (XmlNode xmlNode in SETENVNodes)
                {
                    if (xmlNode.Attributes["ENV"].Value == "E_61000VHOLE")
                    {
                        existsInDOC = true;
                    }
                }

                bool existsInDOC1 = false;
                bool existsInDOC2 = false;
                foreach (XmlNode xmlNode in SETENVNodes)
                {
                    if (xmlNode.Attributes["ENV"].Value == "E_66000")
                    {
                        existsInDOC1 = true;
                    }
                    else if (xmlNode.Attributes["ENV"].Value == "SysName660")//4.9 ändring
                    {
                        existsInDOC2 = true;
                    }
                }

                // This E_61000VHOLE result is applied after the E_66000 and SysName660 scan. That
                // scan does not touch existsInDOC, so the outcome matches the earlier block.
                if (!existsInDOC)
                {
                    XmlDocument.GetElementsByTagName("configuration")[0].InnerXml += "<SETENV ENV=\"E_61000VHOLE\" VALUE=\"E-----I---\" />";
                }

                //4.8 - Projektniva 
                existsInDOC = false;
                foreach (XmlNode xmlNode in SETENVNodes)
                {
                    if (xmlNode.Attributes["ENV"].Value == "Stege2D")
                    {
                        existsInDOC = true;
                    }
                }
                if (!existsInDOC)
                {
                    XmlDocument.GetElementsByTagName("configuration")[0].InnerXml += "<SETENV ENV=\"Stege2D\" VALUE=\"Name,Bred;Längd,Beskrivning;\" />" +
                                                                                    "<SETENV ENV=\"Ränna2D\" VALUE=\"Name,Bred;Längd,Beskrivning;\" />" +
                                                                                    "<SETENV ENV=\"Stege3D\" VALUE=\"Name,Bred;+HStart,+HEnd,Position;Längd,Beskrivning;\" />" +
                                                                                    "<SETENV ENV=\"Ränna3D\" VALUE=\"Name,Bred;+HStart,+HEnd,Position;Längd,Beskrivning\" />" +
                                                                                    "<SETENV ENV=\"Rör\" VALUE=\"Name;Radie,Längd;Beskrivning\" />" +
                                                                                    "<SETENV ENV=\"Rektangulärthål\" VALUE=\"Name,Bredd(X),Längd(Y),Höjd(Z);Nuvarande+H,Position;Beskrivning\" />" +
                                                                                    "<SETENV ENV=\"Cirkulärthål\" VALUE=\"Name,Diameter(D),Höjd(H);Nuvarande+H,Position;Beskrivning\" />" +
                                                                                    "<SETENV ENV=\"Rektangulärarmatur\" VALUE=\"Name,Bredd(X),Längd(Y),Höjd(Z);Nuvarande+H,Position;Beskrivning\" />" +
                                                                                    "<SETENV ENV=\"Rundarmatur\" VALUE=\"Name,Diameter(D),Höjd(H);Nuvarande+H,Position;\" />" +
                                                                                    "<SETENV ENV=\"chkLine1\" VALUE=\"true\" />" +
                                                                                    "<SETENV ENV=\"chkLine2\" VALUE=\"true\" />" +
                                                                                    "<SETENV ENV=\"chkLine3\" VALUE=\"true\" />" + "<SETENV ENV=\"listcomponent\" VALUE=\"Stege - 2D\" />";

                }

                existsInDOC = false;
                foreach (XmlNode xmlNode in SETENVNodes)
                {
                    if (xmlNode.Attributes["ENV"].Value == "E_64680")
                    {
                        existsInDOC = true;
                    }
                }
                if (!existsInDOC)
                {
                    XmlDocument.GetElementsByTagName("configuration")[0].InnerXml += "<SETENV ENV=\"E_64680\" VALUE=\"E-64680----\" />";
                }

                existsInDOC = false;
                foreach (XmlNode xmlNode in SETENVNodes)
                {
                    if (xmlNode.Attributes["ENV"].Value == "SYSTEM_620")
                    {
                        existsInDOC = true;
                    }
                }
                if (!existsInDOC)
                {
                    XmlDocument.GetElementsByTagName("configuration")[0].InnerXml +=
                      "<SETENV ENV=\"SYSTEM_620\" VALUE=\"6201\" />" +
                       "<SETENV ENV=\"SYSTEM_631\" VALUE=\"6311\" />" +
                       "<SETENV ENV=\"SYSTEM_632\" VALUE=\"6321\" />" +
                       "<SETENV ENV=\"SYSTEM_633\" VALUE=\"6331\" />" +
                       "<SETENV ENV=\"SYSTEM_634\" VALUE=\"6341\" />" +
                       "<SETENV ENV=\"SYSTEM_641\" VALUE=\"6411\" />" +
                       "<SETENV ENV=\"SYSTEM_643\" VALUE=\"6431\" />" +
                       "<SETENV ENV=\"SYSTEM_644\" VALUE=\"6441\" />" +
                       "<SETENV ENV=\"SYSTEM_646\" VALUE=\"6461\" />" +
                       "<SETENV ENV=\"SYSTEM_681\" VALUE=\"6811\" />" +
                       "<SETENV ENV=\"SYSTEM_682\" VALUE=\"6821\" />";
                }

                //4.2.3 - meny
                var dialogruta = XmlDocument.GetElementsByTagName("edialogruta");
                existsInDOC = false;
                if (dialogruta.Count != 0)
                    existsInDOC = true;


                if (!existsInDOC)
                {
                    XmlDocument.GetElementsByTagName("configuration")[0].InnerXml +=
                    "<eavstang ENV=\"eavstang\" VALUE=\"false\" /><ekommandorad ENV=\"ekommandorad\" VALUE=\"false\" /><edialogruta ENV=\"edialogruta\" VALUE=\"true\" />";



                }


                //Lägg till för spänningsutj
                if (!existsInDOC1)
                {
                    XmlDocument.GetElementsByTagName("configuration")[0].InnerXml +=
                       "<SETENV ENV=\"E_66000\" VALUE=\"E-66000----\" />"
                                                       + "  <SETENV ENV=\"E_66001\" VALUE=\"E-66001----\" />"
                                                       + "  <SETENV ENV=\"E_66020\" VALUE=\"E-66020----\" />"
                                                       + "  <SETENV ENV=\"E_66021\" VALUE=\"E-66021----\" />"
                                                       + "  <SETENV ENV=\"E_66022\" VALUE=\"E-66022----\" />"

                                                       + "  <SETENV ENV=\"E_66040\" VALUE=\"E-66040----\" />"
                                                       + "  <SETENV ENV=\"E_66041\" VALUE=\"E-66041----\" />"
                                                       + "  <SETENV ENV=\"E_66042\" VALUE=\"E-66042----\" />"

                                                       + "  <SETENV ENV=\"E_66050\" VALUE=\"E-66050----\" />"
                                                       + "  <SETENV ENV=\"E_66051\" VALUE=\"E-66051----\" />"
                       + "  <SETENV ENV=\"E_66052\" VALUE=\"E-66052----\" />"
                                                       + "  <SETENV ENV=\"E_66053\" VALUE=\"E-66053----\" />"

                                                       + "  <SETENV ENV=\"E_66090\" VALUE=\"E-66090----\" />"
                                                       + "  <SETENV ENV=\"E_66091\" VALUE=\"E-66091----\" />"
                                                       + "  <SETENV ENV=\"E_66000V\" VALUE=\"E-66000V\" />";

                }

                //4.9
                if (!existsInDOC2)
                {
                    XmlDocument.GetElementsByTagName("configuration")[0].InnerXml +=
                        "<SETENV ENV=\"SysName660\" VALUE=\"PUS1\" />" +
"<SETENV ENV=\"SysName6601\" VALUE=\"PUS1\" />" +
"<SETENV ENV=\"SysName6602\" VALUE=\"PUS2\" />" +
"<SETENV ENV=\"SysName6603\" VALUE=\"PUS3\" />" +
"<SETENV ENV=\"SysName6604\" VALUE=\"PUS4\" />" +
"<SETENV ENV=\"SysName6605\" VALUE=\"PUS5\" />" +
"<SETENV ENV=\"SysName6606\" VALUE=\"PUS6\" />" +
"<SETENV ENV=\"SysName6607\" VALUE=\"PUS7\" />" +
"<SETENV ENV=\"SysName6608\" VALUE=\"PUS8\" />" +
"<SETENV ENV=\"SysName6609\" VALUE=\"PUS9\" />" +
"<SETENV ENV=\"SysName66010\" VALUE=\"PUS10\" />" +

"<SETENV ENV=\"LayCol660\" VALUE=\"60\" />" +
"<SETENV ENV=\"LayCol6601\" VALUE=\"60\" />" +
"<SETENV ENV=\"LayCol6602\" VALUE=\"70\" />" +
"<SETENV ENV=\"LayCol6603\" VALUE=\"80\" />" +
"<SETENV ENV=\"LayCol6604\" VALUE=\"90\" />" +
"<SETENV ENV=\"LayCol6605\" VALUE=\"100\" />" +
"<SETENV ENV=\"LayCol6606\" VALUE=\"62\" />" +
"<SETENV ENV=\"LayCol6607\" VALUE=\"72\" />" +
"<SETENV ENV=\"LayCol6608\" VALUE=\"82\" />" +
"<SETENV ENV=\"LayCol6609\" VALUE=\"92\" />" +
"<SETENV ENV=\"LayCol66010\" VALUE=\"102\" />" +

"<SETENV ENV=\"LayLT660\" VALUE=\"Continuous\" />" +
"<SETENV ENV=\"LayLT6601\" VALUE=\"Continuous\" />" +
"<SETENV ENV=\"LayLT6602\" VALUE=\"Continuous\" />" +
"<SETENV ENV=\"LayLT6603\" VALUE=\"Continuous\" />" +
"<SETENV ENV=\"LayLT6604\" VALUE=\"Continuous\" />" +
"<SETENV ENV=\"LayLT6605\" VALUE=\"Continuous\" />" +
"<SETENV ENV=\"LayLT6606\" VALUE=\"Continuous\" />" +
"<SETENV ENV=\"LayLT6607\" VALUE=\"Continuous\" />" +
"<SETENV ENV=\"LayLT6608\" VALUE=\"Continuous\" />" +
"<SETENV ENV=\"LayLT6609\" VALUE=\"Continuous\" />" +
"<SETENV ENV=\"LayLT66010\" VALUE=\"Continuous\" />" +

"<SETENV ENV=\"SysLT660\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysLT6601\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysLT6602\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysLT6603\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysLT6604\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysLT6605\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysLT6606\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysLT6607\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysLT6608\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysLT6609\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysLT66010\" VALUE=\"ByLayer\" />" +

"<SETENV ENV=\"SysLT660R\" VALUE=\"Dashed_4\" />" +
"<SETENV ENV=\"SysLT6601R\" VALUE=\"Dashed_4\" />" +
"<SETENV ENV=\"SysLT6602R\" VALUE=\"Dashed_4\" />" +
"<SETENV ENV=\"SysLT6603R\" VALUE=\"Dashed_4\" />" +
"<SETENV ENV=\"SysLT6604R\" VALUE=\"Dashed_4\" />" +
"<SETENV ENV=\"SysLT6605R\" VALUE=\"Dashed_4\" />" +
"<SETENV ENV=\"SysLT6606R\" VALUE=\"Dashed_4\" />" +
"<SETENV ENV=\"SysLT6607R\" VALUE=\"Dashed_4\" />" +
"<SETENV ENV=\"SysLT6608R\" VALUE=\"Dashed_4\" />" +
"<SETENV ENV=\"SysLT6609R\" VALUE=\"Dashed_4\" />" +
"<SETENV ENV=\"SysLT66010R\" VALUE=\"Dashed_4\" />" +

"<SETENV ENV=\"SysCol660\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysCol6601\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysCol6602\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysCol6603\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysCol6604\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysCol6605\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysCol6606\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysCol6607\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysCol6608\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysCol6609\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"SysCol66010\" VALUE=\"ByLayer\" />" +

"<SETENV ENV=\"SysLTW660\" VALUE=\"1\" />" +
"<SETENV ENV=\"SysLTW6601\" VALUE=\"1\" />" +
"<SETENV ENV=\"SysLTW6602\" VALUE=\"1\" />" +
"<SETENV ENV=\"SysLTW6603\" VALUE=\"1\" />" +
"<SETENV ENV=\"SysLTW6604\" VALUE=\"1\" />" +
"<SETENV ENV=\"SysLTW6605\" VALUE=\"1\" />" +
"<SETENV ENV=\"SysLTW6606\" VALUE=\"1\" />" +
"<SETENV ENV=\"SysLTW6607\" VALUE=\"1\" />" +
"<SETENV ENV=\"SysLTW6608\" VALUE=\"1\" />" +
"<SETENV ENV=\"SysLTW6609\" VALUE=\"1\" />" +
"<SETENV ENV=\"SysLTW66010\" VALUE=\"1\" />" +

"<SETENV ENV=\"LayDetD660\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"LayDetD6601\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"LayDetD6602\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"LayDetD6603\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"LayDetD6604\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"LayDetD6605\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"LayDetD6606\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"LayDetD6607\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"LayDetD6608\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"LayDetD6609\" VALUE=\"ByLayer\" />" +
"<SETENV ENV=\"LayDetD66010\" VALUE=\"ByLayer\" />" +

"<SETENV ENV=\"LayColD660\" VALUE=\"Red\" />" +
"<SETENV ENV=\"LayColD6601\" VALUE=\"Red\" />" +
"<SETENV ENV=\"LayColD6602\" VALUE=\"Red\" />" +
"<SETENV ENV=\"LayColD6603\" VALUE=\"Red\" />" +
"<SETENV ENV=\"LayColD6604\" VALUE=\"Red\" />" +
"<SETENV ENV=\"LayColD6605\" VALUE=\"Red\" />" +
"<SETENV ENV=\"LayColD6606\" VALUE=\"Red\" />" +
"<SETENV ENV=\"LayColD6607\" VALUE=\"Red\" />" +
"<SETENV ENV=\"LayColD6608\" VALUE=\"Red\" />" +
"<SETENV ENV=\"LayColD6609\" VALUE=\"Red\" />" +
"<SETENV ENV=\"LayColD66010\" VALUE=\"Red\" />";

                }

            }


            // A new DataMap is created on each call, so values from an earlier run are not kept
            // here.
            data = new DataMap();

            // The type supplies both field sets. Because the fields are static, the instance
            // passed to GetValue and SetValue only identifies the type.
            Type t = to.GetType();

            // Settings are paired by name. A field ending in env (any case) holds the setting name
            // to look up, and a field ending in value receives what was read. Instance fields are
            // ignored.
            FieldInfo[] enviroments = t.GetFields(BindingFlags.Public | BindingFlags.Static).Where(field => field.Name.ToLower().EndsWith("env")).ToArray();
            FieldInfo[] values = t.GetFields(BindingFlags.Public | BindingFlags.Static).Where(field => field.Name.ToLower().EndsWith("value")).ToArray();

            // For each setting, sb is filled from one source chosen in this order: the
            // configfilename document, then the host named by GblVal.ParentModuleName. An unlisted
            // host leaves sb empty.
            for (int i = 0; i < enviroments.Length; i++)
            {
                var variablename = enviroments[i].Name;

                // The capacity of 1000 gives the native getenv calls room to write into. A failed
                // read leaves sb empty, and the empty string is still stored.
                StringBuilder sb = new StringBuilder(1000);
                try
                {
                    if (configfilename != String.Empty)
                    {
                        XmlNode XmlSETENV = XmlDocument.GetElementsByTagName("configuration")[0];
                        // Only direct children of configuration are searched: those with
                        // attributes and an ENV equal to the field's setting name. No match gives
                        // null and two matches throw; both cases end in the catch below with an
                        // empty value.
                        XmlNode XmlSETENV2 = XmlSETENV.ChildNodes.Cast<XmlNode>().Where(n => n.Attributes != null).Where(n => n.Attributes["ENV"] != null && n.Attributes["ENV"].Value == Convert.ToString(enviroments[i].GetValue(to))).SingleOrDefault();

                        sb.Append(XmlSETENV2.Attributes["VALUE"].Value);
                    }
                    else if (GblVal.ParentModuleName.ToLower().Equals("acad"))
                    {
                        // The host's names differ from the field values. A name containing E_ has
                        // it turned into E- and, only in that case, SYSTEM_6 into SYSTEM|6; LAGER
                        // is then removed from any name. E_66000 becomes E-66000, while SYSTEM_620
                        // contains no E_ and passes unchanged.
                        string s = Convert.ToString(enviroments[i].GetValue(to));
                        if (s.Contains("E_"))
                        {
                            s = s.Replace("E_", "E-").Replace("SYSTEM_6", "SYSTEM|6");
                        }
                        s = s.Replace("LAGER", string.Empty);
                        // acedGetEnv writes the host's value for the rewritten name into sb.
                        DLLWraper.InvokeacedGetEnv(s, sb);
                    }
                    else if (GblVal.ParentModuleName.ToLower().Equals("icad"))
                    {
                        // icad reads cproperties.config, with the defaults added above, rather
                        // than the host. If that file did not exist, sb stays empty.
                        if (readDirektConfigFile)
                        {
                            XmlNode XmlSETENV = XmlDocument.GetElementsByTagName("configuration")[0];
                            XmlNode XmlSETENV2 = XmlSETENV.ChildNodes.Cast<XmlNode>().Where(n => n.Attributes != null).Where(n => n.Attributes["ENV"] != null && n.Attributes["ENV"].Value == Convert.ToString(enviroments[i].GetValue(to))).SingleOrDefault();

                            sb.Append(XmlSETENV2.Attributes["VALUE"].Value);
                        }
                    }
                    else if (GblVal.ParentModuleName.ToLower().Equals("zwcad") || GblVal.ParentModuleName.ToLower().Equals("bcad"))
                    {
                        // zwcad and bcad use the same name rewriting as acad but read through
                        // sds_getenv.
                        string s = Convert.ToString(enviroments[i].GetValue(to));
                        if (s.Contains("E_"))
                        {
                            s = s.Replace("E_", "E-").Replace("SYSTEM_6", "SYSTEM|6");
                        }
                        s = s.Replace("LAGER", string.Empty);
                        DLLWraper.Invokesds_getenv(s, sb);
                    }
                }
                catch (Exception)
                {
                    // Any failure while reading one setting is reported, and processing then
                    // continues with whatever sb holds, so a setting that could not be read
                    // becomes an empty string.
                    MessageBox.Show(variablename + " cad not available", GblVal.productname);
                }

                // The data key is the setting name, except for names that start with SysLT and end
                // with R. For example, SysLT6601R loses SysLT to give 6601R, loses R to give 6601,
                // and becomes SysLTR6601.
                string key =  Convert.ToString(enviroments[i].GetValue(to));
                if (key.StartsWith("SysLT") && key.EndsWith("R"))
                {
                    key = "SysLTR" + ((key.Replace("SysLT", string.Empty)).Replace("R", string.Empty));
                }

                data[key] = sb.ToString();

                // The value field is found by removing upper-case ENV from the setting field's
                // name and appending value, compared without case. EKOPPLAENV pairs with a field
                // named EKOPPLAValue, ekopplaVALUE and so on.
                FieldInfo[] f = values.Where(field => field.Name.ToLower().Equals(variablename.Replace("ENV", "").ToLower() + "value")).ToArray();
                // More than one match ends the whole method after the message, so ELTSCALEFACTOR,
                // StyleList and savedata are not rebuilt. Each ENV field needs exactly one
                // partner, because no match leaves consFldInfo null for SetValue.
                if (f.Length > 1)
                {
                    MessageBox.Show("sequence contains multiple elements "+variablename, GblVal.productname);
                    return;
                }

                FieldInfo consFldInfo = f.FirstOrDefault();

                // The EKOPPLAENV setting is the only boolean. True or false is read in any case,
                // and other text, such as the empty value of a failed read, gives false. Every
                // other value field gets the raw string.
                if (variablename == "EKOPPLAENV")
                    consFldInfo.SetValue(to, bool.TryParse(sb.ToString(), out bool ekoppla) && ekoppla);
                else
                    consFldInfo.SetValue(to, sb.ToString());

            }
            // The line type scale is read from the host as a system variable, not from the
            // settings file, even when configfilename is set.
            if (GblVal.ParentModuleName.ToLower().Equals("acad"))
            {

                try
                {
                    StringBuilder sb = new StringBuilder(1000);
                    // acedGetVar writes LTSCALE into sb. An acad failure only shows a message and
                    // writes no ELTSCALEFACTOR entry.
                    DLLWraper.InvokeacedGetVar("LTSCALE", sb);
                    char decimalSeparator = Convert.ToChar(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                    // LTSCALE comes back in the current culture's format. Replacing its decimal
                    // separator with a point gives a culture-neutral string, e.g. 1,5 under a
                    // comma culture becomes 1.5.
                    var val = sb.ToString().Trim().Replace(decimalSeparator.ToString(), ".");

                    data["ELTSCALEFACTOR"] = val;
                }
                catch (Exception)
                {
                    MessageBox.Show("ELTSCALEFACTOR cad not available", GblVal.productname);
                }

            }
            else if (GblVal.ParentModuleName.ToLower().Equals("icad") || GblVal.ParentModuleName.ToLower().Equals("zwcad") || GblVal.ParentModuleName.ToLower().Equals("bcad"))
            {
                StringBuilder sb = new StringBuilder(1000);
                try
                {
                    DLLWraper.Invokesds_GetVar("LTSCALE", sb);
                }
                catch (Exception ex)
                {
                    // For icad, zwcad and bcad, a failed read shows the exception and then falls
                    // back to 1, so ELTSCALEFACTOR is always written for these hosts.
                    MessageBox.Show(ex.Message + " " + ex.StackTrace);

                    MessageBox.Show("CAD Application Not Found", GblVal.productname);
                    sb = new StringBuilder(1000);
                    sb.Append(1);
                }

                char decimalSeparator = Convert.ToChar(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

                // The same separator swap as in the acad branch, so both branches store the scale
                // in one format.
                var val = sb.ToString().Trim().Replace(decimalSeparator.ToString(), ".");

                data["ELTSCALEFACTOR"] = val;

            }


            // StyleList is stored as an empty string array.
            data["StyleList"] = new string[0];


            // savedata is filled from the value fields set in the loop above, so it reflects this
            // run's reads.
            savedata = new Hashtable();

            // Each label is a name and a three-digit code separated by one space. With the ten
            // numbers this gives 130 entries, one per label and number.
            String[] systemtab = new[] { "Kanalisation 610", "Kraft 620", "Belysning 631", "Elvärme 632", "Motordrift 633", "Nödbelysning 634", "Tele 641", "Data 643", "Säkerhet 644", "Brand 646", "Spänningsutj 660", "KNXStyr 681", "IHCStyr 682" };
            String[] systemnumber = new[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" };
            for (int sysk = 0; sysk < systemtab.Length; sysk++)
            {
                for (int syskn = 0; syskn < systemnumber.Length; syskn++)
                {

                    string tmpvar = systemtab[sysk];
                    // The code after the space plus the number forms the suffix. Kraft 620 with 1
                    // gives 6201, and Spänningsutj 660 with 10 gives 66010.
                    var tmpstring = tmpvar.Split(new[] { ' ' })[1] + systemnumber[syskn];
                    // These nine names are the per-system settings. Only those that exist as the
                    // setting name of some ENV field reach the map, so a system with no such
                    // fields gets an empty DataMap.
                    string[] tabtext = new[] { "SysName" + tmpstring, "LayCol" + tmpstring, "SysCol" + tmpstring, "LayLT" + tmpstring, "SysLT" + tmpstring, "SysLT" + tmpstring+"R", "SysLTW" + tmpstring,"LayDetD"+tmpstring,"LayColD"+tmpstring };
                    // Fields are matched by the setting names stored in them, not by their field
                    // names.
                    FieldInfo[] a = enviroments.Where(field => tabtext.Contains(field.GetValue(to))).ToArray();

                    DataMap map2 = new DataMap();

                    for (int p = 0; p < a.Length; p++)
                    {
                        var variablename = a[p].Name;
                        // The same name pairing as in the main loop. The value taken is the static
                        // field content written there.
                        var tmpvalue = values.Where(f => f.Name.ToLower().Equals(variablename.Replace("ENV", "").ToLower() + "value")).SingleOrDefault();

                        string keys = Convert.ToString(a[p].GetValue(to));
                        if (keys.StartsWith("SysLT") && keys.EndsWith("R"))
                        {
                            // The same SysLT...R to SysLTR... rewrite as for data, so both maps
                            // share one key scheme: SysLT6201R is stored as SysLTR6201.
                            keys = "SysLTR" + ((keys.Replace("SysLT", string.Empty)).Replace("R", string.Empty));
                            map2[keys] = tmpvalue.GetValue(to);
                        }
                        else
                        {
                            map2[keys] = tmpvalue.GetValue(to);
                        }
                    }
                    // The outer key is the full label followed by the number, e.g. Kraft 620 and 1
                    // give Kraft 6201. The inner map's keys use only the code, such as
                    // SysName6201.
                    savedata[tmpvar + systemnumber[syskn]] = map2;
                }
            }
        }
    }
}
