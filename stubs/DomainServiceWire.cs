// Stand-in for WCF RIA Services: the XML that the data service's host and WebDomainClient exchange,
// compiled into both stand-ins. stubs/README.md writes it down.
namespace System.ServiceModel.DomainServices {
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.Serialization;
    using System.Xml;
    using System.Xml.Linq;

    internal static class DomainServiceWire {

        // An entity travels as an element holding one child for each [DataMember] property that is
        // not null.
        public static XElement WriteEntity(string elementName, object entity) {
            return new XElement(elementName,
                from property in DataMembers(entity.GetType())
                let value = property.GetValue(entity)
                where value != null
                select new XElement(property.Name, Format(value)));
        }

        public static object ReadEntity(XElement element, Type entityType) {
            object entity = Activator.CreateInstance(entityType);
            foreach (PropertyInfo property in DataMembers(entityType)) {
                XElement value = element.Element(property.Name);
                if (value != null) {
                    property.SetValue(entity, Parse(value.Value, property.PropertyType));
                }
            }
            return entity;
        }

        public static XElement WriteEntry(int id, string operation, object entity, object originalEntity) {
            return new XElement("ChangeSetEntry",
                new XAttribute("Id", id),
                new XAttribute("Operation", operation),
                new XAttribute("Type", entity.GetType().Name),
                WriteEntity("Entity", entity),
                originalEntity == null ? null : WriteEntity("OriginalEntity", originalEntity));
        }

        public static XElement WriteFault(Exception error) {
            return new XElement("DomainServiceFault", new XElement("ErrorMessage", error.GetBaseException().Message));
        }

        private static IEnumerable<PropertyInfo> DataMembers(Type entityType) {
            return entityType.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                .Where(property => property.IsDefined(typeof(DataMemberAttribute), false));
        }

        private static string Format(object value) {
            return value is DateTime
                ? XmlConvert.ToString((DateTime)value, XmlDateTimeSerializationMode.RoundtripKind)
                : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static object Parse(string text, Type type) {
            return type == typeof(DateTime)
                ? XmlConvert.ToDateTime(text, XmlDateTimeSerializationMode.RoundtripKind)
                : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}
