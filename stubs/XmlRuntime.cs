// Stand-in for the XML data-binding runtime behind the generated ODX classes. One reflection-based
// binder fills the classes in odxLib from System.Xml: attributes and child elements by name
// (LONG-NAME <-> LONG_NAME, PARAMS <-> params_, case-insensitive), element text into PrimitiveValue,
// numbers, bools, dates, enums and hex byte arrays, collections that are never null, xsi:type for
// interface-typed or abstract elements, and the choice/sequence wrappers of the generated classes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace LiquidTechnologies.Runtime
{
    public class LtInvalidValueException : Exception
    {
        public LtInvalidValueException(string AMessage) : base(AMessage)
        {
        }
    }

    public abstract class XmlObjectBase
    {
        private const string XsiNamespace = "http://www.w3.org/2001/XMLSchema-instance";
        private static readonly Dictionary<string, Type> FTypes = typeof(XmlObjectBase).Assembly.GetTypes().GroupBy(t => t.Name.ToUpperInvariant()).ToDictionary(g => g.Key, g => g.First());

        protected XmlObjectBase()
        {
            foreach (PropertyInfo prop in GetType().GetProperties())
            {
                if (prop.CanWrite && typeof(XmlCollectionBase).IsAssignableFrom(prop.PropertyType))
                {
                    prop.SetValue(this, Activator.CreateInstance(prop.PropertyType));
                }
            }
        }

        /// <summary>
        /// LONG-NAME, LONG_NAME, params_ and PARAMS all give the same key.
        /// </summary>
        private static string Key(string AName)
        {
            return AName.Replace('-', '_').TrimEnd('_').ToUpperInvariant();
        }

        internal static Type FindType(string AXmlName)
        {
            Type type;
            return FTypes.TryGetValue(Key(AXmlName), out type) ? type : null;
        }

        private static PropertyInfo FindOwn(Type AType, string AName)
        {
            return AType.GetProperties().FirstOrDefault(p => p.CanWrite && Key(p.Name) == Key(AName));
        }

        private static Type ItemType(Type AType)
        {
            return typeof(XmlCollectionBase).IsAssignableFrom(AType) ? AType.GetGenericArguments()[0] : AType;
        }

        private static IEnumerable<PropertyInfo> Wrappers(Type AType)
        {
            return AType.GetProperties().Where(p => p.CanWrite && typeof(XmlWrapperBase).IsAssignableFrom(ItemType(p.PropertyType)));
        }

        private static bool CanHold(Type AType, string AName)
        {
            return FindOwn(AType, AName) != null || Wrappers(AType).Any(w => CanHold(ItemType(w.PropertyType), AName));
        }

        internal void Bind(XmlElement AElement)
        {
            foreach (XmlAttribute attribute in AElement.Attributes)
            {
                if (attribute.NamespaceURI == "")
                {
                    Place(this, attribute.LocalName, attribute.Value, null);
                }
            }
            XmlSimpleObjectBase simple = this as XmlSimpleObjectBase;
            if (simple != null)
            {
                simple.PrimitiveValue = AElement.InnerText;
            }
            PropertyInfo selected = GetType().GetProperty("ChoiceSelectedElement");
            foreach (XmlElement child in AElement.ChildNodes.OfType<XmlElement>())
            {
                Place(this, child.LocalName, child.InnerText, child);
                if (selected != null)
                {
                    selected.SetValue(this, child.LocalName);
                }
            }
        }

        /// <summary>
        /// Puts a value into the property of that name, or else into the wrapper that can hold
        /// it: a new item of a wrapper collection, or the one wrapper object. Names that fit
        /// nowhere are skipped.
        /// </summary>
        private static void Place(object ATarget, string AName, string AText, XmlElement AElement)
        {
            PropertyInfo prop = FindOwn(ATarget.GetType(), AName);
            if (prop != null)
            {
                XmlCollectionBase collection = prop.GetValue(ATarget) as XmlCollectionBase;
                if (collection != null)
                {
                    collection.AddItem(ToValue(ItemType(prop.PropertyType), AText, AElement));
                }
                else
                {
                    prop.SetValue(ATarget, ToValue(prop.PropertyType, AText, AElement));
                }
                return;
            }
            PropertyInfo wrapper = Wrappers(ATarget.GetType()).FirstOrDefault(w => CanHold(ItemType(w.PropertyType), AName));
            if (wrapper == null)
            {
                return;
            }
            XmlCollectionBase items = wrapper.GetValue(ATarget) as XmlCollectionBase;
            object item = items == null ? wrapper.GetValue(ATarget) : null;
            if (item == null)
            {
                item = Activator.CreateInstance(ItemType(wrapper.PropertyType));
                if (items != null)
                {
                    items.AddItem(item);
                }
                else
                {
                    wrapper.SetValue(ATarget, item);
                }
            }
            Place(item, AName, AText, AElement);
        }

        private static object ToValue(Type AType, string AText, XmlElement AElement)
        {
            Type type = Nullable.GetUnderlyingType(AType) ?? AType;
            if (typeof(XmlObjectBase).IsAssignableFrom(type) || type.IsInterface)
            {
                string xsiType = AElement.GetAttribute("type", XsiNamespace);
                Type concrete = type.IsAbstract || type.IsInterface ? FindType(xsiType) : type;
                if (concrete == null || !type.IsAssignableFrom(concrete) || concrete.IsAbstract)
                {
                    throw new LtInvalidValueException("No class for xsi:type '" + xsiType + "' of element " + AElement.LocalName);
                }
                XmlObjectBase value = (XmlObjectBase)Activator.CreateInstance(concrete);
                value.Bind(AElement);
                return value;
            }
            string text = AText.Trim();
            if (type == typeof(string))
            {
                return AText;
            }
            if (type.IsEnum)
            {
                string name = text.Replace('-', '_');
                return Enum.Parse(type, name.Length > 0 && char.IsDigit(name[0]) ? "_" + name : name);
            }
            if (type == typeof(byte[]))
            {
                return Enumerable.Range(0, text.Length / 2).Select(i => Convert.ToByte(text.Substring(i * 2, 2), 16)).ToArray();
            }
            if (type == typeof(bool))
            {
                return XmlConvert.ToBoolean(text);
            }
            if (type == typeof(DateTime))
            {
                return XmlConvert.ToDateTime(text, XmlDateTimeSerializationMode.RoundtripKind);
            }
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// An element whose text is its value.
    /// </summary>
    public abstract class XmlSimpleObjectBase : XmlObjectBase
    {
        public string PrimitiveValue { get; internal set; }

        public string Value
        {
            get { return PrimitiveValue; }
        }

        public override string ToString()
        {
            return PrimitiveValue;
        }

        public static explicit operator string(XmlSimpleObjectBase AValue)
        {
            return AValue == null ? null : AValue.PrimitiveValue;
        }
    }

    /// <summary>
    /// A choice or sequence group of the schema: it has no element of its own, and holds the
    /// elements of its group that its owner has no property for.
    /// </summary>
    public abstract class XmlWrapperBase : XmlObjectBase
    {
    }

    public abstract class XmlCollectionBase : XmlObjectBase
    {
        public abstract int Count { get; }

        internal abstract void AddItem(object AItem);
    }

    public class XmlTemplatedCollectionBase<T> : XmlCollectionBase
    {
        private readonly List<T> FItems = new List<T>();

        public override int Count
        {
            get { return FItems.Count; }
        }

        public T this[int AIndex]
        {
            get { return FItems[AIndex]; }
        }

        internal override void AddItem(object AItem)
        {
            FItems.Add((T)AItem);
        }
    }
}
