/*
 * Applies drawing settings from a DataMap to the running CAD host and keeps cproperties.config in
 * the application folder in step. SetEnv loads that file, seeding it from properties.config on
 * first use, and hands it to SetPropertyList. SetPropertyList matches each data key by reflection
 * against the public static ENV/VALUE field pairs of iutility.Properties, writes the value to the
 * host variable named by the ENV field and records it in the VALUE field. Text height and the two
 * scale factors get their own helpers that also set host system variables. setSystem copies a
 * group of per-slot settings into each slot from the slot its SYSTEM|6xx variable names. The host
 * is chosen on every call from the lower-cased ParentModuleName: acad uses the aced wrappers,
 * zwcad and bcad the sds wrappers, and icad the sds wrappers plus the XML file, which is also
 * where icad values are read from.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Globalization;

namespace ELdirektUI
{
	/// <summary>
	/// Holds no state of its own; everything it shares lives in the static iutility.GblVal and
	/// iutility.Properties values and in cproperties.config.
	/// </summary>
	public class SetEnvBL
	{
		/// <summary>
		/// Entry point for applying a dialog's DataMap. The working copy cproperties.config is
		/// created from properties.config only once, and later edits build up in the copy.
		/// SetPropertyList changes the document in memory, and it is written back only when the
		/// host is icad, the host whose values LocalGetEnv reads from this file.
		/// </summary>
		public void SetEnv(iutility.DataMap data)
		{
			XmlDocument xml = new XmlDocument();

			FileInfo fi = new FileInfo(iutility.GblVal.AppPath + @"\properties.config");
			FileInfo cfi = new FileInfo(iutility.GblVal.AppPath + @"\cproperties.config");
			if (!cfi.Exists)
			{
				// CopyTo does not overwrite, and this line runs only while the copy is missing, so
				// an existing copy is never replaced by the defaults.
				fi.CopyTo(cfi.FullName);
			}

			xml.Load(cfi.FullName);
			// The instance only gives SetPropertyList a type to reflect on; the fields it reads
			// and sets are static.
			iutility.Properties p = new iutility.Properties();
			SetPropertyList(p, data, xml);
			if (iutility.GblVal.ParentModuleName.ToLower().Equals("icad"))
			{
				xml.Save(cfi.FullName);
			}
		}

		/// <summary>
		/// Copies each listed slot's settings from a source slot. For every number, the value of
		/// SYSTEM|&lt;number&gt; is read and used as the source suffix. For example, if SYSTEM|620
		/// holds 631, then LayDetD631, SysName631 and the other keys handled in LocalSetEnv are
		/// copied to LayDetD620, SysName620 and so on. Each step needs a fresh builder because
		/// LocalGetEnv appends rather than replaces.
		/// </summary>
		public void setSystem()
		{
			StringBuilder ssb1 = new StringBuilder();
			LocalGetEnv("SYSTEM|620", ssb1);
			LocalSetEnv("620", ssb1.ToString());
			ssb1 = new StringBuilder();
			LocalGetEnv("SYSTEM|631", ssb1);
			LocalSetEnv("631", ssb1.ToString());
			ssb1 = new StringBuilder();
			LocalGetEnv("SYSTEM|632", ssb1);
			LocalSetEnv("632", ssb1.ToString());
			ssb1 = new StringBuilder();
			LocalGetEnv("SYSTEM|633", ssb1);
			LocalSetEnv("633", ssb1.ToString());
			ssb1 = new StringBuilder();
			LocalGetEnv("SYSTEM|634", ssb1);
			LocalSetEnv("634", ssb1.ToString());
			ssb1 = new StringBuilder();
			LocalGetEnv("SYSTEM|641", ssb1);
			LocalSetEnv("641", ssb1.ToString());
			ssb1 = new StringBuilder();
			LocalGetEnv("SYSTEM|643", ssb1);
			LocalSetEnv("643", ssb1.ToString());
			ssb1 = new StringBuilder();
			LocalGetEnv("SYSTEM|644", ssb1);
			LocalSetEnv("644", ssb1.ToString());
			ssb1 = new StringBuilder();
			LocalGetEnv("SYSTEM|646", ssb1);
			LocalSetEnv("646", ssb1.ToString());
			ssb1 = new StringBuilder();
			LocalGetEnv("SYSTEM|681", ssb1);
			LocalSetEnv("681", ssb1.ToString());
			ssb1 = new StringBuilder();
			LocalGetEnv("SYSTEM|682", ssb1);
			LocalSetEnv("682", ssb1.ToString());

		}
		/// <summary>
		/// Copies nine settings from suffix var to suffix env through the current host's get and
		/// set wrappers. SysLT also has an R variant, built as SysLT&lt;var&gt;R. Hosts other than
		/// acad, zwcad, bcad and icad are left untouched.
		/// </summary>
		private void LocalSetEnv(string env, string var){
			if (iutility.GblVal.ParentModuleName.ToLower().Equals("acad"))
			{
				StringBuilder ssb1 = new StringBuilder();
				iutility.DLLWraper.InvokeacedGetEnv("LayDetD" + var, ssb1);
				iutility.DLLWraper.InvokeacedSetEnv("LayDetD" + env, ssb1.ToString());

				ssb1 = new StringBuilder();
				iutility.DLLWraper.InvokeacedGetEnv("SysName" + var, ssb1);
				iutility.DLLWraper.InvokeacedSetEnv("SysName" + env, ssb1.ToString());

				ssb1 = new StringBuilder();
				iutility.DLLWraper.InvokeacedGetEnv("LayCol" + var, ssb1);
				iutility.DLLWraper.InvokeacedSetEnv("LayCol" + env, ssb1.ToString());

				ssb1 = new StringBuilder();
				iutility.DLLWraper.InvokeacedGetEnv("LayColD" + var, ssb1);
				iutility.DLLWraper.InvokeacedSetEnv("LayColD" + env, ssb1.ToString());

				ssb1 = new StringBuilder();
				iutility.DLLWraper.InvokeacedGetEnv("LayLT" + var, ssb1);
				iutility.DLLWraper.InvokeacedSetEnv("LayLT" + env, ssb1.ToString());

				ssb1 = new StringBuilder();
				iutility.DLLWraper.InvokeacedGetEnv("SysLT" + var, ssb1);
				iutility.DLLWraper.InvokeacedSetEnv("SysLT" + env, ssb1.ToString());

				ssb1 = new StringBuilder();
				iutility.DLLWraper.InvokeacedGetEnv("SysLT" + var + "R", ssb1);
				iutility.DLLWraper.InvokeacedSetEnv("SysLT" + env + "R", ssb1.ToString());

				ssb1 = new StringBuilder();
				iutility.DLLWraper.InvokeacedGetEnv("SysCol" + var, ssb1);
				iutility.DLLWraper.InvokeacedSetEnv("SysCol" + env, ssb1.ToString());

				ssb1 = new StringBuilder();
				iutility.DLLWraper.InvokeacedGetEnv("SysLTW" + var, ssb1);
				iutility.DLLWraper.InvokeacedSetEnv("SysLTW" + env, ssb1.ToString());

			}
			else if (iutility.GblVal.ParentModuleName.ToLower().Equals("zwcad") || iutility.GblVal.ParentModuleName.ToLower().Equals("bcad"))
			{
				StringBuilder ssb1 = new StringBuilder();
				iutility.DLLWraper.Invokesds_getenv("LayDetD" + var, ssb1);
				iutility.DLLWraper.Invokesds_setenv("LayDetD" + env, ssb1.ToString());

				ssb1 = new StringBuilder();
				iutility.DLLWraper.Invokesds_getenv("SysName" + var, ssb1);
				iutility.DLLWraper.Invokesds_setenv("SysName" + env, ssb1.ToString());

				ssb1 = new StringBuilder();
				iutility.DLLWraper.Invokesds_getenv("LayCol" + var, ssb1);
				iutility.DLLWraper.Invokesds_setenv("LayCol" + env, ssb1.ToString());

				ssb1 = new StringBuilder();
				iutility.DLLWraper.Invokesds_getenv("LayColD" + var, ssb1);
				iutility.DLLWraper.Invokesds_setenv("LayColD" + env, ssb1.ToString());

				ssb1 = new StringBuilder();
				iutility.DLLWraper.Invokesds_getenv("LayLT" + var, ssb1);
				iutility.DLLWraper.Invokesds_setenv("LayLT" + env, ssb1.ToString());

				ssb1 = new StringBuilder();
				iutility.DLLWraper.Invokesds_getenv("SysLT" + var, ssb1);
				iutility.DLLWraper.Invokesds_setenv("SysLT" + env, ssb1.ToString());

				ssb1 = new StringBuilder();
				iutility.DLLWraper.Invokesds_getenv("SysLT" + var + "R", ssb1);
				iutility.DLLWraper.Invokesds_setenv("SysLT" + env + "R", ssb1.ToString());

				ssb1 = new StringBuilder();
				iutility.DLLWraper.Invokesds_getenv("SysCol" + var, ssb1);
				iutility.DLLWraper.Invokesds_setenv("SysCol" + env, ssb1.ToString());

				ssb1 = new StringBuilder();
				iutility.DLLWraper.Invokesds_getenv("SysLTW" + var, ssb1);
				iutility.DLLWraper.Invokesds_setenv("SysLTW" + env, ssb1.ToString());
			}
			else if (iutility.GblVal.ParentModuleName.ToLower().Equals("icad"))
			{
				// For icad the source value comes from cproperties.config. It is pushed to the
				// host and then written back to the file under the target key, so the file keeps
				// the icad record. Each LocalSetEnv call reloads and saves the whole file.
				StringBuilder ssb1 = new StringBuilder();
				LocalGetEnv("LayDetD" + var, ssb1);
				iutility.DLLWraper.Invokesds_setenv("LayDetD" + env, ssb1.ToString());
				LocalSetEnv("LayDetD" + env, ssb1);

				ssb1 = new StringBuilder();
				LocalGetEnv("SysName" + var, ssb1);
				iutility.DLLWraper.Invokesds_setenv("SysName" + env, ssb1.ToString());
				LocalSetEnv("SysName" + env, ssb1);

				ssb1 = new StringBuilder();
				LocalGetEnv("LayCol" + var, ssb1);
				iutility.DLLWraper.Invokesds_setenv("LayCol" + env, ssb1.ToString());
				LocalSetEnv("LayCol" + env, ssb1);

				ssb1 = new StringBuilder();
				LocalGetEnv("LayColD" + var, ssb1);
				iutility.DLLWraper.Invokesds_setenv("LayColD" + env, ssb1.ToString());
				LocalSetEnv("LayColD" + env, ssb1);

				ssb1 = new StringBuilder();
				LocalGetEnv("LayLT" + var, ssb1);
				iutility.DLLWraper.Invokesds_setenv("LayLT" + env, ssb1.ToString());
				LocalSetEnv("LayLT" + env, ssb1);

				ssb1 = new StringBuilder();
				LocalGetEnv("SysLT" + var, ssb1);
				iutility.DLLWraper.Invokesds_setenv("SysLT" + env, ssb1.ToString());
				LocalSetEnv("SysLT" + env, ssb1);

				ssb1 = new StringBuilder();
				LocalGetEnv("SysLT" + var + "R", ssb1);
				iutility.DLLWraper.Invokesds_setenv("SysLT" + env + "R", ssb1.ToString());
				LocalSetEnv("SysLT" + env + "R", ssb1);

				ssb1 = new StringBuilder();
				LocalGetEnv("SysCol" + var, ssb1);
				iutility.DLLWraper.Invokesds_setenv("SysCol" + env, ssb1.ToString());
				LocalSetEnv("SysCol" + env, ssb1);

				ssb1 = new StringBuilder();
				LocalGetEnv("SysLTW" + var, ssb1);
				iutility.DLLWraper.Invokesds_setenv("SysLTW" + env, ssb1.ToString());
				LocalSetEnv("SysLTW" + env, ssb1);
			}
		}
		/// <summary>
		/// Writes one VALUE attribute in cproperties.config. The key is normalised as in
		/// LocalGetEnv (E- to E_, SYSTEM|6 to SYSTEM_6, so SYSTEM|620 becomes SYSTEM_620) and
		/// matched case-insensitively against the ENV attribute of the configuration element's
		/// children. If no child or more than one child matches, the exception is shown in a
		/// message box and the file is not saved.
		/// </summary>
		private void LocalSetEnv(string v, StringBuilder ssb)
		{
			FileInfo cfi = new FileInfo(iutility.GblVal.AppPath + @"\cproperties.config");
			XmlDocument xml = new XmlDocument();
			xml.Load(cfi.FullName);

			XmlNode configurationNode = xml.GetElementsByTagName("configuration")[0];
			string datakey = v.Trim();
			datakey = datakey.Replace("E-", "E_").Replace("SYSTEM|6", "SYSTEM_6");
			try
			{
				XmlNode sysvarnode = configurationNode.ChildNodes.Cast<XmlNode>().Where(n => n.Attributes != null)
					.SingleOrDefault(n => n.Attributes["ENV"] != null &&
							n.Attributes["ENV"].Value.ToLower() == datakey.ToLower());
				sysvarnode.Attributes["VALUE"].Value = ssb.ToString().Trim();
				xml.Save(cfi.FullName);
			}
			catch (Exception ex)
			{
				MessageBox.Show("LocalSetEnv  " + datakey + " " + ssb.ToString() + " " + ex.Message + " " + ex.StackTrace);
			}

		}
		/// <summary>
		/// Reads one setting into ssb by appending, so callers must pass an empty builder. acad,
		/// zwcad and bcad read the host environment. icad reads the VALUE attribute from
		/// cproperties.config, using the same key normalisation as the writer. For any other host,
		/// ssb is left unchanged.
		/// </summary>
		private void LocalGetEnv(string v, StringBuilder ssb)
		{
			if (iutility.GblVal.ParentModuleName.ToLower().Equals("acad"))
			{
			    iutility.DLLWraper.InvokeacedGetEnv(v, ssb);
			}
			else if (iutility.GblVal.ParentModuleName.ToLower().Equals("zwcad") || iutility.GblVal.ParentModuleName.ToLower().Equals("bcad"))
			{
				iutility.DLLWraper.Invokesds_getenv(v, ssb);
			}
			else if (iutility.GblVal.ParentModuleName.ToLower().Equals("icad"))
			{
				FileInfo cfi = new FileInfo(iutility.GblVal.AppPath + @"\cproperties.config");
				XmlDocument xml = new XmlDocument();
				xml.Load(cfi.FullName);

				XmlNode configurationNode = xml.GetElementsByTagName("configuration")[0];
				string datakey = v.Trim();
				datakey = datakey.Replace("E-", "E_").Replace("SYSTEM|6", "SYSTEM_6");
				try
				{
					XmlNode sysvarnode = configurationNode.ChildNodes.Cast<XmlNode>().Where(n => n.Attributes != null)
						.SingleOrDefault(n => n.Attributes["ENV"] != null &&
								n.Attributes["ENV"].Value.ToLower() == datakey.ToLower());
					ssb.Append(sysvarnode.Attributes["VALUE"].Value);
				}
				catch (Exception ex)
				{
					MessageBox.Show("LocalGetEnv " + datakey + " " + ssb.ToString() + " " + ex.Message + " " + ex.StackTrace);
				}
			}
		}

		/// <summary>
		/// Whether the dialog's EKOPPLA box is checked. Kept apart so that only this call loads the
		/// dialog's types (its colour pickers are WPF, which Mono lacks).
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool EKOPPLAChecked()
		{
			return frmMain.getInstance().elText1.EKOPPLA.Checked;
		}

		/// <summary>
		/// Applies every key of data in order. Fields of the object's type are split by name
		/// suffix: public static fields ending in env hold host variable names, and those ending in
		/// value hold the last applied values. Each pair shares a prefix, so XENV pairs with
		/// XVALUE, compared case-insensitively.
		/// </summary>
		private void SetPropertyList(object to, iutility.DataMap data, XmlDocument xml)
		{
			var t = to.GetType();
			var flags = BindingFlags.Static | BindingFlags.Public;
			FieldInfo[] fields_ = t.GetFields(flags);
			FieldInfo[] fields = fields_.Where(field => field.Name.ToLower().EndsWith("env")).ToArray();
			FieldInfo[] values = fields_.Where(field => field.Name.ToLower().EndsWith("value")).ToArray();

			for (int i = 0; i < data.Keys.Length; i++)
			{
				string datakey = data.Keys[i];
				// Keys of the form SysLTR<n> are renamed to SysLT<n>R to match the field names;
				// for example, SysLTR620 becomes SysLT620R.
				if (datakey.StartsWith("SysLTR"))
				{
					datakey = "SysLT" + datakey.Replace("SysLTR", string.Empty) + "R";
				}
				// These keys are skipped entirely, with no host write, field update or XML update
				// for them in this loop.
				if (datakey.ToLower() == "eclrtxt" || datakey.ToLower() == "etextfont" ||
					datakey.ToLower() == "etextstyle" || datakey.ToLower() == "eltscalefactorold" ||
					datakey.ToLower() == "escalefactorold")
				{
					continue;
				}
				else if (datakey.ToLower() == "etexthojd")
				{
					SetTEXTHOJD(to, data, fields, values, xml);
				}
				else if (datakey.ToLower() == "escalefactor")
				{
					SetBScaleFactor(to, data, fields, values, xml);
				}
				else if (datakey.ToLower() == "eltscalefactor")
				{
					SetBLTScaleFactor(to, data, fields, values, xml);
				}
				// Finds the ENV field named after the key plus env; FirstOrDefault gives null when
				// none exists, and such a key, which no setting holds, is skipped.
				FieldInfo field = fields.Where(ifield => ifield.Name.ToLower() == (datakey + "env").ToLower()).FirstOrDefault();
				if (field == null) continue;
				string env = string.Empty, var = string.Empty, var2 = string.Empty;
				try
				{
					try
					{
						env = field.Name;
					}
					catch (Exception exx104)
					{
						MessageBox.Show("Error 104 " + exx104.Message + " " + Convert.ToString(field.GetValue(to)) + " " + exx104.StackTrace, iutility.GblVal.productname);
					}
					try
					{
						// var becomes the host variable name stored in the field, and var2 the new
						// value taken from data under the unrenamed key.
						var = Convert.ToString(field.GetValue(to));
					}
					catch (Exception exx101)
					{
						MessageBox.Show("Error 101 " + exx101.Message + " " + Convert.ToString(field.GetValue(to)) + " " + exx101.StackTrace, iutility.GblVal.productname);
					}
					try
					{
						var2 = data.GetStrParam(data.Keys[i]);
					}
					catch (Exception exx100)
					{
						MessageBox.Show("Error 100 " + exx100.Message + " " + Convert.ToString(field.GetValue(to)) + " " + exx100.StackTrace, iutility.GblVal.productname);
					}
					// The field values use file-style names and are turned back into host names
					// here: E_ becomes E-, LAGER is removed, and SYSTEM_6 becomes SYSTEM|6, so
					// SYSTEM_620 becomes SYSTEM|620.
					try
					{
						if (var.Contains("E_"))
						{
							var = var.Replace("E_", "E-");
						}
						var = var.Replace("LAGER", string.Empty).Replace("SYSTEM_6", "SYSTEM|6");
					}
					catch (Exception exx103)
					{
						MessageBox.Show("Error 103 " + exx103.Message + " " + Convert.ToString(field.GetValue(to)) + " " + exx103.StackTrace, iutility.GblVal.productname);
					}
				}
				catch (Exception exx99)
				{
					MessageBox.Show("Error 99 " + exx99.Message + " " + datakey + " " + exx99.StackTrace, iutility.GblVal.productname);
				}

				try
				{
					// When the EKOPPLA box is checked, every LayColD value is taken from the
					// matching LayCol entry, looked up by variable name; for example, LayColD620
					// gets data[LayCol620].
					if (var.Contains("LayColD") && EKOPPLAChecked())
					{
						var2 = (string)data[var.Replace("LayColD", "LayCol")];
					}
					if (iutility.GblVal.ParentModuleName.ToLower().Equals("acad"))
					{
						iutility.DLLWraper.InvokeacedSetEnv(var, var2);
					}
					else if (iutility.GblVal.ParentModuleName.ToLower().Equals("icad") || iutility.GblVal.ParentModuleName.ToLower().Equals("zwcad") || iutility.GblVal.ParentModuleName.ToLower().Equals("bcad"))
					{
						// Only icad gets the ASCII spelling of this one variable name.
						if (var.ToLower() == "ränna2d" && iutility.GblVal.ParentModuleName.ToLower().Equals("icad"))
							var = "ranna2d";
						iutility.DLLWraper.Invokesds_setenv(var, var2);
					}
				}
				catch (Exception exx124)
				{
					MessageBox.Show("Error 124 " + exx124.Message + " " + datakey + " " + exx124.StackTrace);
				}
				// Pairs the ENV field with its VALUE field, with Replace removing every env from
				// the lower-cased name. SetValue ignores the target object because the field is
				// static.
				FieldInfo vfield = values.Where(ifield => ifield.Name.ToLower().
					Equals(field.Name.ToLower().Replace("env", "").ToLower() + "value")).FirstOrDefault();
				try
				{
					// EKOPPLA is the only boolean setting, so its string is converted.
					// Convert.ToBoolean accepts True or False in any case and throws on other
					// text, which lands in the handler below.
					if (datakey == "EKOPPLA")
						vfield.SetValue(to, Convert.ToBoolean(var2));
					else
						vfield.SetValue(to, var2);
				}
				catch (Exception exx135)
				{
					MessageBox.Show("Error 135 " + exx135.Message + " " + datakey + " " + exx135.StackTrace, iutility.GblVal.productname);
				}

				// The XML record is updated with the unrenamed data key.
				SaveBL.SetValuesInXMLDoc(xml, data, data.Keys[i]);
			}

			// After all keys, the host receives the lower-cased name of the CAD program in the
			// ParentModuleName variable.
			try
			{
				if (iutility.GblVal.ParentModuleName.ToLower().Equals("acad"))
				{
					iutility.DLLWraper.InvokeacedSetEnv("ParentModuleName", iutility.GblVal.ParentModuleName.ToLower());
				}
				else if (iutility.GblVal.ParentModuleName.ToLower().Equals("icad") || iutility.GblVal.ParentModuleName.ToLower().Equals("zwcad") || iutility.GblVal.ParentModuleName.ToLower().Equals("bcad"))
				{
					iutility.DLLWraper.Invokesds_setenv("ParentModuleName", iutility.GblVal.ParentModuleName.ToLower());
				}
			}
			catch (Exception exx154)
			{
				MessageBox.Show("Error 154 " + exx154.Message + " " + exx154.StackTrace, iutility.GblVal.productname);
			}
		}

		private void SetBLTScaleFactor(object to, iutility.DataMap data, FieldInfo[] fields, FieldInfo[] values, XmlDocument xml)
		{
			string v = data.GetStrParam("ELTSCALEFACTOR");
			if (iutility.GblVal.ParentModuleName.ToLower().Equals("acad"))
			{
				iutility.DLLWraper.InvokeacedSetVar("LTSCALE", iutility.GblVal.ConvertToDouble(v));
				iutility.DLLWraper.InvokeacedSetEnv("ELTSCALEFACTOR", v);
			}
			else if (iutility.GblVal.ParentModuleName.ToLower().Equals("icad") || iutility.GblVal.ParentModuleName.ToLower().Equals("zwcad") || iutility.GblVal.ParentModuleName.ToLower().Equals("bcad"))
			{
				iutility.DLLWraper.Invokesds_SetVar("LTSCALE", iutility.GblVal.ConvertToDouble(v));
				iutility.DLLWraper.Invokesds_setenv("ELTSCALEFACTOR", v);
			}

			iutility.Properties.ELTSCALEFACTORVALUE = v;
		}
		/// <summary>
		/// Works like SetBLTScaleFactor but only stores ESCALEFACTOR as an environment value; no
		/// system variable is changed.
		/// </summary>
		private void SetBScaleFactor(object to, iutility.DataMap data, FieldInfo[] fields, FieldInfo[] values, XmlDocument xml)
		{
			string v = data.GetStrParam("ESCALEFACTOR");
			if (iutility.GblVal.ParentModuleName.ToLower().Equals("acad"))
			{
				iutility.DLLWraper.InvokeacedSetEnv("ESCALEFACTOR", v);
			}
			else if (iutility.GblVal.ParentModuleName.ToLower().Equals("icad") || iutility.GblVal.ParentModuleName.ToLower().Equals("zwcad") || iutility.GblVal.ParentModuleName.ToLower().Equals("bcad"))
			{
				iutility.DLLWraper.Invokesds_setenv("ESCALEFACTOR", v);
			}

			iutility.Properties.ESCALEFACTORVALUE = v;
		}
		/// <summary>
		/// Applies the TEXTSTYLE from data[ETEXTSTYLE], which SetTEXTHOJD fills in just before the
		/// call. Host errors are shown in a message box, and Properties.ETEXTSTYLEVALUE is set even
		/// then.
		/// </summary>
		private void SetTextStyle(object to, iutility.DataMap data, FieldInfo[] fields, FieldInfo[] values, XmlDocument xml)
		{
			string v = data.GetStrParam("ETEXTSTYLE");
			StringBuilder ssb = new StringBuilder();
			ssb.Append(v);
			try
			{
				if (iutility.GblVal.ParentModuleName.ToLower().Equals("acad"))
				{
					iutility.DLLWraper.Invokeads_SetTextStyle("TEXTSTYLE", ssb);
					iutility.DLLWraper.InvokeacedSetEnv("ETEXTSTYLE", v);
				}
				else if (iutility.GblVal.ParentModuleName.ToLower().Equals("icad") || iutility.GblVal.ParentModuleName.ToLower().Equals("zwcad") || iutility.GblVal.ParentModuleName.ToLower().Equals("bcad"))
				{
					iutility.DLLWraper.Invokesds_SetTextStyle("TEXTSTYLE", ssb);
					iutility.DLLWraper.Invokesds_setenv("ETEXTSTYLE", v);
				}
			}
			catch (Exception exx)
			{
				MessageBox.Show("error setting TEXTSTYLE " + exx.Message, iutility.GblVal.productname);
			}

			iutility.Properties.ETEXTSTYLEVALUE = v;
		}
		/// <summary>
		/// Turns a text height label into a colour key, a height and a font, and sets TEXTSIZE to
		/// LTSCALE times the height. It stores the results in the host, Properties, data and the
		/// XML. A label that matches no case leaves the previous colour and height values in
		/// Properties.
		/// </summary>
		private void SetTEXTHOJD(object to, iutility.DataMap data, FieldInfo[] fields, FieldInfo[] values, XmlDocument xml)
		{
			string v = data.GetStrParam("ETEXTHOJD");
			switch (v)
			{
				// Labels are matched exactly, and the stored heights use a dot, so "1,8 mm"
				// becomes 1.8.
				case "Texthöjd 1,8 mm":
					iutility.Properties.ECOLTXTVALUE = data.GetStrParam("ECLRTXT18");
					iutility.Properties.EHDTEXTVALUE = "1.8";
					iutility.Properties.ETEXTFONTVALUE = data.GetStrParam(iutility.Properties.STYLETXT18ENV);
					break;
				case "Texthöjd 2,5 mm":
					iutility.Properties.ECOLTXTVALUE = data.GetStrParam("ECLRTXT25");
					iutility.Properties.EHDTEXTVALUE = "2.5";
					iutility.Properties.ETEXTFONTVALUE = data.GetStrParam(iutility.Properties.STYLETXT25ENV);
					break;
				case "Texthöjd 3,0 mm":
					iutility.Properties.ECOLTXTVALUE = data.GetStrParam("ECLRTXT30");
					iutility.Properties.EHDTEXTVALUE = "3";
					iutility.Properties.ETEXTFONTVALUE = data.GetStrParam(iutility.Properties.STYLETXT30ENV);
					break;
				case "Texthöjd 3,5 mm":
					iutility.Properties.ECOLTXTVALUE = data.GetStrParam("ECLRTXT35");
					iutility.Properties.EHDTEXTVALUE = "3.5";
					iutility.Properties.ETEXTFONTVALUE = data.GetStrParam(iutility.Properties.STYLETXT35ENV);
					break;
				case "Texthöjd 5,0 mm":
					iutility.Properties.ECOLTXTVALUE = data.GetStrParam("ECLRTXT50");
					iutility.Properties.EHDTEXTVALUE = "5";
					iutility.Properties.ETEXTFONTVALUE = data.GetStrParam(iutility.Properties.STYLETXT50ENV);
					break;
				case "Texthöjd 7,0 mm":
					iutility.Properties.ECOLTXTVALUE = data.GetStrParam("ECLRTXT70");
					iutility.Properties.EHDTEXTVALUE = "7";
					iutility.Properties.ETEXTFONTVALUE = data.GetStrParam(iutility.Properties.STYLETXT70ENV);
					break;
				case "Texthöjd 10,0 mm":
					iutility.Properties.ECOLTXTVALUE = data.GetStrParam("ECLRTXT100");
					iutility.Properties.EHDTEXTVALUE = "10";
					iutility.Properties.ETEXTFONTVALUE = data.GetStrParam(iutility.Properties.STYLETXT100ENV);
					break;
			}

			// Whichever case ran, the font value finally comes from the data entry named by
			// ETEXTSTYLEENV.
			iutility.Properties.ETEXTFONTVALUE = data.GetStrParam(iutility.Properties.ETEXTSTYLEENV);
			double textsize = 0.0;
			if (iutility.GblVal.ParentModuleName.ToLower().Equals("acad"))
			{
				// LTSCALE is read as text, and the current culture's decimal separator is replaced
				// by a dot. For example, LTSCALE 50 and height 2.5 give a TEXTSIZE of 125.
				StringBuilder sb = new StringBuilder(1000);
				iutility.DLLWraper.InvokeacedGetVar("LTScale", sb);
				char decimalchar = Convert.ToChar(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
				string ssb = sb.ToString().Trim().Replace(decimalchar.ToString(), ".");
				double s3 = iutility.GblVal.ConvertToDouble(ssb);
				textsize = s3 * iutility.GblVal.ConvertToDouble(iutility.Properties.EHDTEXTVALUE);
				iutility.DLLWraper.InvokeacedSetVar("TEXTSIZE", textsize);
				iutility.DLLWraper.InvokeacedSetEnv(iutility.Properties.ECOLTXTENV, data.GetStrParam("ECOLTXT"));
				iutility.DLLWraper.InvokeacedSetEnv(iutility.Properties.EHDTEXTENV, iutility.Properties.EHDTEXTVALUE);
				iutility.DLLWraper.InvokeacedSetEnv(iutility.Properties.ETEXTHOJDENV, v);
				iutility.DLLWraper.InvokeacedSetEnv("ETEXTFONT", iutility.Properties.ETEXTFONTVALUE);
			}
			else if (iutility.GblVal.ParentModuleName.ToLower().Equals("icad") || iutility.GblVal.ParentModuleName.ToLower().Equals("zwcad") || iutility.GblVal.ParentModuleName.ToLower().Equals("bcad"))
			{
				// If either parse fails here, the message is shown and the factor stays 0.0, so
				// TEXTSIZE is set to 0.
				StringBuilder sb = new StringBuilder(1000);
				iutility.DLLWraper.Invokesds_GetVar("LTSCALE", sb);
				double s3 = 0.0;
				try
				{
					char decimalchar = Convert.ToChar(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
					string ssb = sb.ToString().Trim().Replace(decimalchar.ToString(), ".");
					s3 = iutility.GblVal.ConvertToDouble(ssb);
				}
				catch (Exception ex)
				{
					MessageBox.Show("Set LTS " + ex.Message + " sb : " + sb.ToString(),
						iutility.GblVal.productname);
				}
				try
				{
					textsize = s3 * iutility.GblVal.ConvertToDouble(
						iutility.Properties.EHDTEXTVALUE.Trim());
				}
				catch (Exception es)
				{
					MessageBox.Show("Set textsize " + es.Message + " lts : " + s3.ToString() + " hdtext " +
						iutility.Properties.EHDTEXTVALUE,
						iutility.GblVal.productname);
				}
				iutility.DLLWraper.Invokesds_SetVar("TEXTSIZE", textsize);
				iutility.DLLWraper.Invokesds_setenv(iutility.Properties.ECOLTXTENV, data.GetStrParam("ECOLTXT"));
				iutility.DLLWraper.Invokesds_setenv(iutility.Properties.EHDTEXTENV, iutility.Properties.EHDTEXTVALUE);
				iutility.DLLWraper.Invokesds_setenv(iutility.Properties.ETEXTHOJDENV, v);
				iutility.DLLWraper.Invokesds_setenv("ETEXTFONT", iutility.Properties.ETEXTFONTVALUE);
			}

			// The values are copied back into data under their ENV names before the XML updates
			// below, which receive data.
			iutility.Properties.ETEXTHOJDVALUE = v;
			data[iutility.Properties.ECOLTXTENV] = data.GetStrParam("ECOLTXT");
			data[iutility.Properties.EHDTEXTENV] = iutility.Properties.EHDTEXTVALUE;
			data[iutility.Properties.ETEXTHOJDENV] = iutility.Properties.ETEXTHOJDVALUE;
			SaveBL.SetValuesInXMLDoc(xml, data, iutility.Properties.ECOLTXTENV);
			SaveBL.SetValuesInXMLDoc(xml, data, iutility.Properties.EHDTEXTENV);
			SaveBL.SetValuesInXMLDoc(xml, data, iutility.Properties.ETEXTHOJDENV);
			SaveBL.SetValuesInXMLDoc(xml, data, iutility.Properties.ESCALEFACTORENV);
			SaveBL.SetValuesInXMLDoc(xml, data, iutility.Properties.ELTSCALEFACTORENV);
			// SetTextStyle reads ETEXTSTYLE from data, so this assignment must come first.
			data["ETEXTSTYLE"] = iutility.Properties.ETEXTFONTVALUE;
			SetTextStyle(to, data, fields, values, xml);
			SaveBL.SetValuesInXMLDoc(xml, data, iutility.Properties.ETEXTSTYLEENV);
		}
	}
}
