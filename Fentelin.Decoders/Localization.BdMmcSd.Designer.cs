namespace Fentelin.Decoders {
    internal partial class Localization {
        internal static string Product_name_0 {
            get {
                return ResourceManager.GetString("Product_name_0", resourceCulture);
            }
        }
        internal static string Register_version_0 {
            get {
                return ResourceManager.GetString("Register_version_0", resourceCulture);
            }
        }
        internal static string Asynchronous_data_access_time_is_0_1 {
            get {
                return ResourceManager.GetString("Asynchronous_data_access_time_is_0_1", resourceCulture);
            }
        }
        internal static string Read_block_length_is_0_bytes {
            get {
                return ResourceManager.GetString("Read_block_length_is_0_bytes", resourceCulture);
            }
        }
        internal static string SecureDigital_Device_Identification_Register {
            get {
                return ResourceManager.GetString("SecureDigital_Device_Identification_Register", resourceCulture);
            }
        }
        internal static string SecureDigital_Device_Specific_Data_Register {
            get {
                return ResourceManager.GetString("SecureDigital_Device_Specific_Data_Register", resourceCulture);
            }
        }
        internal static string SecureDigital_Configuration_Register {
            get {
                return ResourceManager.GetString("SecureDigital_Configuration_Register", resourceCulture);
            }
        }
        internal static string _0_Operation_Conditions_Register {
            get {
                return ResourceManager.GetString("_0_Operation_Conditions_Register", resourceCulture);
            }
        }
        internal static string Card_power_up_has_finished {
            get {
                return ResourceManager.GetString("Card_power_up_has_finished", resourceCulture);
            }
        }
        internal static string Card_uses_block_addressing {
            get {
                return ResourceManager.GetString("Card_uses_block_addressing", resourceCulture);
            }
        }
        internal static string Card_can_switch_to_1_8_V {
            get {
                return ResourceManager.GetString("Card_can_switch_to_1_8_V", resourceCulture);
            }
        }
        internal static string Card_supports_0_1_V {
            get {
                return ResourceManager.GetString("Card_supports_0_1_V", resourceCulture);
            }
        }
        internal static string Card_conforms_to_SD_Physical_Layer_Specification_version_0 {
            get {
                return ResourceManager.GetString("Card_conforms_to_SD_Physical_Layer_Specification_version_0", resourceCulture);
            }
        }
        internal static string Erased_data_reads_as_0 {
            get {
                return ResourceManager.GetString("Erased_data_reads_as_0", resourceCulture);
            }
        }
        internal static string Card_security_0 {
            get {
                return ResourceManager.GetString("Card_security_0", resourceCulture);
            }
        }
        internal static string Card_supports_bus_widths_0 {
            get {
                return ResourceManager.GetString("Card_supports_bus_widths_0", resourceCulture);
            }
        }
        internal static string Card_supports_commands_0 {
            get {
                return ResourceManager.GetString("Card_supports_commands_0", resourceCulture);
            }
        }
        internal static string Extended_CSD_revision_1_0 {
            get {
                return ResourceManager.GetString("Extended_CSD_revision_1_0", resourceCulture);
            }
        }
        internal static string Burst_Cutting_Area {
            get {
                return ResourceManager.GetString("Burst_Cutting_Area", resourceCulture);
            }
        }
        internal static string Channel_bit_length_is_0_nm_1_GB_per_layer {
            get {
                return ResourceManager.GetString("Channel_bit_length_is_0_nm_1_GB_per_layer", resourceCulture);
            }
        }
        internal static string Drive_area_starts_at_PSN_0 {
            get {
                return ResourceManager.GetString("Drive_area_starts_at_PSN_0", resourceCulture);
            }
        }
        internal static string Defect_list_starts_at_PSN_0 {
            get {
                return ResourceManager.GetString("Defect_list_starts_at_PSN_0", resourceCulture);
            }
        }
        internal static string Last_LSN_of_user_data_area_is_0 {
            get {
                return ResourceManager.GetString("Last_LSN_of_user_data_area_is_0", resourceCulture);
            }
        }
        internal static string Spare_areas_ISA0_0_OSA_1_ISA1_2_clusters {
            get {
                return ResourceManager.GetString("Spare_areas_ISA0_0_OSA_1_ISA1_2_clusters", resourceCulture);
            }
        }
        internal static string _0_free_spare_blocks {
            get {
                return ResourceManager.GetString("_0_free_spare_blocks", resourceCulture);
            }
        }
        internal static string _0_allocated_spare_blocks {
            get {
                return ResourceManager.GetString("_0_allocated_spare_blocks", resourceCulture);
            }
        }
        internal static string _0_remaining_POW_replacements {
            get {
                return ResourceManager.GetString("_0_remaining_POW_replacements", resourceCulture);
            }
        }
        internal static string _0_remaining_POW_reallocation_map_entries {
            get {
                return ResourceManager.GetString("_0_remaining_POW_reallocation_map_entries", resourceCulture);
            }
        }
        internal static string _0_remaining_POW_updates {
            get {
                return ResourceManager.GetString("_0_remaining_POW_updates", resourceCulture);
            }
        }
        internal static string Disc_can_hold_a_maximum_of_0_tracks {
            get {
                return ResourceManager.GetString("Disc_can_hold_a_maximum_of_0_tracks", resourceCulture);
            }
        }
        internal static string _0_tracks_are_assigned {
            get {
                return ResourceManager.GetString("_0_tracks_are_assigned", resourceCulture);
            }
        }
        internal static string Disc_can_hold_a_maximum_of_0_appendable_tracks {
            get {
                return ResourceManager.GetString("Disc_can_hold_a_maximum_of_0_appendable_tracks", resourceCulture);
            }
        }
        internal static string _0_tracks_are_appendable {
            get {
                return ResourceManager.GetString("_0_tracks_are_appendable", resourceCulture);
            }
        }
    }
}
