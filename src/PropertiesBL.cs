/*
 * Reads settings for the dialog's Reset and ISO buttons. LoadPropertyList gives the defaults of
 * properties.config as data and per-system savedata, read the way GetEnvBL reads a settings file;
 * LoadisoPropertyList gives the values last loaded into Properties as isodata.
 */
using System.Collections;
using iutility;

namespace ELdirektUI
{
    public class PropertiesBL
    {
        public DataMap data;
        public Hashtable savedata;
        public DataMap isodata;

        public void LoadPropertyList()
        {
            var env = new GetEnvBL { configfilename = iutility.GblVal.AppPath + @"\properties.config" };
            env.GetEnvValues();
            data = env.data;
            savedata = env.savedata;
        }

        public void LoadisoPropertyList()
        {
            isodata = new DataMap();
            foreach (var setting in iutility.Properties.Settings())
                isodata[setting.Key] = setting.Value.GetValue(null);
        }
    }
}
