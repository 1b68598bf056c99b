using System;
using System.CodeDom.Compiler;
using System.Reflection;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Fentelin.Settings;
namespace Fentelin.Settings
{
    [JsonSourceGenerationOptions(
        WriteIndented = true,
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
        IncludeFields = true)]
    [JsonSerializable(typeof(global::Fentelin.Settings.DicSettings))]
    [GeneratedCode("System.Text.Json.SourceGeneration", "10.0.13.307")]
    public class SettingsContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        private JsonTypeInfo<bool>? _Boolean;
        private JsonTypeInfo<global::Fentelin.Settings.DicSettings>? _DicSettings;
        private JsonTypeInfo<global::Fentelin.Settings.StatsSettings>? _StatsSettings;
        private JsonTypeInfo<ulong>? _UInt64;
        /// <summary>
        /// Defines the source generation options used by the associated serializer.
        /// </summary>
        protected override JsonSerializerOptions? GeneratedSerializerOptions { get; } = s_defaultOptions;
        /// <summary>
        /// Initializes a new instance of <see cref="SettingsContext"/> with no explicit options.
        /// </summary>
        public SettingsContext() : base(null)
        {
        }
        /// <summary>
        /// Initializes a new instance of <see cref="SettingsContext"/> using the settings provided by <paramref name="options"/>.
        /// </summary>
        public SettingsContext(JsonSerializerOptions? options) : base(options)
        {
        }
        /// <summary>
        /// The <see cref="JsonTypeInfo"/> for <see cref = "bool"/>.
        /// </summary>
        public JsonTypeInfo<bool> Boolean
        {
            get => _Boolean ??= (JsonTypeInfo<bool>)Options.GetTypeInfo(typeof(bool));
        }
        private JsonTypeInfo<bool> Create_Boolean(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<bool>(options, out JsonTypeInfo<bool> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<bool>(options, JsonMetadataServices.BooleanConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// The <see cref="JsonTypeInfo"/> for <see cref = "global::Fentelin.Settings.DicSettings"/>.
        /// </summary>
        public JsonTypeInfo<global::Fentelin.Settings.DicSettings> DicSettings
        {
            get => _DicSettings ??= (JsonTypeInfo<global::Fentelin.Settings.DicSettings>)Options.GetTypeInfo(typeof(global::Fentelin.Settings.DicSettings));
        }
        private JsonTypeInfo<global::Fentelin.Settings.DicSettings> Create_DicSettings(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Fentelin.Settings.DicSettings>(options, out JsonTypeInfo<global::Fentelin.Settings.DicSettings>? jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Fentelin.Settings.DicSettings> objectInfo = new()
                {
                    ObjectCreator = () => new global::Fentelin.Settings.DicSettings(){},
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => DicSettingsPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Fentelin.Settings.DicSettings).GetConstructor(InstanceMemberBindingFlags, binder: null, Type.EmptyTypes, modifiers: null),
                    SerializeHandler = DicSettingsSerializeHandler
                };
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Fentelin.Settings.DicSettings>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private static JsonPropertyInfo[] DicSettingsPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[5];
            var info0 = new JsonPropertyInfoValues<bool>(){IsProperty = false, IsPublic = true, IsVirtual = false, DeclaringType = typeof(global::Fentelin.Settings.DicSettings), Converter = null, Getter = static obj => ((global::Fentelin.Settings.DicSettings)obj).EnableDecryption, Setter = static (obj, value) => ((global::Fentelin.Settings.DicSettings)obj).EnableDecryption = value, IgnoreCondition = null, HasJsonInclude = false, IsExtensionData = false, NumberHandling = null, PropertyName = "EnableDecryption", JsonPropertyName = null, AttributeProviderFactory = static () => typeof(global::Fentelin.Settings.DicSettings).GetField("EnableDecryption", InstanceMemberBindingFlags)};
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            var info1 = new JsonPropertyInfoValues<ulong>(){IsProperty = false, IsPublic = true, IsVirtual = false, DeclaringType = typeof(global::Fentelin.Settings.DicSettings), Converter = null, Getter = static obj => ((global::Fentelin.Settings.DicSettings)obj).GdprCompliance, Setter = static (obj, value) => ((global::Fentelin.Settings.DicSettings)obj).GdprCompliance = value, IgnoreCondition = null, HasJsonInclude = false, IsExtensionData = false, NumberHandling = null, PropertyName = "GdprCompliance", JsonPropertyName = null, AttributeProviderFactory = static () => typeof(global::Fentelin.Settings.DicSettings).GetField("GdprCompliance", InstanceMemberBindingFlags)};
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            var info2 = new JsonPropertyInfoValues<bool>(){IsProperty = false, IsPublic = true, IsVirtual = false, DeclaringType = typeof(global::Fentelin.Settings.DicSettings), Converter = null, Getter = static obj => ((global::Fentelin.Settings.DicSettings)obj).SaveReportsGlobally, Setter = static (obj, value) => ((global::Fentelin.Settings.DicSettings)obj).SaveReportsGlobally = value, IgnoreCondition = null, HasJsonInclude = false, IsExtensionData = false, NumberHandling = null, PropertyName = "SaveReportsGlobally", JsonPropertyName = null, AttributeProviderFactory = static () => typeof(global::Fentelin.Settings.DicSettings).GetField("SaveReportsGlobally", InstanceMemberBindingFlags)};
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);
            var info3 = new JsonPropertyInfoValues<bool>(){IsProperty = false, IsPublic = true, IsVirtual = false, DeclaringType = typeof(global::Fentelin.Settings.DicSettings), Converter = null, Getter = static obj => ((global::Fentelin.Settings.DicSettings)obj).ShareReports, Setter = static (obj, value) => ((global::Fentelin.Settings.DicSettings)obj).ShareReports = value, IgnoreCondition = null, HasJsonInclude = false, IsExtensionData = false, NumberHandling = null, PropertyName = "ShareReports", JsonPropertyName = null, AttributeProviderFactory = static () => typeof(global::Fentelin.Settings.DicSettings).GetField("ShareReports", InstanceMemberBindingFlags)};
            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);
            var info4 = new JsonPropertyInfoValues<global::Fentelin.Settings.StatsSettings>(){IsProperty = false, IsPublic = true, IsVirtual = false, DeclaringType = typeof(global::Fentelin.Settings.DicSettings), Converter = null, Getter = static obj => ((global::Fentelin.Settings.DicSettings)obj).Stats, Setter = static (obj, value) => ((global::Fentelin.Settings.DicSettings)obj).Stats = value, IgnoreCondition = null, HasJsonInclude = false, IsExtensionData = false, NumberHandling = null, PropertyName = "Stats", JsonPropertyName = null, AttributeProviderFactory = static () => typeof(global::Fentelin.Settings.DicSettings).GetField("Stats", InstanceMemberBindingFlags)};
            properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);
            return properties;
        }
        private void DicSettingsSerializeHandler(Utf8JsonWriter writer, global::Fentelin.Settings.DicSettings? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            writer.WriteBoolean(PropName_EnableDecryption, value.EnableDecryption);
            writer.WriteNumber(PropName_GdprCompliance, value.GdprCompliance);
            writer.WriteBoolean(PropName_SaveReportsGlobally, value.SaveReportsGlobally);
            writer.WriteBoolean(PropName_ShareReports, value.ShareReports);
            {
                global::Fentelin.Settings.StatsSettings? __value_Stats = value.Stats;
                if (__value_Stats != null)
                {
                    writer.WritePropertyName(PropName_Stats);
                    StatsSettingsSerializeHandler(writer, __value_Stats);
                }
            }
            writer.WriteEndObject();
        }
        /// <summary>
        /// The <see cref="JsonTypeInfo"/> for <see cref = "global::Fentelin.Settings.StatsSettings"/>.
        /// </summary>
        public JsonTypeInfo<global::Fentelin.Settings.StatsSettings> StatsSettings
        {
            get => _StatsSettings ??= (JsonTypeInfo<global::Fentelin.Settings.StatsSettings>)Options.GetTypeInfo(typeof(global::Fentelin.Settings.StatsSettings));
        }
        private JsonTypeInfo<global::Fentelin.Settings.StatsSettings> Create_StatsSettings(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Fentelin.Settings.StatsSettings>(options, out JsonTypeInfo<global::Fentelin.Settings.StatsSettings>? jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Fentelin.Settings.StatsSettings> objectInfo = new()
                {
                    ObjectCreator = () => new global::Fentelin.Settings.StatsSettings(){},
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => StatsSettingsPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Fentelin.Settings.StatsSettings).GetConstructor(InstanceMemberBindingFlags, binder: null, Type.EmptyTypes, modifiers: null),
                    SerializeHandler = StatsSettingsSerializeHandler
                };
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Fentelin.Settings.StatsSettings>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private static JsonPropertyInfo[] StatsSettingsPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[11];
            var info0 = new JsonPropertyInfoValues<bool>(){IsProperty = false, IsPublic = true, IsVirtual = false, DeclaringType = typeof(global::Fentelin.Settings.StatsSettings), Converter = null, Getter = static obj => ((global::Fentelin.Settings.StatsSettings)obj).BenchmarkStats, Setter = static (obj, value) => ((global::Fentelin.Settings.StatsSettings)obj).BenchmarkStats = value, IgnoreCondition = null, HasJsonInclude = false, IsExtensionData = false, NumberHandling = null, PropertyName = "BenchmarkStats", JsonPropertyName = null, AttributeProviderFactory = static () => typeof(global::Fentelin.Settings.StatsSettings).GetField("BenchmarkStats", InstanceMemberBindingFlags)};
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            var info1 = new JsonPropertyInfoValues<bool>(){IsProperty = false, IsPublic = true, IsVirtual = false, DeclaringType = typeof(global::Fentelin.Settings.StatsSettings), Converter = null, Getter = static obj => ((global::Fentelin.Settings.StatsSettings)obj).CommandStats, Setter = static (obj, value) => ((global::Fentelin.Settings.StatsSettings)obj).CommandStats = value, IgnoreCondition = null, HasJsonInclude = false, IsExtensionData = false, NumberHandling = null, PropertyName = "CommandStats", JsonPropertyName = null, AttributeProviderFactory = static () => typeof(global::Fentelin.Settings.StatsSettings).GetField("CommandStats", InstanceMemberBindingFlags)};
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            var info2 = new JsonPropertyInfoValues<bool>(){IsProperty = false, IsPublic = true, IsVirtual = false, DeclaringType = typeof(global::Fentelin.Settings.StatsSettings), Converter = null, Getter = static obj => ((global::Fentelin.Settings.StatsSettings)obj).DeviceStats, Setter = static (obj, value) => ((global::Fentelin.Settings.StatsSettings)obj).DeviceStats = value, IgnoreCondition = null, HasJsonInclude = false, IsExtensionData = false, NumberHandling = null, PropertyName = "DeviceStats", JsonPropertyName = null, AttributeProviderFactory = static () => typeof(global::Fentelin.Settings.StatsSettings).GetField("DeviceStats", InstanceMemberBindingFlags)};
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);
            var info3 = new JsonPropertyInfoValues<bool>(){IsProperty = false, IsPublic = true, IsVirtual = false, DeclaringType = typeof(global::Fentelin.Settings.StatsSettings), Converter = null, Getter = static obj => ((global::Fentelin.Settings.StatsSettings)obj).FilesystemStats, Setter = static (obj, value) => ((global::Fentelin.Settings.StatsSettings)obj).FilesystemStats = value, IgnoreCondition = null, HasJsonInclude = false, IsExtensionData = false, NumberHandling = null, PropertyName = "FilesystemStats", JsonPropertyName = null, AttributeProviderFactory = static () => typeof(global::Fentelin.Settings.StatsSettings).GetField("FilesystemStats", InstanceMemberBindingFlags)};
            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);
            var info4 = new JsonPropertyInfoValues<bool>(){IsProperty = false, IsPublic = true, IsVirtual = false, DeclaringType = typeof(global::Fentelin.Settings.StatsSettings), Converter = null, Getter = static obj => ((global::Fentelin.Settings.StatsSettings)obj).FilterStats, Setter = static (obj, value) => ((global::Fentelin.Settings.StatsSettings)obj).FilterStats = value, IgnoreCondition = null, HasJsonInclude = false, IsExtensionData = false, NumberHandling = null, PropertyName = "FilterStats", JsonPropertyName = null, AttributeProviderFactory = static () => typeof(global::Fentelin.Settings.StatsSettings).GetField("FilterStats", InstanceMemberBindingFlags)};
            properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);
            var info5 = new JsonPropertyInfoValues<bool>(){IsProperty = false, IsPublic = true, IsVirtual = false, DeclaringType = typeof(global::Fentelin.Settings.StatsSettings), Converter = null, Getter = static obj => ((global::Fentelin.Settings.StatsSettings)obj).MediaImageStats, Setter = static (obj, value) => ((global::Fentelin.Settings.StatsSettings)obj).MediaImageStats = value, IgnoreCondition = null, HasJsonInclude = false, IsExtensionData = false, NumberHandling = null, PropertyName = "MediaImageStats", JsonPropertyName = null, AttributeProviderFactory = static () => typeof(global::Fentelin.Settings.StatsSettings).GetField("MediaImageStats", InstanceMemberBindingFlags)};
            properties[5] = JsonMetadataServices.CreatePropertyInfo(options, info5);
            var info6 = new JsonPropertyInfoValues<bool>(){IsProperty = false, IsPublic = true, IsVirtual = false, DeclaringType = typeof(global::Fentelin.Settings.StatsSettings), Converter = null, Getter = static obj => ((global::Fentelin.Settings.StatsSettings)obj).MediaScanStats, Setter = static (obj, value) => ((global::Fentelin.Settings.StatsSettings)obj).MediaScanStats = value, IgnoreCondition = null, HasJsonInclude = false, IsExtensionData = false, NumberHandling = null, PropertyName = "MediaScanStats", JsonPropertyName = null, AttributeProviderFactory = static () => typeof(global::Fentelin.Settings.StatsSettings).GetField("MediaScanStats", InstanceMemberBindingFlags)};
            properties[6] = JsonMetadataServices.CreatePropertyInfo(options, info6);
            var info7 = new JsonPropertyInfoValues<bool>(){IsProperty = false, IsPublic = true, IsVirtual = false, DeclaringType = typeof(global::Fentelin.Settings.StatsSettings), Converter = null, Getter = static obj => ((global::Fentelin.Settings.StatsSettings)obj).MediaStats, Setter = static (obj, value) => ((global::Fentelin.Settings.StatsSettings)obj).MediaStats = value, IgnoreCondition = null, HasJsonInclude = false, IsExtensionData = false, NumberHandling = null, PropertyName = "MediaStats", JsonPropertyName = null, AttributeProviderFactory = static () => typeof(global::Fentelin.Settings.StatsSettings).GetField("MediaStats", InstanceMemberBindingFlags)};
            properties[7] = JsonMetadataServices.CreatePropertyInfo(options, info7);
            var info8 = new JsonPropertyInfoValues<bool>(){IsProperty = false, IsPublic = true, IsVirtual = false, DeclaringType = typeof(global::Fentelin.Settings.StatsSettings), Converter = null, Getter = static obj => ((global::Fentelin.Settings.StatsSettings)obj).PartitionStats, Setter = static (obj, value) => ((global::Fentelin.Settings.StatsSettings)obj).PartitionStats = value, IgnoreCondition = null, HasJsonInclude = false, IsExtensionData = false, NumberHandling = null, PropertyName = "PartitionStats", JsonPropertyName = null, AttributeProviderFactory = static () => typeof(global::Fentelin.Settings.StatsSettings).GetField("PartitionStats", InstanceMemberBindingFlags)};
            properties[8] = JsonMetadataServices.CreatePropertyInfo(options, info8);
            var info9 = new JsonPropertyInfoValues<bool>(){IsProperty = false, IsPublic = true, IsVirtual = false, DeclaringType = typeof(global::Fentelin.Settings.StatsSettings), Converter = null, Getter = static obj => ((global::Fentelin.Settings.StatsSettings)obj).ShareStats, Setter = static (obj, value) => ((global::Fentelin.Settings.StatsSettings)obj).ShareStats = value, IgnoreCondition = null, HasJsonInclude = false, IsExtensionData = false, NumberHandling = null, PropertyName = "ShareStats", JsonPropertyName = null, AttributeProviderFactory = static () => typeof(global::Fentelin.Settings.StatsSettings).GetField("ShareStats", InstanceMemberBindingFlags)};
            properties[9] = JsonMetadataServices.CreatePropertyInfo(options, info9);
            var info10 = new JsonPropertyInfoValues<bool>(){IsProperty = false, IsPublic = true, IsVirtual = false, DeclaringType = typeof(global::Fentelin.Settings.StatsSettings), Converter = null, Getter = static obj => ((global::Fentelin.Settings.StatsSettings)obj).VerifyStats, Setter = static (obj, value) => ((global::Fentelin.Settings.StatsSettings)obj).VerifyStats = value, IgnoreCondition = null, HasJsonInclude = false, IsExtensionData = false, NumberHandling = null, PropertyName = "VerifyStats", JsonPropertyName = null, AttributeProviderFactory = static () => typeof(global::Fentelin.Settings.StatsSettings).GetField("VerifyStats", InstanceMemberBindingFlags)};
            properties[10] = JsonMetadataServices.CreatePropertyInfo(options, info10);
            return properties;
        }
        private void StatsSettingsSerializeHandler(Utf8JsonWriter writer, global::Fentelin.Settings.StatsSettings? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            writer.WriteBoolean(PropName_BenchmarkStats, value.BenchmarkStats);
            writer.WriteBoolean(PropName_CommandStats, value.CommandStats);
            writer.WriteBoolean(PropName_DeviceStats, value.DeviceStats);
            writer.WriteBoolean(PropName_FilesystemStats, value.FilesystemStats);
            writer.WriteBoolean(PropName_FilterStats, value.FilterStats);
            writer.WriteBoolean(PropName_MediaImageStats, value.MediaImageStats);
            writer.WriteBoolean(PropName_MediaScanStats, value.MediaScanStats);
            writer.WriteBoolean(PropName_MediaStats, value.MediaStats);
            writer.WriteBoolean(PropName_PartitionStats, value.PartitionStats);
            writer.WriteBoolean(PropName_ShareStats, value.ShareStats);
            writer.WriteBoolean(PropName_VerifyStats, value.VerifyStats);
            writer.WriteEndObject();
        }
        /// <summary>
        /// The <see cref="JsonTypeInfo"/> for <see cref = "ulong"/>.
        /// </summary>
        public JsonTypeInfo<ulong> UInt64
        {
            get => _UInt64 ??= (JsonTypeInfo<ulong>)Options.GetTypeInfo(typeof(ulong));
        }
        private JsonTypeInfo<ulong> Create_UInt64(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<ulong>(options, out JsonTypeInfo<ulong> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<ulong>(options, JsonMetadataServices.UInt64Converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private const BindingFlags InstanceMemberBindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// Returns metadata about the provided <paramref name="type"/> or <see langword="null"/>, if not supported.
        /// </summary>
        public override JsonTypeInfo? GetTypeInfo(Type type)
        {
            Options.TryGetTypeInfo(type, out JsonTypeInfo? info);
            return info;
        }
        JsonTypeInfo? IJsonTypeInfoResolver.GetTypeInfo(Type type, JsonSerializerOptions options)
        {
            if (type == typeof(bool))
            {
                return Create_Boolean(options);
            }

            if (type == typeof(global::Fentelin.Settings.DicSettings))
            {
                return Create_DicSettings(options);
            }

            if (type == typeof(global::Fentelin.Settings.StatsSettings))
            {
                return Create_StatsSettings(options);
            }

            if (type == typeof(ulong))
            {
                return Create_UInt64(options);
            }

            return null;
        }
        private static bool TryGetTypeInfoForRuntimeCustomConverter<TJsonMetadataType>(JsonSerializerOptions options, out JsonTypeInfo<TJsonMetadataType> jsonTypeInfo)
        {
            JsonConverter? converter = GetRuntimeConverterForType(typeof(TJsonMetadataType), options);
            if (converter != null)
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<TJsonMetadataType>(options, converter);
                return true;
            }

            jsonTypeInfo = null;
            return false;
        }
        private static JsonConverter? GetRuntimeConverterForType(Type type, JsonSerializerOptions options)
        {
            for (int i = 0; i < options.Converters.Count; i++)
            {
                JsonConverter? converter = options.Converters[i];
                if (converter != null && converter.CanConvert(type))
                {
                    return ExpandConverter(type, converter, options, validateCanConvert: false);
                }
            }
            return null;
        }
        private static JsonConverter ExpandConverter(Type type, JsonConverter converter, JsonSerializerOptions options, bool validateCanConvert = true)
        {
            if (validateCanConvert && !converter.CanConvert(type))
            {
                throw new InvalidOperationException(string.Format("The converter '{0}' is not compatible with the type '{1}'.", converter.GetType(), type));
            }

            if (converter is JsonConverterFactory factory)
            {
                converter = factory.CreateConverter(type, options);
                if (converter is null || converter is JsonConverterFactory)
                {
                    throw new InvalidOperationException(string.Format("The converter '{0}' cannot return null or a JsonConverterFactory instance.", factory.GetType()));
                }
            }
            return converter;
        }
        private static readonly JsonSerializerOptions s_defaultOptions = new()
        {
            DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
            IncludeFields = true,
            WriteIndented = true
        };
        /// <summary>
        /// The default <see cref="JsonSerializerContext"/> associated with a default <see cref="JsonSerializerOptions"/> instance.
        /// </summary>
        public static SettingsContext Default { get; } = new SettingsContext(new JsonSerializerOptions(s_defaultOptions));
        private static readonly JsonEncodedText PropName_EnableDecryption = JsonEncodedText.Encode("EnableDecryption");
        private static readonly JsonEncodedText PropName_GdprCompliance = JsonEncodedText.Encode("GdprCompliance");
        private static readonly JsonEncodedText PropName_SaveReportsGlobally = JsonEncodedText.Encode("SaveReportsGlobally");
        private static readonly JsonEncodedText PropName_ShareReports = JsonEncodedText.Encode("ShareReports");
        private static readonly JsonEncodedText PropName_Stats = JsonEncodedText.Encode("Stats");
        private static readonly JsonEncodedText PropName_BenchmarkStats = JsonEncodedText.Encode("BenchmarkStats");
        private static readonly JsonEncodedText PropName_CommandStats = JsonEncodedText.Encode("CommandStats");
        private static readonly JsonEncodedText PropName_DeviceStats = JsonEncodedText.Encode("DeviceStats");
        private static readonly JsonEncodedText PropName_FilesystemStats = JsonEncodedText.Encode("FilesystemStats");
        private static readonly JsonEncodedText PropName_FilterStats = JsonEncodedText.Encode("FilterStats");
        private static readonly JsonEncodedText PropName_MediaImageStats = JsonEncodedText.Encode("MediaImageStats");
        private static readonly JsonEncodedText PropName_MediaScanStats = JsonEncodedText.Encode("MediaScanStats");
        private static readonly JsonEncodedText PropName_MediaStats = JsonEncodedText.Encode("MediaStats");
        private static readonly JsonEncodedText PropName_PartitionStats = JsonEncodedText.Encode("PartitionStats");
        private static readonly JsonEncodedText PropName_ShareStats = JsonEncodedText.Encode("ShareStats");
        private static readonly JsonEncodedText PropName_VerifyStats = JsonEncodedText.Encode("VerifyStats");
    }
}
