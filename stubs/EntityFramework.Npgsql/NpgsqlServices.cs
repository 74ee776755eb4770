// Stand-in for an Entity Framework 6 provider for PostgreSQL: the provider's services, registered in
// config under the invariant name Npgsql, and its manifest. Commands run on Npgsql.
namespace EntityFramework.Npgsql {
    using System;
    using System.Data.Common;
    using System.Data.Entity.Core.Common;
    using System.Data.Entity.Core.Common.CommandTrees;
    using System.Data.Entity.Core.Metadata.Edm;
    using System.Xml;
    using global::Npgsql;

    public sealed class NpgsqlServices : DbProviderServices {

        public static readonly NpgsqlServices Instance = new NpgsqlServices();

        private NpgsqlServices() {
        }

        /// <summary>
        /// The token here is a fixed string, while the real provider derives it from the server
        /// version that the connection reports.
        /// </summary>
        protected override string GetDbProviderManifestToken(DbConnection connection) {
            return NpgsqlProviderManifest.Token;
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) {
            return new NpgsqlProviderManifest();
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree) {
            NpgsqlCommand command = new NpgsqlCommand();
            command.CommandText = new NpgsqlSqlGenerator(command).Generate(commandTree);
            return this.CreateCommandDefinition(command);
        }
    }

    internal sealed class NpgsqlProviderManifest : DbXmlEnabledProviderManifest {

        public const string Token = "PostgreSQL";

        public NpgsqlProviderManifest()
            : base(XmlReader.Create(typeof(NpgsqlProviderManifest).Assembly.GetManifestResourceStream("NpgsqlProviderManifest.xml"))) {
        }

        protected override XmlReader GetDbInformation(string informationType) {
            throw new NotSupportedException(informationType);
        }

        public override TypeUsage GetEdmType(TypeUsage storeType) {
            PrimitiveType edmType = PrimitiveType.GetEdmPrimitiveType(((PrimitiveType)storeType.EdmType).PrimitiveTypeKind);
            return edmType.PrimitiveTypeKind == PrimitiveTypeKind.String ? StringType(edmType, storeType) : TypeUsage.CreateDefaultTypeUsage(edmType);
        }

        public override TypeUsage GetStoreType(TypeUsage edmType) {
            string storeTypeName;
            // Only these four kinds get a store type and the rest throw, whereas the real provider
            // also maps kinds such as Int64, Decimal and Guid.
            switch (((PrimitiveType)edmType.EdmType).PrimitiveTypeKind) {
                case PrimitiveTypeKind.Int32: storeTypeName = "int4"; break;
                case PrimitiveTypeKind.Boolean: storeTypeName = "bool"; break;
                case PrimitiveTypeKind.DateTime: storeTypeName = "timestamp"; break;
                case PrimitiveTypeKind.String: storeTypeName = "varchar"; break;
                default: throw new NotSupportedException(edmType.EdmType.Name);
            }
            PrimitiveType storeType = this.StoreTypeNameToStorePrimitiveType[storeTypeName];
            return storeTypeName == "varchar" ? StringType(storeType, edmType) : TypeUsage.CreateDefaultTypeUsage(storeType);
        }

        // A Unicode, variable-length string of the given type, with the maximum length of source.
        private static TypeUsage StringType(PrimitiveType type, TypeUsage source) {
            Facet maxLength;
            return source.Facets.TryGetValue("MaxLength", false, out maxLength) && maxLength.Value is int
                ? TypeUsage.CreateStringTypeUsage(type, true, false, (int)maxLength.Value)
                : TypeUsage.CreateStringTypeUsage(type, true, false);
        }
    }
}
