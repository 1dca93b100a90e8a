/*
 * Reports whether an XML document lists a newer version than a given assembly. CheckUpdate reads
 * the item/version text, then compares it with GetVersion's result as Version values, or as
 * case-insensitive strings when either fails to parse.
 */
using System;
using System.Reflection;
using System.Xml;

namespace FenriRen.AutoUpdate
{
	public class Updater : IUpdater
	{
		#region IUpdater Members
		public bool CheckUpdate(string xmlLink, Assembly assembly)
		{
			if (string.IsNullOrEmpty(xmlLink))
				return false;
			XmlReaderSettings settings = new XmlReaderSettings();
			settings.DtdProcessing = DtdProcessing.Ignore;
			System.Xml.Linq.XDocument xDoc;
			using (XmlReader reader = XmlReader.Create(xmlLink, settings))
				xDoc = System.Xml.Linq.XDocument.Load(reader);
			string newVersion = xDoc.Element("item").Element("version").Value;

			Version newer;
			Version current;
			if (Version.TryParse(newVersion, out newer) && Version.TryParse(GetVersion(assembly), out current))
				return newer > current;

			return String.Compare(newVersion, GetVersion(assembly), StringComparison.InvariantCultureIgnoreCase) > 0;
		}
		#endregion //IUpdater Members

		private string GetVersion(Assembly assembly)
		{
			return assembly.GetName().Version.ToString();
		}
	}
}
