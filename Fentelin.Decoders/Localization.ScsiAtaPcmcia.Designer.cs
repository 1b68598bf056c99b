namespace Fentelin.Decoders {
    internal partial class Localization {
        internal static string Model_0 {
            get {
                return ResourceManager.GetString("Model_0", resourceCulture);
            }
        }
        internal static string Serial_number_0 {
            get {
                return ResourceManager.GetString("Serial_number_0", resourceCulture);
            }
        }
        internal static string Firmware_revision_0 {
            get {
                return ResourceManager.GetString("Firmware_revision_0", resourceCulture);
            }
        }
        internal static string Peripheral_device_type_0 {
            get {
                return ResourceManager.GetString("Peripheral_device_type_0", resourceCulture);
            }
        }
        internal static string Peripheral_qualifier_0 {
            get {
                return ResourceManager.GetString("Peripheral_qualifier_0", resourceCulture);
            }
        }
        internal static string Medium_is_removable {
            get {
                return ResourceManager.GetString("Medium_is_removable", resourceCulture);
            }
        }
        internal static string Device_claims_to_comply_with_0 {
            get {
                return ResourceManager.GetString("Device_claims_to_comply_with_0", resourceCulture);
            }
        }
        internal static string Response_data_format_0 {
            get {
                return ResourceManager.GetString("Response_data_format_0", resourceCulture);
            }
        }
        internal static string Device_supports_command_queuing {
            get {
                return ResourceManager.GetString("Device_supports_command_queuing", resourceCulture);
            }
        }
        internal static string Vendor_identification_0 {
            get {
                return ResourceManager.GetString("Vendor_identification_0", resourceCulture);
            }
        }
        internal static string Product_identification_0 {
            get {
                return ResourceManager.GetString("Product_identification_0", resourceCulture);
            }
        }
        internal static string Product_revision_level_0 {
            get {
                return ResourceManager.GetString("Product_revision_level_0", resourceCulture);
            }
        }
        internal static string SCSI_Caching_mode_page {
            get {
                return ResourceManager.GetString("SCSI_Caching_mode_page", resourceCulture);
            }
        }
        internal static string Write_cache_is_enabled {
            get {
                return ResourceManager.GetString("Write_cache_is_enabled", resourceCulture);
            }
        }
        internal static string Read_cache_is_disabled {
            get {
                return ResourceManager.GetString("Read_cache_is_disabled", resourceCulture);
            }
        }
        internal static string Undecoded_mode_page_0_1 {
            get {
                return ResourceManager.GetString("Undecoded_mode_page_0_1", resourceCulture);
            }
        }
        internal static string Supported_VPD_pages_0 {
            get {
                return ResourceManager.GetString("Supported_VPD_pages_0", resourceCulture);
            }
        }
        internal static string Feature_version_0 {
            get {
                return ResourceManager.GetString("Feature_version_0", resourceCulture);
            }
        }
        internal static string Feature_is_current {
            get {
                return ResourceManager.GetString("Feature_is_current", resourceCulture);
            }
        }
        internal static string Feature_is_persistent {
            get {
                return ResourceManager.GetString("Feature_is_persistent", resourceCulture);
            }
        }
        internal static string Profile_0 {
            get {
                return ResourceManager.GetString("Profile_0", resourceCulture);
            }
        }
        internal static string Profile_0_is_current {
            get {
                return ResourceManager.GetString("Profile_0_is_current", resourceCulture);
            }
        }
        internal static string Physical_interface_standard_0 {
            get {
                return ResourceManager.GetString("Physical_interface_standard_0", resourceCulture);
            }
        }
        internal static string Tuple_0_1_bytes_2 {
            get {
                return ResourceManager.GetString("Tuple_0_1_bytes_2", resourceCulture);
            }
        }
        internal static string Card_complies_with_PC_Card_standard_0_1 {
            get {
                return ResourceManager.GetString("Card_complies_with_PC_Card_standard_0_1", resourceCulture);
            }
        }
        internal static string Additional_information_0 {
            get {
                return ResourceManager.GetString("Additional_information_0", resourceCulture);
            }
        }
        internal static string Manufacturer_code_0_card_code_1 {
            get {
                return ResourceManager.GetString("Manufacturer_code_0_card_code_1", resourceCulture);
            }
        }
        internal static string Card_function_0 {
            get {
                return ResourceManager.GetString("Card_function_0", resourceCulture);
            }
        }
    }
}
