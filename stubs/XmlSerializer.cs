// Stand-in for the third-party object-to-XML serializer that FileIO uses (XmlSerializer and
// XmlDeserializer in the global namespace). A small working replacement: an object is written as
// an element with its type's name, holding one element
//   <property name="Name" type="TypeName">value</property>
// for each public read-write property (those carrying SerializationIgnoredAttributeType are left
// out). Nested objects are written the same way inside their property, a list's entries as
// <item type="TypeName">...</item>, and a null as null="true". The deserializer builds an object
// of the same type with the same values, finding the types by name in the loaded assemblies.
// Value kinds: numbers, bools, strings, enums, nested objects and List<T>.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Xml;

public class XmlSerializer
{
	public Type SerializationIgnoredAttributeType;

	/// <summary>Writes the object as the document's root element, named _name.</summary>
	public void Serialize(object _object, string _name, XmlDocument _doc)
	{
		XmlElement root = _doc.CreateElement(_name);
		_doc.AppendChild(root);
		WriteValue(root, _object);
	}

	private void WriteValue(XmlElement _element, object _value)
	{
		if (_value == null)
		{
			_element.SetAttribute("null", "true");
			return;
		}

		Type type = _value.GetType();
		_element.SetAttribute("type", type.FullName);

		if (XmlSerialTypes.IsSimple(type))
		{
			_element.InnerText = Convert.ToString(_value, CultureInfo.InvariantCulture);
		}
		else if (_value is IList)
		{
			foreach (object entry in (IList)_value)
			{
				XmlElement item = _element.OwnerDocument.CreateElement("item");
				_element.AppendChild(item);
				WriteValue(item, entry);
			}
		}
		else
		{
			foreach (PropertyInfo property in XmlSerialTypes.Properties(type, SerializationIgnoredAttributeType))
			{
				XmlElement child = _element.OwnerDocument.CreateElement("property");
				child.SetAttribute("name", property.Name);
				_element.AppendChild(child);
				WriteValue(child, property.GetValue(_value, null));
			}
		}
	}
}

public class XmlDeserializer
{
	/// <summary>Builds the object that XmlSerializer wrote as the document's root.</summary>
	public object Deserialize(XmlDocument _doc)
	{
		return ReadValue(_doc.DocumentElement, typeof(object));
	}

	private object ReadValue(XmlElement _element, Type _declared)
	{
		if (_element.GetAttribute("null") == "true")
		{
			return null;
		}

		Type type = XmlSerialTypes.Find(_element.GetAttribute("type"));
		if (type == null || !_declared.IsAssignableFrom(type))
		{
			type = _declared;
		}

		if (XmlSerialTypes.IsSimple(type))
		{
			string text = _element.InnerText;
			if (type == typeof(string)) return text;
			if (type.IsEnum) return Enum.Parse(type, text);
			return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
		}

		object value = Activator.CreateInstance(type, true);
		if (value is IList)
		{
			IList list = (IList)value;
			Type entryType = type.IsGenericType ? type.GetGenericArguments()[0] : typeof(object);
			foreach (XmlNode node in _element.ChildNodes)
			{
				if (node is XmlElement && node.Name == "item")
				{
					list.Add(ReadValue((XmlElement)node, entryType));
				}
			}
			return list;
		}

		foreach (XmlNode node in _element.ChildNodes)
		{
			XmlElement child = node as XmlElement;
			if (child == null || child.Name != "property")
			{
				continue;
			}
			PropertyInfo property = type.GetProperty(child.GetAttribute("name"), BindingFlags.Public | BindingFlags.Instance);
			if (property != null && property.CanWrite)
			{
				property.SetValue(value, ReadValue(child, property.PropertyType), null);
			}
		}
		return value;
	}
}

internal static class XmlSerialTypes
{
	public static bool IsSimple(Type _type)
	{
		return _type.IsPrimitive || _type.IsEnum || _type == typeof(string) || _type == typeof(decimal);
	}

	/// <summary>The public read-write properties, without those carrying the ignored attribute.</summary>
	public static List<PropertyInfo> Properties(Type _type, Type _ignoredAttribute)
	{
		List<PropertyInfo> properties = new List<PropertyInfo>();
		foreach (PropertyInfo property in _type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
		{
			if (property.GetGetMethod() == null || property.GetSetMethod() == null || property.GetIndexParameters().Length > 0)
			{
				continue;
			}
			if (_ignoredAttribute != null && property.IsDefined(_ignoredAttribute, true))
			{
				continue;
			}
			properties.Add(property);
		}
		return properties;
	}

	/// <summary>The type of that full name in any loaded assembly, or null.</summary>
	public static Type Find(string _name)
	{
		if (string.IsNullOrEmpty(_name))
		{
			return null;
		}
		Type type = Type.GetType(_name);
		if (type != null)
		{
			return type;
		}
		foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
		{
			type = assembly.GetType(_name);
			if (type != null)
			{
				return type;
			}
		}
		return null;
	}
}
