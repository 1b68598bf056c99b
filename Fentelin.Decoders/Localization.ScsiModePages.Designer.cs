namespace Fentelin.Decoders {
    internal partial class Localization {
        
        internal static string Persistent_write_protect_is_enabled {
            get {
                return ResourceManager.GetString("Persistent_write_protect_is_enabled", resourceCulture);
            }
        }
        
        internal static string Permanent_write_protect_is_enabled {
            get {
                return ResourceManager.GetString("Permanent_write_protect_is_enabled", resourceCulture);
            }
        }
        
        internal static string Drive_operates_using_explicit_address_mode {
            get {
                return ResourceManager.GetString("Drive_operates_using_explicit_address_mode", resourceCulture);
            }
        }
        
        internal static string Drive_operates_using_implicit_address_mode {
            get {
                return ResourceManager.GetString("Drive_operates_using_implicit_address_mode", resourceCulture);
            }
        }
        
        internal static string Drive_shall_position_to_beginning_of_default_data_partition_on_reset {
            get {
                return ResourceManager.GetString("Drive_shall_position_to_beginning_of_default_data_partition_on_reset", resourceCulture);
            }
        }
        
        internal static string Drive_shall_maintain_its_position_on_reset {
            get {
                return ResourceManager.GetString("Drive_shall_maintain_its_position_on_reset", resourceCulture);
            }
        }
        
        internal static string Drive_will_do_nothing_on_WORM_tampered_medium {
            get {
                return ResourceManager.GetString("Drive_will_do_nothing_on_WORM_tampered_medium", resourceCulture);
            }
        }
        
        internal static string Drive_will_return_CHECK_CONDITION_on_WORM_tampered_medium {
            get {
                return ResourceManager.GetString("Drive_will_return_CHECK_CONDITION_on_WORM_tampered_medium", resourceCulture);
            }
        }
        
        internal static string Drive_will_only_respond_to_commands_if_it_has_received_a_reservation {
            get {
                return ResourceManager.GetString("Drive_will_only_respond_to_commands_if_it_has_received_a_reservation", resourceCulture);
            }
        }
        
        internal static string SCSI_medium_partition_page {
            get {
                return ResourceManager.GetString("SCSI_medium_partition_page", resourceCulture);
            }
        }
        
        internal static string _0_maximum_additional_partitions {
            get {
                return ResourceManager.GetString("_0_maximum_additional_partitions", resourceCulture);
            }
        }
        
        internal static string _0_additional_partitions_defined {
            get {
                return ResourceManager.GetString("_0_additional_partitions_defined", resourceCulture);
            }
        }
        
        internal static string Partitions_are_fixed_under_device_definitions {
            get {
                return ResourceManager.GetString("Partitions_are_fixed_under_device_definitions", resourceCulture);
            }
        }
        
        internal static string Number_of_partitions_can_be_defined_but_their_size_is_defined_by_the_device {
            get {
                return ResourceManager.GetString("Number_of_partitions_can_be_defined_but_their_size_is_defined_by_the_device", resourceCulture);
            }
        }
        
        internal static string Number_and_size_of_partitions_can_be_manually_defined {
            get {
                return ResourceManager.GetString("Number_and_size_of_partitions_can_be_manually_defined", resourceCulture);
            }
        }
        
        internal static string Partition_parameters_will_not_be_applied_until_a_FORMAT_MEDIUM_command_is_received {
            get {
                return ResourceManager.GetString("Partition_parameters_will_not_be_applied_until_a_FORMAT_MEDIUM_command_is_received", resourceCulture);
            }
        }
        
        internal static string Device_may_erase_any_or_all_partitions_on_MODE_SELECT_for_partitioning {
            get {
                return ResourceManager.GetString("Device_may_erase_any_or_all_partitions_on_MODE_SELECT_for_partitioning", resourceCulture);
            }
        }
        
        internal static string Device_shall_erase_all_partitions_on_MODE_SELECT_for_partitioning {
            get {
                return ResourceManager.GetString("Device_shall_erase_all_partitions_on_MODE_SELECT_for_partitioning", resourceCulture);
            }
        }
        
        internal static string Device_shall_not_erase_any_partition_on_MODE_SELECT_for_partitioning {
            get {
                return ResourceManager.GetString("Device_shall_not_erase_any_partition_on_MODE_SELECT_for_partitioning", resourceCulture);
            }
        }
        
        internal static string Device_shall_erase_all_partitions_differing_on_size_on_MODE_SELECT_for_partitioning {
            get {
                return ResourceManager.GetString("Device_shall_erase_all_partitions_differing_on_size_on_MODE_SELECT_for_partitioning", resourceCulture);
            }
        }
        
        internal static string Partitions_are_defined_in_bytes {
            get {
                return ResourceManager.GetString("Partitions_are_defined_in_bytes", resourceCulture);
            }
        }
        
        internal static string bytes {
            get {
                return ResourceManager.GetString("bytes", resourceCulture);
            }
        }
        
        internal static string Partitions_are_defined_in_kilobytes {
            get {
                return ResourceManager.GetString("Partitions_are_defined_in_kilobytes", resourceCulture);
            }
        }
        
        internal static string kilobytes {
            get {
                return ResourceManager.GetString("kilobytes", resourceCulture);
            }
        }
        
        internal static string Partitions_are_defined_in_megabytes {
            get {
                return ResourceManager.GetString("Partitions_are_defined_in_megabytes", resourceCulture);
            }
        }
        
        internal static string megabytes {
            get {
                return ResourceManager.GetString("megabytes", resourceCulture);
            }
        }
        
        internal static string Partitions_are_defined_in_units_of_0_bytes {
            get {
                return ResourceManager.GetString("Partitions_are_defined_in_units_of_0_bytes", resourceCulture);
            }
        }
        
        internal static string units_of_0_bytes {
            get {
                return ResourceManager.GetString("units_of_0_bytes", resourceCulture);
            }
        }
        
        internal static string Unknown_partition_size_unit_code_0 {
            get {
                return ResourceManager.GetString("Unknown_partition_size_unit_code_0", resourceCulture);
            }
        }
        
        internal static string units {
            get {
                return ResourceManager.GetString("units", resourceCulture);
            }
        }
        
        internal static string Device_is_capable_of_recognizing_both_medium_partitions_and_format {
            get {
                return ResourceManager.GetString("Device_is_capable_of_recognizing_both_medium_partitions_and_format", resourceCulture);
            }
        }
        
        internal static string Device_is_capable_of_recognizing_medium_format {
            get {
                return ResourceManager.GetString("Device_is_capable_of_recognizing_medium_format", resourceCulture);
            }
        }
        
        internal static string Device_is_capable_of_recognizing_medium_partitions {
            get {
                return ResourceManager.GetString("Device_is_capable_of_recognizing_medium_partitions", resourceCulture);
            }
        }
        
        internal static string Device_is_not_capable_of_recognizing_neither_medium_partitions_nor_format {
            get {
                return ResourceManager.GetString("Device_is_not_capable_of_recognizing_neither_medium_partitions_nor_format", resourceCulture);
            }
        }
        
        internal static string Unknown_medium_recognition_code_0 {
            get {
                return ResourceManager.GetString("Unknown_medium_recognition_code_0", resourceCulture);
            }
        }
        
        internal static string Medium_has_defined_0_partitions {
            get {
                return ResourceManager.GetString("Medium_has_defined_0_partitions", resourceCulture);
            }
        }
        
        internal static string Device_recognizes_one_single_partition_spanning_whole_medium {
            get {
                return ResourceManager.GetString("Device_recognizes_one_single_partition_spanning_whole_medium", resourceCulture);
            }
        }
        
        internal static string Partition_0_runs_for_rest_of_medium {
            get {
                return ResourceManager.GetString("Partition_0_runs_for_rest_of_medium", resourceCulture);
            }
        }
        
        internal static string Partition_0_is_1_2_long {
            get {
                return ResourceManager.GetString("Partition_0_is_1_2_long", resourceCulture);
            }
        }
        
        internal static string SCSI_medium_partition_page_extra {
            get {
                return ResourceManager.GetString("SCSI_medium_partition_page_extra", resourceCulture);
            }
        }
        
        internal static string Partition_0_is_1_units_long {
            get {
                return ResourceManager.GetString("Partition_0_is_1_units_long", resourceCulture);
            }
        }
        
        internal static string Certance_Drive_Capabilities_Control_Mode_Page {
            get {
                return ResourceManager.GetString("Certance_Drive_Capabilities_Control_Mode_Page", resourceCulture);
            }
        }
        
        internal static string Operating_systems_support_is_standard_LTO {
            get {
                return ResourceManager.GetString("Operating_systems_support_is_standard_LTO", resourceCulture);
            }
        }
        
        internal static string Operating_systems_support_is_unknown_code_0 {
            get {
                return ResourceManager.GetString("Operating_systems_support_is_unknown_code_0", resourceCulture);
            }
        }
        
        internal static string Factory_test_code_is_disabled {
            get {
                return ResourceManager.GetString("Factory_test_code_is_disabled", resourceCulture);
            }
        }
        
        internal static string Factory_test_code_1_is_disabled {
            get {
                return ResourceManager.GetString("Factory_test_code_1_is_disabled", resourceCulture);
            }
        }
        
        internal static string Factory_test_code_2_is_disabled {
            get {
                return ResourceManager.GetString("Factory_test_code_2_is_disabled", resourceCulture);
            }
        }
        
        internal static string Unknown_factory_test_code_0 {
            get {
                return ResourceManager.GetString("Unknown_factory_test_code_0", resourceCulture);
            }
        }
        
        internal static string Power_On_Self_Test_is_enabled {
            get {
                return ResourceManager.GetString("Power_On_Self_Test_is_enabled", resourceCulture);
            }
        }
        
        internal static string Power_On_Self_Test_is_disabled {
            get {
                return ResourceManager.GetString("Power_On_Self_Test_is_disabled", resourceCulture);
            }
        }
        
        internal static string Unknown_Power_On_Self_Test_code_0 {
            get {
                return ResourceManager.GetString("Unknown_Power_On_Self_Test_code_0", resourceCulture);
            }
        }
        
        internal static string Compression_is_controlled_using_mode_pages_0Fh_and_10h {
            get {
                return ResourceManager.GetString("Compression_is_controlled_using_mode_pages_0Fh_and_10h", resourceCulture);
            }
        }
        
        internal static string Compression_is_enabled_and_not_controllable {
            get {
                return ResourceManager.GetString("Compression_is_enabled_and_not_controllable", resourceCulture);
            }
        }
        
        internal static string Compression_is_disabled_and_not_controllable {
            get {
                return ResourceManager.GetString("Compression_is_disabled_and_not_controllable", resourceCulture);
            }
        }
        
        internal static string Unknown_compression_control_code_0 {
            get {
                return ResourceManager.GetString("Unknown_compression_control_code_0", resourceCulture);
            }
        }
        
        internal static string SCSI_UNLOAD_command_will_not_eject_the_cartridge {
            get {
                return ResourceManager.GetString("SCSI_UNLOAD_command_will_not_eject_the_cartridge", resourceCulture);
            }
        }
        
        internal static string How_should_tapes_be_unloaded_in_a_power_cycle_tape_incompatibility_firmware_download_or_cleaning_end {
            get {
                return ResourceManager.GetString("How_should_tapes_be_unloaded_in_a_power_cycle_tape_incompatibility_firmware_download_" +
                        "or_cleaning_end", resourceCulture);
            }
        }
        
        internal static string Tape_will_stay_threaded_at_beginning {
            get {
                return ResourceManager.GetString("Tape_will_stay_threaded_at_beginning", resourceCulture);
            }
        }
        
        internal static string Tape_will_be_unthreaded {
            get {
                return ResourceManager.GetString("Tape_will_be_unthreaded", resourceCulture);
            }
        }
        
        internal static string Tape_will_be_unthreaded_and_unloaded {
            get {
                return ResourceManager.GetString("Tape_will_be_unthreaded_and_unloaded", resourceCulture);
            }
        }
        
        internal static string Data_tapes_will_be_threaded_at_beginning_rest_will_be_unloaded {
            get {
                return ResourceManager.GetString("Data_tapes_will_be_threaded_at_beginning_rest_will_be_unloaded", resourceCulture);
            }
        }
        
        internal static string Unknown_auto_unload_code_0 {
            get {
                return ResourceManager.GetString("Unknown_auto_unload_code_0", resourceCulture);
            }
        }
        
        internal static string Certance_Interface_Control_Mode_Page {
            get {
                return ResourceManager.GetString("Certance_Interface_Control_Mode_Page", resourceCulture);
            }
        }
        
        internal static string Library_interface_will_operate_at_9600_baud_on_next_reset {
            get {
                return ResourceManager.GetString("Library_interface_will_operate_at_9600_baud_on_next_reset", resourceCulture);
            }
        }
        
        internal static string Library_interface_will_operate_at_19200_baud_on_next_reset {
            get {
                return ResourceManager.GetString("Library_interface_will_operate_at_19200_baud_on_next_reset", resourceCulture);
            }
        }
        
        internal static string Library_interface_will_operate_at_38400_baud_on_next_reset {
            get {
                return ResourceManager.GetString("Library_interface_will_operate_at_38400_baud_on_next_reset", resourceCulture);
            }
        }
        
        internal static string Library_interface_will_operate_at_57600_baud_on_next_reset {
            get {
                return ResourceManager.GetString("Library_interface_will_operate_at_57600_baud_on_next_reset", resourceCulture);
            }
        }
        
        internal static string Library_interface_will_operate_at_115200_baud_on_next_reset {
            get {
                return ResourceManager.GetString("Library_interface_will_operate_at_115200_baud_on_next_reset", resourceCulture);
            }
        }
        
        internal static string Unknown_library_interface_baud_rate_code_0 {
            get {
                return ResourceManager.GetString("Unknown_library_interface_baud_rate_code_0", resourceCulture);
            }
        }
        
        internal static string Library_interface_transmits_2_stop_bits_per_byte {
            get {
                return ResourceManager.GetString("Library_interface_transmits_2_stop_bits_per_byte", resourceCulture);
            }
        }
        
        internal static string Library_interface_transmits_1_stop_bits_per_byte {
            get {
                return ResourceManager.GetString("Library_interface_transmits_1_stop_bits_per_byte", resourceCulture);
            }
        }
        
        internal static string Port_A_uses_Parallel_SCSI_Ultra_160_interface {
            get {
                return ResourceManager.GetString("Port_A_uses_Parallel_SCSI_Ultra_160_interface", resourceCulture);
            }
        }
        
        internal static string Drive_will_respond_to_SCSI_ID_0_on_Port_A_enabling {
            get {
                return ResourceManager.GetString("Drive_will_respond_to_SCSI_ID_0_on_Port_A_enabling", resourceCulture);
            }
        }
        
        internal static string Drive_jumpers_choose_SCSI_ID_0 {
            get {
                return ResourceManager.GetString("Drive_jumpers_choose_SCSI_ID_0", resourceCulture);
            }
        }
        
        internal static string SCSI_port_is_enabled {
            get {
                return ResourceManager.GetString("SCSI_port_is_enabled", resourceCulture);
            }
        }
        
        internal static string SCSI_port_is_disabled {
            get {
                return ResourceManager.GetString("SCSI_port_is_disabled", resourceCulture);
            }
        }
        
        internal static string SCSI_port_will_be_enabled_on_next_power_up {
            get {
                return ResourceManager.GetString("SCSI_port_will_be_enabled_on_next_power_up", resourceCulture);
            }
        }
        
        internal static string SCSI_port_will_be_disabled_on_next_power_up {
            get {
                return ResourceManager.GetString("SCSI_port_will_be_disabled_on_next_power_up", resourceCulture);
            }
        }
        
        internal static string IBM_Vendor_Specific_Control_Mode_Page {
            get {
                return ResourceManager.GetString("IBM_Vendor_Specific_Control_Mode_Page", resourceCulture);
            }
        }
        
        internal static string Vendor_specific_mode_control_0 {
            get {
                return ResourceManager.GetString("Vendor_specific_mode_control_0", resourceCulture);
            }
        }
        
        internal static string Vendor_specific_velocity_setting_0 {
            get {
                return ResourceManager.GetString("Vendor_specific_velocity_setting_0", resourceCulture);
            }
        }
        
        internal static string Drive_supports_encryption {
            get {
                return ResourceManager.GetString("Drive_supports_encryption", resourceCulture);
            }
        }
        
        internal static string Drive_has_encryption_enabled {
            get {
                return ResourceManager.GetString("Drive_has_encryption_enabled", resourceCulture);
            }
        }
        
        internal static string GetMediumTypeDescription_ECMA_54 {
            get {
                return ResourceManager.GetString("GetMediumTypeDescription_ECMA_54", resourceCulture);
            }
        }
        
        internal static string GetMediumTypeDescription_ECMA_59 {
            get {
                return ResourceManager.GetString("GetMediumTypeDescription_ECMA_59", resourceCulture);
            }
        }
        
        internal static string GetMediumTypeDescription_ECMA_69 {
            get {
                return ResourceManager.GetString("GetMediumTypeDescription_ECMA_69", resourceCulture);
            }
        }
        
        internal static string GetMediumTypeDescription_ECMA_66 {
            get {
                return ResourceManager.GetString("GetMediumTypeDescription_ECMA_66", resourceCulture);
            }
        }
        
        internal static string GetMediumTypeDescription_ECMA_70 {
            get {
                return ResourceManager.GetString("GetMediumTypeDescription_ECMA_70", resourceCulture);
            }
        }
        
        internal static string GetMediumTypeDescription_ECMA_78 {
            get {
                return ResourceManager.GetString("GetMediumTypeDescription_ECMA_78", resourceCulture);
            }
        }
        
        internal static string GetMediumTypeDescription_ECMA_99 {
            get {
                return ResourceManager.GetString("GetMediumTypeDescription_ECMA_99", resourceCulture);
            }
        }
        
        internal static string GetMediumTypeDescription_ECMA_100 {
            get {
                return ResourceManager.GetString("GetMediumTypeDescription_ECMA_100", resourceCulture);
            }
        }
        
        internal static string GetMediumTypeDescription_X3_73 {
            get {
                return ResourceManager.GetString("GetMediumTypeDescription_X3_73", resourceCulture);
            }
        }
        
        internal static string GetMediumTypeDescription_X3_73_DS {
            get {
                return ResourceManager.GetString("GetMediumTypeDescription_X3_73_DS", resourceCulture);
            }
        }
        
        internal static string GetMediumTypeDescription_X3_82 {
            get {
                return ResourceManager.GetString("GetMediumTypeDescription_X3_82", resourceCulture);
            }
        }
        
        internal static string GetMediumTypeDescription_Type3Floppy {
            get {
                return ResourceManager.GetString("GetMediumTypeDescription_Type3Floppy", resourceCulture);
            }
        }
        
        internal static string GetMediumTypeDescription_HDFloppy {
            get {
                return ResourceManager.GetString("GetMediumTypeDescription_HDFloppy", resourceCulture);
            }
        }
        
        internal static string GetMediumTypeDescription_ReadOnly {
            get {
                return ResourceManager.GetString("GetMediumTypeDescription_ReadOnly", resourceCulture);
            }
        }
        
        internal static string GetMediumTypeDescription_WORM {
            get {
                return ResourceManager.GetString("GetMediumTypeDescription_WORM", resourceCulture);
            }
        }
        
        internal static string GetMediumTypeDescription_Erasable {
            get {
                return ResourceManager.GetString("GetMediumTypeDescription_Erasable", resourceCulture);
            }
        }
        
        internal static string GetMediumTypeDescription_RO_WORM {
            get {
                return ResourceManager.GetString("GetMediumTypeDescription_RO_WORM", resourceCulture);
            }
        }
        
        internal static string GetMediumTypeDescription_DOW {
            get {
                return ResourceManager.GetString("GetMediumTypeDescription_DOW", resourceCulture);
            }
        }
        
        internal static string GetMediumTypeDescription_HiMD {
            get {
                return ResourceManager.GetString("GetMediumTypeDescription_HiMD", resourceCulture);
            }
        }
        
        internal static string SCSI_Mode_Sense_Header {
            get {
                return ResourceManager.GetString("SCSI_Mode_Sense_Header", resourceCulture);
            }
        }
        
        internal static string Medium_is_0 {
            get {
                return ResourceManager.GetString("Medium_is_0", resourceCulture);
            }
        }
        
        internal static string Medium_is_write_protected {
            get {
                return ResourceManager.GetString("Medium_is_write_protected", resourceCulture);
            }
        }
        
        internal static string Drive_supports_DPO_and_FUA_bits {
            get {
                return ResourceManager.GetString("Drive_supports_DPO_and_FUA_bits", resourceCulture);
            }
        }

        internal static string _7958_ftprad {
            get {
                return ResourceManager.GetString("_7958_ftprad", resourceCulture);
            }
        }
        
        internal static string _13262_ftprad {
            get {
                return ResourceManager.GetString("_13262_ftprad", resourceCulture);
            }
        }
        
        internal static string _15916_ftprad {
            get {
                return ResourceManager.GetString("_15916_ftprad", resourceCulture);
            }
        }
        
        internal static string with_unknown_density_code_0 {
            get {
                return ResourceManager.GetString("with_unknown_density_code_0", resourceCulture);
            }
        }
        
        internal static string All_remaining_blocks_have_0_and_are_1_bytes_each {
            get {
                return ResourceManager.GetString("All_remaining_blocks_have_0_and_are_1_bytes_each", resourceCulture);
            }
        }
        
        internal static string _0_blocks_have_1_and_are_2_bytes_each {
            get {
                return ResourceManager.GetString("_0_blocks_have_1_and_are_2_bytes_each", resourceCulture);
            }
        }
        
        internal static string All_remaining_blocks_are_0_bytes_each {
            get {
                return ResourceManager.GetString("All_remaining_blocks_are_0_bytes_each", resourceCulture);
            }
        }
        
        internal static string _0_blocks_are_1_bytes_each {
            get {
                return ResourceManager.GetString("_0_blocks_are_1_bytes_each", resourceCulture);
            }
        }
        
        internal static string Device_writes_directly_to_media {
            get {
                return ResourceManager.GetString("Device_writes_directly_to_media", resourceCulture);
            }
        }
        
        internal static string Device_uses_a_write_cache {
            get {
                return ResourceManager.GetString("Device_uses_a_write_cache", resourceCulture);
            }
        }
        
        internal static string Device_uses_a_write_cache_but_doesn_t_return_until_cache_is_flushed {
            get {
                return ResourceManager.GetString("Device_uses_a_write_cache_but_doesn_t_return_until_cache_is_flushed", resourceCulture);
            }
        }
        
        internal static string Unknown_buffered_mode_code_0 {
            get {
                return ResourceManager.GetString("Unknown_buffered_mode_code_0", resourceCulture);
            }
        }
        
        internal static string Device_uses_default_speed {
            get {
                return ResourceManager.GetString("Device_uses_default_speed", resourceCulture);
            }
        }
        
        internal static string Device_uses_speed_0 {
            get {
                return ResourceManager.GetString("Device_uses_speed_0", resourceCulture);
            }
        }
        
        internal static string MediumType_undefined {
            get {
                return ResourceManager.GetString("MediumType_undefined", resourceCulture);
            }
        }
        
        internal static string MediumType_Tape12 {
            get {
                return ResourceManager.GetString("MediumType_Tape12", resourceCulture);
            }
        }
        
        internal static string MediumType_Tape24 {
            get {
                return ResourceManager.GetString("MediumType_Tape24", resourceCulture);
            }
        }
        
        internal static string MediumType_LTOWORM {
            get {
                return ResourceManager.GetString("MediumType_LTOWORM", resourceCulture);
            }
        }
        
        internal static string MediumType_LTO {
            get {
                return ResourceManager.GetString("MediumType_LTO", resourceCulture);
            }
        }
        
        internal static string MediumType_LTO2 {
            get {
                return ResourceManager.GetString("MediumType_LTO2", resourceCulture);
            }
        }
        
        internal static string MediumType_DC2900SL {
            get {
                return ResourceManager.GetString("MediumType_DC2900SL", resourceCulture);
            }
        }
        
        internal static string MediumType_MLR1 {
            get {
                return ResourceManager.GetString("MediumType_MLR1", resourceCulture);
            }
        }
        
        internal static string MediumType_DC9200 {
            get {
                return ResourceManager.GetString("MediumType_DC9200", resourceCulture);
            }
        }
        
        internal static string MediumType_DAT72 {
            get {
                return ResourceManager.GetString("MediumType_DAT72", resourceCulture);
            }
        }
        
        internal static string MediumType_LTO3 {
            get {
                return ResourceManager.GetString("MediumType_LTO3", resourceCulture);
            }
        }
        
        internal static string MediumType_LTO3WORM {
            get {
                return ResourceManager.GetString("MediumType_LTO3WORM", resourceCulture);
            }
        }
        
        internal static string MediumType_DDSCleaning {
            get {
                return ResourceManager.GetString("MediumType_DDSCleaning", resourceCulture);
            }
        }
        
        internal static string MediumType_SLR32 {
            get {
                return ResourceManager.GetString("MediumType_SLR32", resourceCulture);
            }
        }
        
        internal static string MediumType_SLRtape50 {
            get {
                return ResourceManager.GetString("MediumType_SLRtape50", resourceCulture);
            }
        }
        
        internal static string MediumType_LTO4 {
            get {
                return ResourceManager.GetString("MediumType_LTO4", resourceCulture);
            }
        }
        
        internal static string MediumType_LTO4WORM {
            get {
                return ResourceManager.GetString("MediumType_LTO4WORM", resourceCulture);
            }
        }
        
        internal static string MediumType_SLRtape50SL {
            get {
                return ResourceManager.GetString("MediumType_SLRtape50SL", resourceCulture);
            }
        }
        
        internal static string MediumType_SLR32SL {
            get {
                return ResourceManager.GetString("MediumType_SLR32SL", resourceCulture);
            }
        }
        
        internal static string MediumType_SLR5 {
            get {
                return ResourceManager.GetString("MediumType_SLR5", resourceCulture);
            }
        }
        
        internal static string MediumType_SLR5SL {
            get {
                return ResourceManager.GetString("MediumType_SLR5SL", resourceCulture);
            }
        }
        
        internal static string MediumType_LTO5 {
            get {
                return ResourceManager.GetString("MediumType_LTO5", resourceCulture);
            }
        }
        
        internal static string MediumType_LTO5WORM {
            get {
                return ResourceManager.GetString("MediumType_LTO5WORM", resourceCulture);
            }
        }
        
        internal static string MediumType_SLRtape7 {
            get {
                return ResourceManager.GetString("MediumType_SLRtape7", resourceCulture);
            }
        }
        
        internal static string MediumType_SLRtape7SL {
            get {
                return ResourceManager.GetString("MediumType_SLRtape7SL", resourceCulture);
            }
        }
        
        internal static string MediumType_SLRtape24 {
            get {
                return ResourceManager.GetString("MediumType_SLRtape24", resourceCulture);
            }
        }
        
        internal static string MediumType_SLRtape24SL {
            get {
                return ResourceManager.GetString("MediumType_SLRtape24SL", resourceCulture);
            }
        }
        
        internal static string MediumType_LTO6 {
            get {
                return ResourceManager.GetString("MediumType_LTO6", resourceCulture);
            }
        }
        
        internal static string MediumType_LTO6WORM {
            get {
                return ResourceManager.GetString("MediumType_LTO6WORM", resourceCulture);
            }
        }
        
        internal static string MediumType_SLRtape140 {
            get {
                return ResourceManager.GetString("MediumType_SLRtape140", resourceCulture);
            }
        }
        
        internal static string MediumType_SLRtape40 {
            get {
                return ResourceManager.GetString("MediumType_SLRtape40", resourceCulture);
            }
        }
        
        internal static string MediumType_SLRtape60 {
            get {
                return ResourceManager.GetString("MediumType_SLRtape60", resourceCulture);
            }
        }
        
        internal static string MediumType_SLRtape100 {
            get {
                return ResourceManager.GetString("MediumType_SLRtape100", resourceCulture);
            }
        }
        
        internal static string MediumType_SLR40_60_100 {
            get {
                return ResourceManager.GetString("MediumType_SLR40_60_100", resourceCulture);
            }
        }
        
        internal static string MediumType_LTO7 {
            get {
                return ResourceManager.GetString("MediumType_LTO7", resourceCulture);
            }
        }
        
        internal static string MediumType_LTO7WORM {
            get {
                return ResourceManager.GetString("MediumType_LTO7WORM", resourceCulture);
            }
        }
        
        internal static string MediumType_Exatape15m {
            get {
                return ResourceManager.GetString("MediumType_Exatape15m", resourceCulture);
            }
        }
        
        internal static string MediumType_CT1 {
            get {
                return ResourceManager.GetString("MediumType_CT1", resourceCulture);
            }
        }
        
        internal static string MediumType_Exatape54m {
            get {
                return ResourceManager.GetString("MediumType_Exatape54m", resourceCulture);
            }
        }
        
        internal static string MediumType_Exatape80m {
            get {
                return ResourceManager.GetString("MediumType_Exatape80m", resourceCulture);
            }
        }
        
        internal static string MediumType_Exatape106m {
            get {
                return ResourceManager.GetString("MediumType_Exatape106m", resourceCulture);
            }
        }
        
        internal static string MediumType_Exatape106mXL {
            get {
                return ResourceManager.GetString("MediumType_Exatape106mXL", resourceCulture);
            }
        }
        
        internal static string MediumType_SDLT2 {
            get {
                return ResourceManager.GetString("MediumType_SDLT2", resourceCulture);
            }
        }
        
        internal static string MediumType_VStapeI {
            get {
                return ResourceManager.GetString("MediumType_VStapeI", resourceCulture);
            }
        }
        
        internal static string MediumType_DLTtapeS4 {
            get {
                return ResourceManager.GetString("MediumType_DLTtapeS4", resourceCulture);
            }
        }
        
        internal static string MediumType_Travan7 {
            get {
                return ResourceManager.GetString("MediumType_Travan7", resourceCulture);
            }
        }
        
        internal static string MediumType_Exatape22m {
            get {
                return ResourceManager.GetString("MediumType_Exatape22m", resourceCulture);
            }
        }
        
        internal static string MediumType_Exatape40m {
            get {
                return ResourceManager.GetString("MediumType_Exatape40m", resourceCulture);
            }
        }
        
        internal static string MediumType_Exatape76m {
            get {
                return ResourceManager.GetString("MediumType_Exatape76m", resourceCulture);
            }
        }
        
        internal static string MediumType_Exatape112m {
            get {
                return ResourceManager.GetString("MediumType_Exatape112m", resourceCulture);
            }
        }
        
        internal static string MediumType_Exatape22mAME {
            get {
                return ResourceManager.GetString("MediumType_Exatape22mAME", resourceCulture);
            }
        }
        
        internal static string MediumType_Exatape170m {
            get {
                return ResourceManager.GetString("MediumType_Exatape170m", resourceCulture);
            }
        }
        
        internal static string MediumType_Exatape125m {
            get {
                return ResourceManager.GetString("MediumType_Exatape125m", resourceCulture);
            }
        }
        
        internal static string MediumType_Exatape45m {
            get {
                return ResourceManager.GetString("MediumType_Exatape45m", resourceCulture);
            }
        }
        
        internal static string MediumType_Exatape225m {
            get {
                return ResourceManager.GetString("MediumType_Exatape225m", resourceCulture);
            }
        }
        
        internal static string MediumType_Exatape150m {
            get {
                return ResourceManager.GetString("MediumType_Exatape150m", resourceCulture);
            }
        }
        
        internal static string MediumType_Exatape75m {
            get {
                return ResourceManager.GetString("MediumType_Exatape75m", resourceCulture);
            }
        }
        
        internal static string Unknown_medium_type_0 {
            get {
                return ResourceManager.GetString("Unknown_medium_type_0", resourceCulture);
            }
        }
        
        internal static string ECMA62 {
            get {
                return ResourceManager.GetString("ECMA62", resourceCulture);
            }
        }
        
        internal static string ECMA62_Phase {
            get {
                return ResourceManager.GetString("ECMA62_Phase", resourceCulture);
            }
        }
        
        internal static string ECMA62_GCR {
            get {
                return ResourceManager.GetString("ECMA62_GCR", resourceCulture);
            }
        }
        
        internal static string ECMA79 {
            get {
                return ResourceManager.GetString("ECMA79", resourceCulture);
            }
        }
        
        internal static string IBM3480 {
            get {
                return ResourceManager.GetString("IBM3480", resourceCulture);
            }
        }
        
        internal static string ECMA46 {
            get {
                return ResourceManager.GetString("ECMA46", resourceCulture);
            }
        }
        
        internal static string ECMA98 {
            get {
                return ResourceManager.GetString("ECMA98", resourceCulture);
            }
        }
        
        internal static string X3_136 {
            get {
                return ResourceManager.GetString("X3_136", resourceCulture);
            }
        }
        
        internal static string X3_157 {
            get {
                return ResourceManager.GetString("X3_157", resourceCulture);
            }
        }
    }
}
