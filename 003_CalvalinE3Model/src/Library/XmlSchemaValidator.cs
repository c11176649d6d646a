/*
 * Validates XML documents against one XSD loaded at construction, for both LINQ XDocument and
 * XmlDocument inputs. Every warning and error reported during validation is collected as a remark
 * and returned, instead of stopping validation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using Calvalin.E3.Model.Library.Interfaces;

namespace Calvalin.E3.Model.Library
{
	public class XmlSchemaValidator
	{
		private readonly XmlSchemaSet _schemaSet = new XmlSchemaSet();

		public XmlSchemaValidator(String xsdPath)
		{
			using (var schemaFile = File.OpenRead(xsdPath))
			using (var schema = XmlReader.Create(schemaFile))
				_schemaSet.Add("", schema);
		}


		public IEnumerable<IXmlValidationRemark> Validate(XDocument doc)
		{
			var remarks = new List<XmlValidationRemark>();

			// Because a handler is supplied, schema errors are reported here instead of being
			// thrown, so all of them are gathered.
			ValidationEventHandler validationResult = delegate(Object sender, ValidationEventArgs args)
			{
				remarks.Add(new XmlValidationRemark(args));
			};

			doc.Validate(_schemaSet, validationResult);

			return remarks;
		}

		public IEnumerable<IXmlValidationRemark> Validate(XmlDocument doc)
		{
			var remarks = new List<XmlValidationRemark>();

			// Replaces the document's own schema set with the loaded one.
			doc.Schemas = _schemaSet;
			doc.Validate(delegate(Object sender, ValidationEventArgs args)
				{
					remarks.Add(new XmlValidationRemark(args));
				});

			return remarks;
		}


		/// <summary>
		/// Copies the message and severity, so callers can tell warnings from errors.
		/// </summary>
		private class XmlValidationRemark : IXmlValidationRemark
		{
			public String Message { get; private set; }
			public XmlSeverityType SeverityType { get; private set; }

			public XmlValidationRemark(ValidationEventArgs args)
			{
				Message = args.Message;
				SeverityType = args.Severity;
			}
		}
	}
}
