/*
 * State shared by the add-in's entry points, forms and licence code: the assembly configuration
 * and host name, the registration record and its files, the splash window and its thread, and the
 * settings dialog's text components, colour lists and saved setting files.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Runtime.Serialization;
using System.Threading;
using System.Xml;
using iutility;
using MyNamespace;

namespace ELdirektUI
{
    public static class GblVal
    {
        /// <summary>Base name of the add-in's files: ELdirekt.in/.config/.sys, ELdirektUI.dll.config.</summary>
        public static string eldirektfilename = "ELdirekt";
        public static string productname = "ELdirekt";
        public static string productcaption = "ELdirekt";
        /// <summary>Per-user registry key of the registration data (HKCU).</summary>
        public static string regPath = @"Software\ELdirekt";

        public static Configuration LocalConfiguration;
        public static string ParentModuleName;
        public static string SlowSpeedCutOff;
        public static string acadexe;
        public static XmlDocument RegConfiguration;
        public static IxdeRoRegistry IxdeRoReg;
        public static string ExpiryDate;

        public static int MainTabIndex;
        public static string brand;
        public static string klass;
        public static frmSlider slider;
        public static Thread sliderThread;
        public static bool SliderCompleted;

        /// <summary>True while the dialog fills its own controls, so change handlers stay quiet.</summary>
        public static bool Manual;
        public static bool ManualTXT;
        public static bool ManualPLINEW;
        /// <summary>Text layout of each 2D/3D component, keyed by the name shown in the list.</summary>
        public static DataMap AplusText;
        public static Dictionary<string, AcadColors> ViewModels;
        public static List<Config> Configs;

        /// <summary>The add-in's data folder; one value with iutility.GblVal.AppPath.</summary>
        public static string AppPath
        {
            get { return iutility.GblVal.AppPath; }
            set { iutility.GblVal.AppPath = value; }
        }

        public static bool Is64BitOperatingSystem
        {
            get { return Environment.Is64BitOperatingSystem; }
        }

        public static void AppendLog(string msg)
        {
            VVSUIClass.AppendLog(msg);
        }

        public static string Encrypt(string text)
        {
            return EncDec.Encrypt(text, productname);
        }

        public static string Dycrypt(string text)
        {
            return EncDec.Decrypt(text, productname);
        }

        /// <summary>Reads an object written by SerialiseObject; null (default) when the file is missing or unreadable.</summary>
        public static T DeserialiseObject<T>(string path)
        {
            try
            {
                using (var stream = File.OpenRead(path))
                    return (T)new DataContractSerializer(typeof(T)).ReadObject(stream);
            }
            catch (Exception ex)
            {
                AppendLog("DeserialiseObject " + path + " " + ex.Message);
                return default(T);
            }
        }

        public static void SerialiseObject<T>(T obj, string path)
        {
            using (var stream = File.Create(path))
                new DataContractSerializer(typeof(T)).WriteObject(stream, obj);
        }

        /// <summary>
        /// Asks the licence server for the subscriptions of a serial key. The server cannot be
        /// reached from here, so nothing is changed when it does not answer.
        /// </summary>
        public static void updateSubscriptions(string serialKey)
        {
            if (!new GetLicenseBL().IsAddressAvailable())
                AppendLog("updateSubscriptions: licence server not available for " + serialKey);
        }
    }

    /// <summary>A settings file the user saved or imported.</summary>
    public class Config
    {
        public string Id { get; set; }
        public string Filename { get; set; }
        public bool Selected { get; set; }
    }
}
