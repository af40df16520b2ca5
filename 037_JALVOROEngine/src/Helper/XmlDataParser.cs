/*
 * Reads an XML string into the inherited name/value list. The first element's name becomes
 * TableName if none is set. Each "property" element with at least two attributes adds one pair:
 * its first attribute, upper-cased, is the name and its second is the value. Both constructors
 * parse at once, so the list and XmlOk are final when construction returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using MHSingleton;
using WNClassLibrary;
using MeldaVex.DBLoader;

namespace JALVORO.Engine.Helper
{
	/// <summary>
	/// Class Xml-Data Record
	/// </summary>
	public class XmlDataParser : XmlDataRecord
	{
		#region private fields
		/// <summary>
		/// XmlOk
		/// </summary>
		private bool xmlOk;
		#endregion

		#region public constructor
		public XmlDataParser(short? jahr, string xmldata)
			: base(jahr)
		{
			this.ParseData(xmldata, null);
		}

		public XmlDataParser(short? jahr, string xmldata, IList<DataPair> substitutions)
			: base(jahr)
		{
			this.ParseData(xmldata, substitutions);
		}

		/// <summary>
		/// XmlOk
		/// </summary>
		public bool XmlOk => this.xmlOk;

		#endregion

		#region private methods

		/// <summary>
		/// ParseData
		/// </summary>
		/// <param name="xmldata"></param>
		/// <param name="substitutions"></param>
		private void ParseData(string xmldata, IList<DataPair> substitutions)
		{
			// XmlOk starts true, so a null or empty string counts as a successful parse and leaves
			// Valuelist empty.
			this.xmlOk = true;
			if (string.IsNullOrEmpty(xmldata))
			{
				return;
			}

			StringReader stringReader = null;
			XmlTextReader reader = null;
			try
			{
				stringReader = new StringReader(xmldata);
				// With XmlResolver set to null, the reader does not fetch external DTDs or
				// entities, and whitespace nodes are skipped.
				reader = new XmlTextReader(stringReader) { WhitespaceHandling = WhitespaceHandling.None, XmlResolver = null };
				while (reader.Read())
				{
					if (reader.NodeType != XmlNodeType.Element)
					{
						continue;
					}

					if (string.IsNullOrEmpty(this.TableName))
					{
						this.TableName = reader.Name;
					}

					// Nur die property wird übernommen!!
					if (!"property".Equals(reader.Name) || reader.AttributeCount < 2)
					{
						continue;
					}

					var name = reader.GetAttribute(0).ToUpper();
					// Substitutions are matched by exact name against the upper-cased attribute. A
					// match replaces the XML value, and a substitution whose value is "[REMOVE]"
					// drops the property.
					var substPair = substitutions == null ? null : substitutions.FirstOrDefault(p => p.Name == name);
					if (substPair != null)
					{
						// wird die Feldkennung gelöscht, dann ist es ein erfolgter Import auf dem Pc, dann kann sie wieder auf dem Pc übertragen werden!
						if (substPair.Value?.ToString() != "[REMOVE]")
						{
							this.Valuelist.Add(substPair);
						}
					}
					else
					{
						// A repeated property name updates the existing pair instead of adding
						// one, so properties "abc"=1 and then "ABC"=2 leave ABC=2.
						var pair = this.Valuelist.FirstOrDefault(p => p.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase));
						if (pair == null)
						{
							this.Valuelist.Add(new DataPair { Name = name, Value = reader.GetAttribute(1) });
						}
						else
						{
							pair.Value = reader.GetAttribute(1);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any parse error throws away every pair read so far and sets XmlOk false, so
				// callers never get a partial list.
				this.Valuelist.Clear();
				this.xmlOk = false;
				SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Error);
			}
			finally
			{
				reader?.Close();
				stringReader?.Close();
			}
		}
		#endregion
	}
}
