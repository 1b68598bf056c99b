namespace Fentelin.Decoders {
    internal partial class Localization {
        internal static string SATA_1_5Gbs_is_supported {
            get {
                return ResourceManager.GetString("SATA_1_5Gbs_is_supported", resourceCulture);
            }
        }
        internal static string SATA_3_0Gbs_is_supported {
            get {
                return ResourceManager.GetString("SATA_3_0Gbs_is_supported", resourceCulture);
            }
        }
        internal static string SATA_6_0Gbs_is_supported {
            get {
                return ResourceManager.GetString("SATA_6_0Gbs_is_supported", resourceCulture);
            }
        }
        internal static string Receipt_of_host_initiated_power_management_requests_is_supported {
            get {
                return ResourceManager.GetString("Receipt_of_host_initiated_power_management_requests_is_supported", resourceCulture);
            }
        }
        internal static string PHY_Event_counters_are_supported {
            get {
                return ResourceManager.GetString("PHY_Event_counters_are_supported", resourceCulture);
            }
        }
        internal static string Supports_host_automatic_partial_to_slumber_transitions_is_supported {
            get {
                return ResourceManager.GetString("Supports_host_automatic_partial_to_slumber_transitions_is_supported", resourceCulture);
            }
        }
        internal static string Supports_device_automatic_partial_to_slumber_transitions_is_supported {
            get {
                return ResourceManager.GetString("Supports_device_automatic_partial_to_slumber_transitions_is_supported", resourceCulture);
            }
        }
        internal static string NCQ_is_supported {
            get {
                return ResourceManager.GetString("NCQ_is_supported", resourceCulture);
            }
        }
        internal static string NCQ_priority_is_supported {
            get {
                return ResourceManager.GetString("NCQ_priority_is_supported", resourceCulture);
            }
        }
        internal static string Unload_is_supported_with_outstanding_NCQ_commands {
            get {
                return ResourceManager.GetString("Unload_is_supported_with_outstanding_NCQ_commands", resourceCulture);
            }
        }
        internal static string NCQ_queue_management_is_supported {
            get {
                return ResourceManager.GetString("NCQ_queue_management_is_supported", resourceCulture);
            }
        }
        internal static string NCQ_streaming_is_supported {
            get {
                return ResourceManager.GetString("NCQ_streaming_is_supported", resourceCulture);
            }
        }
        internal static string ATAPI_device_supports_host_environment_detection {
            get {
                return ResourceManager.GetString("ATAPI_device_supports_host_environment_detection", resourceCulture);
            }
        }
        internal static string ATAPI_device_supports_attention_on_slimline_connected_devices {
            get {
                return ResourceManager.GetString("ATAPI_device_supports_attention_on_slimline_connected_devices", resourceCulture);
            }
        }
        internal static string _0_microseconds_of_interseek_delay_for_ISO_7779_acoustic_testing {
            get {
                return ResourceManager.GetString("_0_microseconds_of_interseek_delay_for_ISO_7779_acoustic_testing", resourceCulture);
            }
        }
        internal static string Device_nominal_size_is_5_25 {
            get {
                return ResourceManager.GetString("Device_nominal_size_is_5_25", resourceCulture);
            }
        }
        internal static string Device_nominal_size_is_3_5 {
            get {
                return ResourceManager.GetString("Device_nominal_size_is_3_5", resourceCulture);
            }
        }
        internal static string Device_nominal_size_is_2_5 {
            get {
                return ResourceManager.GetString("Device_nominal_size_is_2_5", resourceCulture);
            }
        }
        internal static string Device_nominal_size_is_1_8 {
            get {
                return ResourceManager.GetString("Device_nominal_size_is_1_8", resourceCulture);
            }
        }
        internal static string Device_nominal_size_is_smaller_than_1_8 {
            get {
                return ResourceManager.GetString("Device_nominal_size_is_smaller_than_1_8", resourceCulture);
            }
        }
        internal static string Device_nominal_size_field_value_0_is_unknown {
            get {
                return ResourceManager.GetString("Device_nominal_size_field_value_0_is_unknown", resourceCulture);
            }
        }
        internal static string _0_bytes_count_limit_for_ATAPI {
            get {
                return ResourceManager.GetString("_0_bytes_count_limit_for_ATAPI", resourceCulture);
            }
        }
        internal static string CompactFlash_device_supports_power_mode_1 {
            get {
                return ResourceManager.GetString("CompactFlash_device_supports_power_mode_1", resourceCulture);
            }
        }
        internal static string CompactFlash_power_mode_1_required_for_one_or_more_commands {
            get {
                return ResourceManager.GetString("CompactFlash_power_mode_1_required_for_one_or_more_commands", resourceCulture);
            }
        }
        internal static string CompactFlash_power_mode_1_is_disabled {
            get {
                return ResourceManager.GetString("CompactFlash_power_mode_1_is_disabled", resourceCulture);
            }
        }
        internal static string CompactFlash_device_uses_a_maximum_of_0_mA {
            get {
                return ResourceManager.GetString("CompactFlash_device_uses_a_maximum_of_0_mA", resourceCulture);
            }
        }
        internal static string Command_set_and_features {
            get {
                return ResourceManager.GetString("Command_set_and_features", resourceCulture);
            }
        }
        internal static string NOP_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("NOP_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string NOP_is_supported {
            get {
                return ResourceManager.GetString("NOP_is_supported", resourceCulture);
            }
        }
        internal static string READ_BUFFER_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("READ_BUFFER_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string READ_BUFFER_is_supported {
            get {
                return ResourceManager.GetString("READ_BUFFER_is_supported", resourceCulture);
            }
        }
        internal static string WRITE_BUFFER_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("WRITE_BUFFER_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string WRITE_BUFFER_is_supported {
            get {
                return ResourceManager.GetString("WRITE_BUFFER_is_supported", resourceCulture);
            }
        }
        internal static string Host_Protected_Area_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("Host_Protected_Area_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string Host_Protected_Area_is_supported {
            get {
                return ResourceManager.GetString("Host_Protected_Area_is_supported", resourceCulture);
            }
        }
        internal static string DEVICE_RESET_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("DEVICE_RESET_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string _ {
            get {
                return ResourceManager.GetString("", resourceCulture);
            }
        }
        internal static string SERVICE_interrupt_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("SERVICE_interrupt_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string SERVICE_interrupt_is_supported {
            get {
                return ResourceManager.GetString("SERVICE_interrupt_is_supported", resourceCulture);
            }
        }
        internal static string Release_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("Release_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string Release_is_supported {
            get {
                return ResourceManager.GetString("Release_is_supported", resourceCulture);
            }
        }
        internal static string Look_ahead_read_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("Look_ahead_read_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string Look_ahead_read_is_supported {
            get {
                return ResourceManager.GetString("Look_ahead_read_is_supported", resourceCulture);
            }
        }
        internal static string Write_cache_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("Write_cache_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string Write_cache_is_supported {
            get {
                return ResourceManager.GetString("Write_cache_is_supported", resourceCulture);
            }
        }
        internal static string PACKET_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("PACKET_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string PACKET_is_supported {
            get {
                return ResourceManager.GetString("PACKET_is_supported", resourceCulture);
            }
        }
        internal static string Power_management_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("Power_management_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string Power_management_is_supported {
            get {
                return ResourceManager.GetString("Power_management_is_supported", resourceCulture);
            }
        }
        internal static string Removable_media_feature_set_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("Removable_media_feature_set_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string Removable_media_feature_set_is_supported {
            get {
                return ResourceManager.GetString("Removable_media_feature_set_is_supported", resourceCulture);
            }
        }
        internal static string Security_mode_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("Security_mode_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string Security_mode_is_supported {
            get {
                return ResourceManager.GetString("Security_mode_is_supported", resourceCulture);
            }
        }
        internal static string _28_bit_LBA_is_supported {
            get {
                return ResourceManager.GetString("_28_bit_LBA_is_supported", resourceCulture);
            }
        }
        internal static string _48_bit_LBA_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("_48_bit_LBA_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string _48_bit_LBA_is_supported {
            get {
                return ResourceManager.GetString("_48_bit_LBA_is_supported", resourceCulture);
            }
        }
        internal static string FLUSH_CACHE_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("FLUSH_CACHE_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string FLUSH_CACHE_is_supported {
            get {
                return ResourceManager.GetString("FLUSH_CACHE_is_supported", resourceCulture);
            }
        }
        internal static string FLUSH_CACHE_EXT_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("FLUSH_CACHE_EXT_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string FLUSH_CACHE_EXT_is_supported {
            get {
                return ResourceManager.GetString("FLUSH_CACHE_EXT_is_supported", resourceCulture);
            }
        }
        internal static string Device_Configuration_Overlay_feature_set_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("Device_Configuration_Overlay_feature_set_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string Device_Configuration_Overlay_feature_set_is_supported {
            get {
                return ResourceManager.GetString("Device_Configuration_Overlay_feature_set_is_supported", resourceCulture);
            }
        }
        internal static string Automatic_Acoustic_Management_is_supported_and_enabled_with_value_0_vendor_recommends_1 {
            get {
                return ResourceManager.GetString("Automatic_Acoustic_Management_is_supported_and_enabled_with_value_0_vendor_recommends_1", resourceCulture);
            }
        }
        internal static string Automatic_Acoustic_Management_is_supported {
            get {
                return ResourceManager.GetString("Automatic_Acoustic_Management_is_supported", resourceCulture);
            }
        }
        internal static string SET_MAX_security_extension_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("SET_MAX_security_extension_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string SET_MAX_security_extension_is_supported {
            get {
                return ResourceManager.GetString("SET_MAX_security_extension_is_supported", resourceCulture);
            }
        }
        internal static string Address_Offset_Reserved_Area_Boot_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("Address_Offset_Reserved_Area_Boot_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string Address_Offset_Reserved_Area_Boot_is_supported {
            get {
                return ResourceManager.GetString("Address_Offset_Reserved_Area_Boot_is_supported", resourceCulture);
            }
        }
        internal static string SET_FEATURES_is_required_before_spin_up {
            get {
                return ResourceManager.GetString("SET_FEATURES_is_required_before_spin_up", resourceCulture);
            }
        }
        internal static string Power_up_in_standby_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("Power_up_in_standby_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string Power_up_in_standby_is_supported {
            get {
                return ResourceManager.GetString("Power_up_in_standby_is_supported", resourceCulture);
            }
        }
        internal static string Removable_Media_Status_Notification_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("Removable_Media_Status_Notification_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string Removable_Media_Status_Notification_is_supported {
            get {
                return ResourceManager.GetString("Removable_Media_Status_Notification_is_supported", resourceCulture);
            }
        }
        internal static string Advanced_Power_Management_is_supported_and_enabled_with_value_0 {
            get {
                return ResourceManager.GetString("Advanced_Power_Management_is_supported_and_enabled_with_value_0", resourceCulture);
            }
        }
        internal static string Advanced_Power_Management_is_supported {
            get {
                return ResourceManager.GetString("Advanced_Power_Management_is_supported", resourceCulture);
            }
        }
        internal static string CompactFlash_feature_set_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("CompactFlash_feature_set_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string CompactFlash_feature_set_is_supported {
            get {
                return ResourceManager.GetString("CompactFlash_feature_set_is_supported", resourceCulture);
            }
        }
        internal static string READ_DMA_QUEUED_and_WRITE_DMA_QUEUED_are_supported_and_enabled {
            get {
                return ResourceManager.GetString("READ_DMA_QUEUED_and_WRITE_DMA_QUEUED_are_supported_and_enabled", resourceCulture);
            }
        }
        internal static string READ_DMA_QUEUED_and_WRITE_DMA_QUEUED_are_supported {
            get {
                return ResourceManager.GetString("READ_DMA_QUEUED_and_WRITE_DMA_QUEUED_are_supported", resourceCulture);
            }
        }
        internal static string DOWNLOAD_MICROCODE_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("DOWNLOAD_MICROCODE_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string DOWNLOAD_MICROCODE_is_supported {
            get {
                return ResourceManager.GetString("DOWNLOAD_MICROCODE_is_supported", resourceCulture);
            }
        }
        internal static string SMART_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("SMART_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string SMART_is_supported {
            get {
                return ResourceManager.GetString("SMART_is_supported", resourceCulture);
            }
        }
        internal static string SMART_Command_Transport_is_supported {
            get {
                return ResourceManager.GetString("SMART_Command_Transport_is_supported", resourceCulture);
            }
        }
        internal static string SMART_self_testing_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("SMART_self_testing_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string SMART_self_testing_is_supported {
            get {
                return ResourceManager.GetString("SMART_self_testing_is_supported", resourceCulture);
            }
        }
        internal static string SMART_error_logging_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("SMART_error_logging_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string SMART_error_logging_is_supported {
            get {
                return ResourceManager.GetString("SMART_error_logging_is_supported", resourceCulture);
            }
        }
        internal static string IDLE_IMMEDIATE_with_UNLOAD_FEATURE_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("IDLE_IMMEDIATE_with_UNLOAD_FEATURE_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string IDLE_IMMEDIATE_with_UNLOAD_FEATURE_is_supported {
            get {
                return ResourceManager.GetString("IDLE_IMMEDIATE_with_UNLOAD_FEATURE_is_supported", resourceCulture);
            }
        }
        internal static string URG_bit_is_supported_in_WRITE_STREAM_DMA_EXT_and_WRITE_STREAM_EXT {
            get {
                return ResourceManager.GetString("URG_bit_is_supported_in_WRITE_STREAM_DMA_EXT_and_WRITE_STREAM_EXT", resourceCulture);
            }
        }
        internal static string URG_bit_is_supported_in_READ_STREAM_DMA_EXT_and_READ_STREAM_EXT {
            get {
                return ResourceManager.GetString("URG_bit_is_supported_in_READ_STREAM_DMA_EXT_and_READ_STREAM_EXT", resourceCulture);
            }
        }
        internal static string Device_has_a_World_Wide_Name {
            get {
                return ResourceManager.GetString("Device_has_a_World_Wide_Name", resourceCulture);
            }
        }
        internal static string WRITE_DMA_QUEUED_FUA_EXT_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("WRITE_DMA_QUEUED_FUA_EXT_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string WRITE_DMA_QUEUED_FUA_EXT_is_supported {
            get {
                return ResourceManager.GetString("WRITE_DMA_QUEUED_FUA_EXT_is_supported", resourceCulture);
            }
        }
        internal static string WRITE_DMA_FUA_EXT_and_WRITE_MULTIPLE_FUA_EXT_are_supported_and_enabled {
            get {
                return ResourceManager.GetString("WRITE_DMA_FUA_EXT_and_WRITE_MULTIPLE_FUA_EXT_are_supported_and_enabled", resourceCulture);
            }
        }
        internal static string WRITE_DMA_FUA_EXT_and_WRITE_MULTIPLE_FUA_EXT_are_supported {
            get {
                return ResourceManager.GetString("WRITE_DMA_FUA_EXT_and_WRITE_MULTIPLE_FUA_EXT_are_supported", resourceCulture);
            }
        }
        internal static string General_Purpose_Logging_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("General_Purpose_Logging_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string General_Purpose_Logging_is_supported {
            get {
                return ResourceManager.GetString("General_Purpose_Logging_is_supported", resourceCulture);
            }
        }
        internal static string Streaming_feature_set_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("Streaming_feature_set_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string Streaming_feature_set_is_supported {
            get {
                return ResourceManager.GetString("Streaming_feature_set_is_supported", resourceCulture);
            }
        }
        internal static string Media_Card_Pass_Through_command_set_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("Media_Card_Pass_Through_command_set_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string Media_Card_Pass_Through_command_set_is_supported {
            get {
                return ResourceManager.GetString("Media_Card_Pass_Through_command_set_is_supported", resourceCulture);
            }
        }
        internal static string Media_Serial_is_supported_and_valid {
            get {
                return ResourceManager.GetString("Media_Serial_is_supported_and_valid", resourceCulture);
            }
        }
        internal static string Media_Serial_is_supported {
            get {
                return ResourceManager.GetString("Media_Serial_is_supported", resourceCulture);
            }
        }
        internal static string DSN_feature_set_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("DSN_feature_set_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string DSN_feature_set_is_supported {
            get {
                return ResourceManager.GetString("DSN_feature_set_is_supported", resourceCulture);
            }
        }
        internal static string Accessible_Max_Address_Configuration_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("Accessible_Max_Address_Configuration_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string Accessible_Max_Address_Configuration_is_supported {
            get {
                return ResourceManager.GetString("Accessible_Max_Address_Configuration_is_supported", resourceCulture);
            }
        }
        internal static string Extended_Power_Conditions_are_supported_and_enabled {
            get {
                return ResourceManager.GetString("Extended_Power_Conditions_are_supported_and_enabled", resourceCulture);
            }
        }
        internal static string Extended_Power_Conditions_are_supported {
            get {
                return ResourceManager.GetString("Extended_Power_Conditions_are_supported", resourceCulture);
            }
        }
        internal static string Extended_Status_Reporting_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("Extended_Status_Reporting_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string Extended_Status_Reporting_is_supported {
            get {
                return ResourceManager.GetString("Extended_Status_Reporting_is_supported", resourceCulture);
            }
        }
        internal static string Free_fall_control_feature_set_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("Free_fall_control_feature_set_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string Free_fall_control_feature_set_is_supported {
            get {
                return ResourceManager.GetString("Free_fall_control_feature_set_is_supported", resourceCulture);
            }
        }
        internal static string Segmented_feature_in_DOWNLOAD_MICROCODE_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("Segmented_feature_in_DOWNLOAD_MICROCODE_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string Segmented_feature_in_DOWNLOAD_MICROCODE_is_supported {
            get {
                return ResourceManager.GetString("Segmented_feature_in_DOWNLOAD_MICROCODE_is_supported", resourceCulture);
            }
        }
        internal static string READ_WRITE_DMA_EXT_GPL_are_supported_and_enabled {
            get {
                return ResourceManager.GetString("READ_WRITE_DMA_EXT_GPL_are_supported_and_enabled", resourceCulture);
            }
        }
        internal static string READ_WRITE_DMA_EXT_GPL_are_supported {
            get {
                return ResourceManager.GetString("READ_WRITE_DMA_EXT_GPL_are_supported", resourceCulture);
            }
        }
        internal static string WRITE_UNCORRECTABLE_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("WRITE_UNCORRECTABLE_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string WRITE_UNCORRECTABLE_is_supported {
            get {
                return ResourceManager.GetString("WRITE_UNCORRECTABLE_is_supported", resourceCulture);
            }
        }
        internal static string Write_Read_Verify_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("Write_Read_Verify_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string Write_Read_Verify_is_supported {
            get {
                return ResourceManager.GetString("Write_Read_Verify_is_supported", resourceCulture);
            }
        }
        internal static string _0_sectors_for_Write_Read_Verify_mode_three {
            get {
                return ResourceManager.GetString("_0_sectors_for_Write_Read_Verify_mode_three", resourceCulture);
            }
        }
        internal static string _0_sectors_for_Write_Read_Verify_mode_two {
            get {
                return ResourceManager.GetString("_0_sectors_for_Write_Read_Verify_mode_two", resourceCulture);
            }
        }
        internal static string Current_Write_Read_Verify_mode_0 {
            get {
                return ResourceManager.GetString("Current_Write_Read_Verify_mode_0", resourceCulture);
            }
        }
        internal static string DT1825_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("DT1825_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string DT1825_is_supported {
            get {
                return ResourceManager.GetString("DT1825_is_supported", resourceCulture);
            }
        }
        internal static string BLOCK_ERASE_EXT_is_supported {
            get {
                return ResourceManager.GetString("BLOCK_ERASE_EXT_is_supported", resourceCulture);
            }
        }
        internal static string OVERWRITE_EXT_is_supported {
            get {
                return ResourceManager.GetString("OVERWRITE_EXT_is_supported", resourceCulture);
            }
        }
        internal static string CRYPTO_SCRAMBLE_EXT_is_supported {
            get {
                return ResourceManager.GetString("CRYPTO_SCRAMBLE_EXT_is_supported", resourceCulture);
            }
        }
        internal static string DEVICE_CONFIGURATION_IDENTIFY_DMA_and_DEVICE_CONFIGURATION_SET_DMA_are_supported {
            get {
                return ResourceManager.GetString("DEVICE_CONFIGURATION_IDENTIFY_DMA_and_DEVICE_CONFIGURATION_SET_DMA_are_supported", resourceCulture);
            }
        }
        internal static string READ_BUFFER_DMA_is_supported {
            get {
                return ResourceManager.GetString("READ_BUFFER_DMA_is_supported", resourceCulture);
            }
        }
        internal static string WRITE_BUFFER_DMA_is_supported {
            get {
                return ResourceManager.GetString("WRITE_BUFFER_DMA_is_supported", resourceCulture);
            }
        }
        internal static string DOWNLOAD_MICROCODE_DMA_is_supported {
            get {
                return ResourceManager.GetString("DOWNLOAD_MICROCODE_DMA_is_supported", resourceCulture);
            }
        }
        internal static string SET_PASSWORD_DMA_and_SET_UNLOCK_DMA_are_supported {
            get {
                return ResourceManager.GetString("SET_PASSWORD_DMA_and_SET_UNLOCK_DMA_are_supported", resourceCulture);
            }
        }
        internal static string Not_all_28_bit_commands_are_supported {
            get {
                return ResourceManager.GetString("Not_all_28_bit_commands_are_supported", resourceCulture);
            }
        }
        internal static string Device_follows_CFast_specification {
            get {
                return ResourceManager.GetString("Device_follows_CFast_specification", resourceCulture);
            }
        }
        internal static string Device_follows_IEEE_1667 {
            get {
                return ResourceManager.GetString("Device_follows_IEEE_1667", resourceCulture);
            }
        }
        internal static string Read_after_TRIM_is_deterministic {
            get {
                return ResourceManager.GetString("Read_after_TRIM_is_deterministic", resourceCulture);
            }
        }
        internal static string Read_after_TRIM_returns_empty_data {
            get {
                return ResourceManager.GetString("Read_after_TRIM_returns_empty_data", resourceCulture);
            }
        }
        internal static string Device_supports_Long_Physical_Sector_Alignment_Error_Reporting_Control {
            get {
                return ResourceManager.GetString("Device_supports_Long_Physical_Sector_Alignment_Error_Reporting_Control", resourceCulture);
            }
        }
        internal static string Device_encrypts_all_user_data {
            get {
                return ResourceManager.GetString("Device_encrypts_all_user_data", resourceCulture);
            }
        }
        internal static string Device_s_write_cache_is_non_volatile {
            get {
                return ResourceManager.GetString("Device_s_write_cache_is_non_volatile", resourceCulture);
            }
        }
        internal static string Device_is_zoned {
            get {
                return ResourceManager.GetString("Device_is_zoned", resourceCulture);
            }
        }
        internal static string Sanitize_feature_set_is_supported {
            get {
                return ResourceManager.GetString("Sanitize_feature_set_is_supported", resourceCulture);
            }
        }
        internal static string Sanitize_commands_are_specified_by_ACS_3_or_higher {
            get {
                return ResourceManager.GetString("Sanitize_commands_are_specified_by_ACS_3_or_higher", resourceCulture);
            }
        }
        internal static string Sanitize_commands_are_specified_by_ACS_2 {
            get {
                return ResourceManager.GetString("Sanitize_commands_are_specified_by_ACS_2", resourceCulture);
            }
        }
        internal static string SANITIZE_ANTIFREEZE_LOCK_EXT_is_supported {
            get {
                return ResourceManager.GetString("SANITIZE_ANTIFREEZE_LOCK_EXT_is_supported", resourceCulture);
            }
        }
        internal static string Trusted_Computing_feature_set_is_supported {
            get {
                return ResourceManager.GetString("Trusted_Computing_feature_set_is_supported", resourceCulture);
            }
        }
        internal static string READ_LOG_DMA_EXT_is_supported {
            get {
                return ResourceManager.GetString("READ_LOG_DMA_EXT_is_supported", resourceCulture);
            }
        }
        internal static string RECEIVE_FPDMA_QUEUED_and_SEND_FPDMA_QUEUED_are_supported {
            get {
                return ResourceManager.GetString("RECEIVE_FPDMA_QUEUED_and_SEND_FPDMA_QUEUED_are_supported", resourceCulture);
            }
        }
        internal static string Non_zero_buffer_offsets_are_supported_and_enabled {
            get {
                return ResourceManager.GetString("Non_zero_buffer_offsets_are_supported_and_enabled", resourceCulture);
            }
        }
        internal static string Non_zero_buffer_offsets_are_supported {
            get {
                return ResourceManager.GetString("Non_zero_buffer_offsets_are_supported", resourceCulture);
            }
        }
        internal static string DMA_Setup_auto_activation_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("DMA_Setup_auto_activation_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string DMA_Setup_auto_activation_is_supported {
            get {
                return ResourceManager.GetString("DMA_Setup_auto_activation_is_supported", resourceCulture);
            }
        }
        internal static string Device_initiated_power_management_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("Device_initiated_power_management_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string Device_initiated_power_management_is_supported {
            get {
                return ResourceManager.GetString("Device_initiated_power_management_is_supported", resourceCulture);
            }
        }
        internal static string In_order_data_delivery_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("In_order_data_delivery_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string In_order_data_delivery_is_supported {
            get {
                return ResourceManager.GetString("In_order_data_delivery_is_supported", resourceCulture);
            }
        }
        internal static string Hardware_Feature_Control_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("Hardware_Feature_Control_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string Hardware_Feature_Control_is_supported {
            get {
                return ResourceManager.GetString("Hardware_Feature_Control_is_supported", resourceCulture);
            }
        }
        internal static string Asynchronous_notification_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("Asynchronous_notification_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string Asynchronous_notification_is_supported {
            get {
                return ResourceManager.GetString("Asynchronous_notification_is_supported", resourceCulture);
            }
        }
        internal static string Software_Settings_Preservation_is_supported_and_enabled {
            get {
                return ResourceManager.GetString("Software_Settings_Preservation_is_supported_and_enabled", resourceCulture);
            }
        }
        internal static string Software_Settings_Preservation_is_supported {
            get {
                return ResourceManager.GetString("Software_Settings_Preservation_is_supported", resourceCulture);
            }
        }
    }
}
