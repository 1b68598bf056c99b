namespace Fentelin.Decoders {
    internal partial class Localization {
        
        internal static string Invalid_purpose_field_with_value_0 {
            get {
                return ResourceManager.GetString("Invalid_purpose_field_with_value_0", resourceCulture);
            }
        }
        
        internal static string Consumer_purpose_disc_for_use_in_consumer_purpose_drives {
            get {
                return ResourceManager.GetString("Consumer_purpose_disc_for_use_in_consumer_purpose_drives", resourceCulture);
            }
        }
        
        internal static string Disc_for_restricted_use {
            get {
                return ResourceManager.GetString("Disc_for_restricted_use", resourceCulture);
            }
        }
        
        internal static string Disc_for_use_in_special_drives_according_with_purpose_value_0 {
            get {
                return ResourceManager.GetString("Disc_for_use_in_special_drives_according_with_purpose_value_0", resourceCulture);
            }
        }
        
        internal static string General_purpose_disc_for_use_in_general_purpose_drives {
            get {
                return ResourceManager.GetString("General_purpose_disc_for_use_in_general_purpose_drives", resourceCulture);
            }
        }
        
        internal static string Disc_track_pitch_is_0_74_μm {
            get {
                return ResourceManager.GetString("Disc_track_pitch_is_0_74_μm", resourceCulture);
            }
        }
        
        internal static string Unknown_track_pitch {
            get {
                return ResourceManager.GetString("Unknown_track_pitch", resourceCulture);
            }
        }
        
        internal static string Reference_velocity_is_3_49_m_s {
            get {
                return ResourceManager.GetString("Reference_velocity_is_3_49_m_s", resourceCulture);
            }
        }
        
        internal static string Unknown_reference_velocity {
            get {
                return ResourceManager.GetString("Unknown_reference_velocity", resourceCulture);
            }
        }
        
        internal static string Disc_has_80mm_diameter {
            get {
                return ResourceManager.GetString("Disc_has_80mm_diameter", resourceCulture);
            }
        }
        
        internal static string Disc_has_120mm_diameter {
            get {
                return ResourceManager.GetString("Disc_has_120mm_diameter", resourceCulture);
            }
        }
        
        internal static string Disc_reflectivity_is_between_18_and_30 {
            get {
                return ResourceManager.GetString("Disc_reflectivity_is_between_18_and_30", resourceCulture);
            }
        }
        
        internal static string Disc_reflectivity_is_between_45_and_85 {
            get {
                return ResourceManager.GetString("Disc_reflectivity_is_between_45_and_85", resourceCulture);
            }
        }
        
        internal static string Dye_is_organic {
            get {
                return ResourceManager.GetString("Dye_is_organic", resourceCulture);
            }
        }
        
        internal static string Dye_is_phase_change {
            get {
                return ResourceManager.GetString("Dye_is_phase_change", resourceCulture);
            }
        }
        
        internal static string Disc_is_RW_rewritable {
            get {
                return ResourceManager.GetString("Disc_is_RW_rewritable", resourceCulture);
            }
        }
        
        internal static string Disc_is_R_recordable {
            get {
                return ResourceManager.GetString("Disc_is_R_recordable", resourceCulture);
            }
        }
        
        internal static string Wavelength_is_650nm {
            get {
                return ResourceManager.GetString("Wavelength_is_650nm", resourceCulture);
            }
        }
        
        internal static string Unknown_wavelength {
            get {
                return ResourceManager.GetString("Unknown_wavelength", resourceCulture);
            }
        }
        
        internal static string Last_writable_ECC_block_address_0_X6_ {
            get {
                return ResourceManager.GetString("Last_writable_ECC_block_address_0_X6_", resourceCulture);
            }
        }
        
        internal static string Part_version_0 {
            get {
                return ResourceManager.GetString("Part_version_0", resourceCulture);
            }
        }
        
        internal static string Recommended_recording_power_is_0_mW {
            get {
                return ResourceManager.GetString("Recommended_recording_power_is_0_mW", resourceCulture);
            }
        }
        
        internal static string Recording_power_is_not_specified {
            get {
                return ResourceManager.GetString("Recording_power_is_not_specified", resourceCulture);
            }
        }
        
        internal static string Recommended_erasing_power_ratio_is_0 {
            get {
                return ResourceManager.GetString("Recommended_erasing_power_ratio_is_0", resourceCulture);
            }
        }
        
        internal static string Erasing_power_ratio_is_not_specified {
            get {
                return ResourceManager.GetString("Erasing_power_ratio_is_not_specified", resourceCulture);
            }
        }
        
        internal static string _0_unused_primary_spare_blocks {
            get {
                return ResourceManager.GetString("_0_unused_primary_spare_blocks", resourceCulture);
            }
        }
        
        internal static string _0_unused_supplementary_spare_blocks {
            get {
                return ResourceManager.GetString("_0_unused_supplementary_spare_blocks", resourceCulture);
            }
        }
        
        internal static string _0_allocated_supplementary_spare_blocks {
            get {
                return ResourceManager.GetString("_0_allocated_supplementary_spare_blocks", resourceCulture);
            }
        }
        
        internal static string Prologue_found_at_0 {
            get {
                return ResourceManager.GetString("Prologue_found_at_0", resourceCulture);
            }
        }
        
        internal static string Volume_0 {
            get {
                return ResourceManager.GetString("Volume_0", resourceCulture);
            }
        }
        
        internal static string Sector_0 {
            get {
                return ResourceManager.GetString("Sector_0", resourceCulture);
            }
        }
        
        internal static string Checksum_0 {
            get {
                return ResourceManager.GetString("Checksum_0", resourceCulture);
            }
        }
        
        internal static string Epilogue_0_1_2 {
            get {
                return ResourceManager.GetString("Epilogue_0_1_2", resourceCulture);
            }
        }
        
        internal static string Inner_gap_has_0_bytes {
            get {
                return ResourceManager.GetString("Inner_gap_has_0_bytes", resourceCulture);
            }
        }
        
        internal static string Data_has_0_bytes {
            get {
                return ResourceManager.GetString("Data_has_0_bytes", resourceCulture);
            }
        }
        
        internal static string Got_0_bytes_of_gap {
            get {
                return ResourceManager.GetString("Got_0_bytes_of_gap", resourceCulture);
            }
        }
        
        internal static string Finished_sector_at_0 {
            get {
                return ResourceManager.GetString("Finished_sector_at_0", resourceCulture);
            }
        }
        
        internal static string Adding_sector_0_of_track_1 {
            get {
                return ResourceManager.GetString("Adding_sector_0_of_track_1", resourceCulture);
            }
        }
        
        internal static string MultiMediaCard_Device_Identification_Register {
            get {
                return ResourceManager.GetString("MultiMediaCard_Device_Identification_Register", resourceCulture);
            }
        }
        
        internal static string Manufacturer_0 {
            get {
                return ResourceManager.GetString("Manufacturer_0", resourceCulture);
            }
        }
        
        internal static string Removable_device {
            get {
                return ResourceManager.GetString("Removable_device", resourceCulture);
            }
        }
        
        internal static string BGA_device {
            get {
                return ResourceManager.GetString("BGA_device", resourceCulture);
            }
        }
        
        internal static string POP_device {
            get {
                return ResourceManager.GetString("POP_device", resourceCulture);
            }
        }
        
        internal static string Application_ID_0 {
            get {
                return ResourceManager.GetString("Application_ID_0", resourceCulture);
            }
        }
        
        internal static string Product_revision_0_1 {
            get {
                return ResourceManager.GetString("Product_revision_0_1", resourceCulture);
            }
        }
        
        internal static string Product_serial_number_0 {
            get {
                return ResourceManager.GetString("Product_serial_number_0", resourceCulture);
            }
        }
        
        internal static string _1997_or_2013 {
            get {
                return ResourceManager.GetString("_1997_or_2013", resourceCulture);
            }
        }
        
        internal static string _1998_or_2014 {
            get {
                return ResourceManager.GetString("_1998_or_2014", resourceCulture);
            }
        }
        
        internal static string _1999_or_2015 {
            get {
                return ResourceManager.GetString("_1999_or_2015", resourceCulture);
            }
        }
        
        internal static string _2000_or_2016 {
            get {
                return ResourceManager.GetString("_2000_or_2016", resourceCulture);
            }
        }
        
        internal static string _2001_or_2017 {
            get {
                return ResourceManager.GetString("_2001_or_2017", resourceCulture);
            }
        }
        
        internal static string _2002_or_2018 {
            get {
                return ResourceManager.GetString("_2002_or_2018", resourceCulture);
            }
        }
        
        internal static string _2003_or_2019 {
            get {
                return ResourceManager.GetString("_2003_or_2019", resourceCulture);
            }
        }
        
        internal static string _2004_or_2020 {
            get {
                return ResourceManager.GetString("_2004_or_2020", resourceCulture);
            }
        }
        
        internal static string _2005_or_2021 {
            get {
                return ResourceManager.GetString("_2005_or_2021", resourceCulture);
            }
        }
        
        internal static string _2006_or_2022 {
            get {
                return ResourceManager.GetString("_2006_or_2022", resourceCulture);
            }
        }
        
        internal static string _2007_or_2023 {
            get {
                return ResourceManager.GetString("_2007_or_2023", resourceCulture);
            }
        }
        
        internal static string _2008_or_2024 {
            get {
                return ResourceManager.GetString("_2008_or_2024", resourceCulture);
            }
        }
        
        internal static string _2009_or_2025 {
            get {
                return ResourceManager.GetString("_2009_or_2025", resourceCulture);
            }
        }
        
        internal static string Device_manufactured_month_0_of_1 {
            get {
                return ResourceManager.GetString("Device_manufactured_month_0_of_1", resourceCulture);
            }
        }
        
        internal static string CID_CRC_0 {
            get {
                return ResourceManager.GetString("CID_CRC_0", resourceCulture);
            }
        }
        
        internal static string Register_version_1_0 {
            get {
                return ResourceManager.GetString("Register_version_1_0", resourceCulture);
            }
        }
        
        internal static string Register_version_1_1 {
            get {
                return ResourceManager.GetString("Register_version_1_1", resourceCulture);
            }
        }
        
        internal static string Register_version_1_2 {
            get {
                return ResourceManager.GetString("Register_version_1_2", resourceCulture);
            }
        }
        
        internal static string MultiMediaCard_Device_Specific_Data_Register_ {
            get {
                return ResourceManager.GetString("MultiMediaCard_Device_Specific_Data_Register_", resourceCulture);
            }
        }
        
        internal static string Register_version_is_defined_in_Extended_Device_Specific_Data_Register {
            get {
                return ResourceManager.GetString("Register_version_is_defined_in_Extended_Device_Specific_Data_Register", resourceCulture);
            }
        }
        
        internal static string unit_ns {
            get {
                return ResourceManager.GetString("unit_ns", resourceCulture);
            }
        }
        
        internal static string unit_μs {
            get {
                return ResourceManager.GetString("unit_μs", resourceCulture);
            }
        }
        
        internal static string unit_ms {
            get {
                return ResourceManager.GetString("unit_ms", resourceCulture);
            }
        }
        
        internal static string unit_MHz {
            get {
                return ResourceManager.GetString("unit_MHz", resourceCulture);
            }
        }
        
        internal static string unit_unknown {
            get {
                return ResourceManager.GetString("unit_unknown", resourceCulture);
            }
        }
        
        internal static string Device_s_clock_frequency_0_1 {
            get {
                return ResourceManager.GetString("Device_s_clock_frequency_0_1", resourceCulture);
            }
        }
        
        internal static string Read_block_length_size_is_defined_in_extended_CSD {
            get {
                return ResourceManager.GetString("Read_block_length_size_is_defined_in_extended_CSD", resourceCulture);
            }
        }
        
        internal static string Device_may_be_bigger_than_2GiB_and_have_its_real_size_defined_in_the_extended_CSD {
            get {
                return ResourceManager.GetString("Device_may_be_bigger_than_2GiB_and_have_its_real_size_defined_in_the_extended_CSD", resourceCulture);
            }
        }
        
        internal static string Device_has_0_blocks {
            get {
                return ResourceManager.GetString("Device_has_0_blocks", resourceCulture);
            }
        }
        
        internal static string Device_has_0_GiB {
            get {
                return ResourceManager.GetString("Device_has_0_GiB", resourceCulture);
            }
        }
        
        internal static string Device_has_0_MiB {
            get {
                return ResourceManager.GetString("Device_has_0_MiB", resourceCulture);
            }
        }
        
        internal static string Device_has_0_KiB {
            get {
                return ResourceManager.GetString("Device_has_0_KiB", resourceCulture);
            }
        }
        
        internal static string Device_has_0_bytes {
            get {
                return ResourceManager.GetString("Device_has_0_bytes", resourceCulture);
            }
        }
        
        internal static string Device_uses_a_maximum_of_0_5mA_for_reading_at_minimum_voltage {
            get {
                return ResourceManager.GetString("Device_uses_a_maximum_of_0_5mA_for_reading_at_minimum_voltage", resourceCulture);
            }
        }
        
        internal static string Device_uses_a_maximum_of_1mA_for_reading_at_minimum_voltage {
            get {
                return ResourceManager.GetString("Device_uses_a_maximum_of_1mA_for_reading_at_minimum_voltage", resourceCulture);
            }
        }
        
        internal static string Device_uses_a_maximum_of_5mA_for_reading_at_minimum_voltage {
            get {
                return ResourceManager.GetString("Device_uses_a_maximum_of_5mA_for_reading_at_minimum_voltage", resourceCulture);
            }
        }
        
        internal static string Device_uses_a_maximum_of_10mA_for_reading_at_minimum_voltage {
            get {
                return ResourceManager.GetString("Device_uses_a_maximum_of_10mA_for_reading_at_minimum_voltage", resourceCulture);
            }
        }
        
        internal static string Device_uses_a_maximum_of_25mA_for_reading_at_minimum_voltage {
            get {
                return ResourceManager.GetString("Device_uses_a_maximum_of_25mA_for_reading_at_minimum_voltage", resourceCulture);
            }
        }
        
        internal static string Device_uses_a_maximum_of_35mA_for_reading_at_minimum_voltage {
            get {
                return ResourceManager.GetString("Device_uses_a_maximum_of_35mA_for_reading_at_minimum_voltage", resourceCulture);
            }
        }
        
        internal static string Device_uses_a_maximum_of_60mA_for_reading_at_minimum_voltage {
            get {
                return ResourceManager.GetString("Device_uses_a_maximum_of_60mA_for_reading_at_minimum_voltage", resourceCulture);
            }
        }
        
        internal static string Device_uses_a_maximum_of_100mA_for_reading_at_minimum_voltage {
            get {
                return ResourceManager.GetString("Device_uses_a_maximum_of_100mA_for_reading_at_minimum_voltage", resourceCulture);
            }
        }
        
        internal static string Device_uses_a_maximum_of_1mA_for_reading_at_maximum_voltage {
            get {
                return ResourceManager.GetString("Device_uses_a_maximum_of_1mA_for_reading_at_maximum_voltage", resourceCulture);
            }
        }
        
        internal static string Device_uses_a_maximum_of_5mA_for_reading_at_maximum_voltage {
            get {
                return ResourceManager.GetString("Device_uses_a_maximum_of_5mA_for_reading_at_maximum_voltage", resourceCulture);
            }
        }
        
        internal static string Device_uses_a_maximum_of_10mA_for_reading_at_maximum_voltage {
            get {
                return ResourceManager.GetString("Device_uses_a_maximum_of_10mA_for_reading_at_maximum_voltage", resourceCulture);
            }
        }
        
        internal static string Device_uses_a_maximum_of_25mA_for_reading_at_maximum_voltage {
            get {
                return ResourceManager.GetString("Device_uses_a_maximum_of_25mA_for_reading_at_maximum_voltage", resourceCulture);
            }
        }
        
        internal static string Device_uses_a_maximum_of_35mA_for_reading_at_maximum_voltage {
            get {
                return ResourceManager.GetString("Device_uses_a_maximum_of_35mA_for_reading_at_maximum_voltage", resourceCulture);
            }
        }
        
        internal static string Device_uses_a_maximum_of_45mA_for_reading_at_maximum_voltage {
            get {
                return ResourceManager.GetString("Device_uses_a_maximum_of_45mA_for_reading_at_maximum_voltage", resourceCulture);
            }
        }
        
        internal static string Device_uses_a_maximum_of_80mA_for_reading_at_maximum_voltage {
            get {
                return ResourceManager.GetString("Device_uses_a_maximum_of_80mA_for_reading_at_maximum_voltage", resourceCulture);
            }
        }
        
        internal static string Device_uses_a_maximum_of_200mA_for_reading_at_maximum_voltage {
            get {
                return ResourceManager.GetString("Device_uses_a_maximum_of_200mA_for_reading_at_maximum_voltage", resourceCulture);
            }
        }
        
        internal static string Device_uses_a_maximum_of_0_5mA_for_writing_at_minimum_voltage {
            get {
                return ResourceManager.GetString("Device_uses_a_maximum_of_0_5mA_for_writing_at_minimum_voltage", resourceCulture);
            }
        }
        
        internal static string Device_uses_a_maximum_of_1mA_for_writing_at_minimum_voltage {
            get {
                return ResourceManager.GetString("Device_uses_a_maximum_of_1mA_for_writing_at_minimum_voltage", resourceCulture);
            }
        }
        
        internal static string Device_uses_a_maximum_of_5mA_for_writing_at_minimum_voltage {
            get {
                return ResourceManager.GetString("Device_uses_a_maximum_of_5mA_for_writing_at_minimum_voltage", resourceCulture);
            }
        }
        
        internal static string Device_uses_a_maximum_of_10mA_for_writing_at_minimum_voltage {
            get {
                return ResourceManager.GetString("Device_uses_a_maximum_of_10mA_for_writing_at_minimum_voltage", resourceCulture);
            }
        }
        
        internal static string Device_uses_a_maximum_of_25mA_for_writing_at_minimum_voltage {
            get {
                return ResourceManager.GetString("Device_uses_a_maximum_of_25mA_for_writing_at_minimum_voltage", resourceCulture);
            }
        }
        
        internal static string Device_uses_a_maximum_of_35mA_for_writing_at_minimum_voltage {
            get {
                return ResourceManager.GetString("Device_uses_a_maximum_of_35mA_for_writing_at_minimum_voltage", resourceCulture);
            }
        }
        
        internal static string Device_uses_a_maximum_of_60mA_for_writing_at_minimum_voltage {
            get {
                return ResourceManager.GetString("Device_uses_a_maximum_of_60mA_for_writing_at_minimum_voltage", resourceCulture);
            }
        }
        
        internal static string Device_uses_a_maximum_of_100mA_for_writing_at_minimum_voltage {
            get {
                return ResourceManager.GetString("Device_uses_a_maximum_of_100mA_for_writing_at_minimum_voltage", resourceCulture);
            }
        }
        
        internal static string Device_uses_a_maximum_of_1mA_for_writing_at_maximum_voltage {
            get {
                return ResourceManager.GetString("Device_uses_a_maximum_of_1mA_for_writing_at_maximum_voltage", resourceCulture);
            }
        }
        
        internal static string Device_uses_a_maximum_of_5mA_for_writing_at_maximum_voltage {
            get {
                return ResourceManager.GetString("Device_uses_a_maximum_of_5mA_for_writing_at_maximum_voltage", resourceCulture);
            }
        }
        
        internal static string Device_uses_a_maximum_of_10mA_for_writing_at_maximum_voltage {
            get {
                return ResourceManager.GetString("Device_uses_a_maximum_of_10mA_for_writing_at_maximum_voltage", resourceCulture);
            }
        }
        
        internal static string Device_uses_a_maximum_of_25mA_for_writing_at_maximum_voltage {
            get {
                return ResourceManager.GetString("Device_uses_a_maximum_of_25mA_for_writing_at_maximum_voltage", resourceCulture);
            }
        }
        
        internal static string Device_uses_a_maximum_of_35mA_for_writing_at_maximum_voltage {
            get {
                return ResourceManager.GetString("Device_uses_a_maximum_of_35mA_for_writing_at_maximum_voltage", resourceCulture);
            }
        }
        
        internal static string Device_uses_a_maximum_of_45mA_for_writing_at_maximum_voltage {
            get {
                return ResourceManager.GetString("Device_uses_a_maximum_of_45mA_for_writing_at_maximum_voltage", resourceCulture);
            }
        }
        
        internal static string Device_uses_a_maximum_of_80mA_for_writing_at_maximum_voltage {
            get {
                return ResourceManager.GetString("Device_uses_a_maximum_of_80mA_for_writing_at_maximum_voltage", resourceCulture);
            }
        }
        
        internal static string Device_uses_a_maximum_of_200mA_for_writing_at_maximum_voltage {
            get {
                return ResourceManager.GetString("Device_uses_a_maximum_of_200mA_for_writing_at_maximum_voltage", resourceCulture);
            }
        }
        
        internal static string Device_can_erase_a_minimum_of_0_blocks_at_a_time {
            get {
                return ResourceManager.GetString("Device_can_erase_a_minimum_of_0_blocks_at_a_time", resourceCulture);
            }
        }
        
        internal static string Device_can_write_protect_regions {
            get {
                return ResourceManager.GetString("Device_can_write_protect_regions", resourceCulture);
            }
        }
        
        internal static string Device_can_write_protect_a_minimum_of_0_blocks_at_a_time {
            get {
                return ResourceManager.GetString("Device_can_write_protect_a_minimum_of_0_blocks_at_a_time", resourceCulture);
            }
        }
        
        internal static string Device_cant_write_protect_regions {
            get {
                return ResourceManager.GetString("Device_cant_write_protect_regions", resourceCulture);
            }
        }
        
        internal static string Device_uses_no_ECC_by_default {
            get {
                return ResourceManager.GetString("Device_uses_no_ECC_by_default", resourceCulture);
            }
        }
        
        internal static string Device_uses_BCH_542_512_ECC_by_default {
            get {
                return ResourceManager.GetString("Device_uses_BCH_542_512_ECC_by_default", resourceCulture);
            }
        }
        
        internal static string Device_uses_unknown_ECC_code_0_by_default {
            get {
                return ResourceManager.GetString("Device_uses_unknown_ECC_code_0_by_default", resourceCulture);
            }
        }
        
        internal static string Writing_is_0_times_slower_than_reading {
            get {
                return ResourceManager.GetString("Writing_is_0_times_slower_than_reading", resourceCulture);
            }
        }
        
        internal static string Write_block_length_size_is_defined_in_extended_CSD {
            get {
                return ResourceManager.GetString("Write_block_length_size_is_defined_in_extended_CSD", resourceCulture);
            }
        }
        
        internal static string Write_block_length_is_0_bytes {
            get {
                return ResourceManager.GetString("Write_block_length_is_0_bytes", resourceCulture);
            }
        }
        
        internal static string Device_allows_writing_partial_blocks {
            get {
                return ResourceManager.GetString("Device_allows_writing_partial_blocks", resourceCulture);
            }
        }
        
        internal static string Device_supports_content_protection {
            get {
                return ResourceManager.GetString("Device_supports_content_protection", resourceCulture);
            }
        }
        
        internal static string Device_contents_are_original {
            get {
                return ResourceManager.GetString("Device_contents_are_original", resourceCulture);
            }
        }
        
        internal static string Device_is_permanently_write_protected {
            get {
                return ResourceManager.GetString("Device_is_permanently_write_protected", resourceCulture);
            }
        }
        
        internal static string Device_is_temporarily_write_protected {
            get {
                return ResourceManager.GetString("Device_is_temporarily_write_protected", resourceCulture);
            }
        }
        
        internal static string Device_is_formatted_like_a_hard_disk {
            get {
                return ResourceManager.GetString("Device_is_formatted_like_a_hard_disk", resourceCulture);
            }
        }
        
        internal static string Device_is_formatted_like_a_floppy_disk_using_Microsoft_FAT {
            get {
                return ResourceManager.GetString("Device_is_formatted_like_a_floppy_disk_using_Microsoft_FAT", resourceCulture);
            }
        }
        
        internal static string Device_uses_Universal_File_Format {
            get {
                return ResourceManager.GetString("Device_uses_Universal_File_Format", resourceCulture);
            }
        }
        
        internal static string Device_uses_unknown_file_format_code_0 {
            get {
                return ResourceManager.GetString("Device_uses_unknown_file_format_code_0", resourceCulture);
            }
        }
        
        internal static string Device_uses_unknown_file_format_code_0_and_file_format_group_1 {
            get {
                return ResourceManager.GetString("Device_uses_unknown_file_format_code_0_and_file_format_group_1", resourceCulture);
            }
        }
        
        internal static string Device_currently_uses_no_ECC {
            get {
                return ResourceManager.GetString("Device_currently_uses_no_ECC", resourceCulture);
            }
        }
        
        internal static string Device_currently_uses_BCH_542_512_ECC {
            get {
                return ResourceManager.GetString("Device_currently_uses_BCH_542_512_ECC", resourceCulture);
            }
        }
        
        internal static string Device_currently_uses_unknown_ECC_code_0 {
            get {
                return ResourceManager.GetString("Device_currently_uses_unknown_ECC_code_0", resourceCulture);
            }
        }
        
        internal static string CSD_CRC_0 {
            get {
                return ResourceManager.GetString("CSD_CRC_0", resourceCulture);
            }
        }
        
        internal static string MultiMediaCard_Extended_Device_Specific_Data_Register {
            get {
                return ResourceManager.GetString("MultiMediaCard_Extended_Device_Specific_Data_Register", resourceCulture);
            }
        }
        
        internal static string Last_extended_security_error_was_0 {
            get {
                return ResourceManager.GetString("Last_extended_security_error_was_0", resourceCulture);
            }
        }
        
        internal static string Device_supports_standard_MMC_command_set {
            get {
                return ResourceManager.GetString("Device_supports_standard_MMC_command_set", resourceCulture);
            }
        }
        
        internal static string Device_supports_unknown_command_sets_0 {
            get {
                return ResourceManager.GetString("Device_supports_unknown_command_sets_0", resourceCulture);
            }
        }
        
        internal static string Device_implements_HPI_using_CMD12 {
            get {
                return ResourceManager.GetString("Device_implements_HPI_using_CMD12", resourceCulture);
            }
        }
        
        internal static string Device_implements_HPI_using_CMD13 {
            get {
                return ResourceManager.GetString("Device_implements_HPI_using_CMD13", resourceCulture);
            }
        }
        
        internal static string Device_supports_background_operations {
            get {
                return ResourceManager.GetString("Device_supports_background_operations", resourceCulture);
            }
        }
        
        internal static string Device_supports_a_maximum_of_0_packed_reads_and_1_packed_writes {
            get {
                return ResourceManager.GetString("Device_supports_a_maximum_of_0_packed_reads_and_1_packed_writes", resourceCulture);
            }
        }
        
        internal static string Device_supports_Data_Tag {
            get {
                return ResourceManager.GetString("Device_supports_Data_Tag", resourceCulture);
            }
        }
        
        internal static string Tags_must_be_in_units_of_0_sectors {
            get {
                return ResourceManager.GetString("Tags_must_be_in_units_of_0_sectors", resourceCulture);
            }
        }
        
        internal static string Tag_resources_size_is_0 {
            get {
                return ResourceManager.GetString("Tag_resources_size_is_0", resourceCulture);
            }
        }
        
        internal static string Max_context_ID_is_0 {
            get {
                return ResourceManager.GetString("Max_context_ID_is_0", resourceCulture);
            }
        }
        
        internal static string Large_unit_maximum_multiplier_is_0 {
            get {
                return ResourceManager.GetString("Large_unit_maximum_multiplier_is_0", resourceCulture);
            }
        }
        
        internal static string Large_unit_size_is_0_MiB {
            get {
                return ResourceManager.GetString("Large_unit_size_is_0_MiB", resourceCulture);
            }
        }
        
        internal static string Device_supports_non_persistent_extended_partitions {
            get {
                return ResourceManager.GetString("Device_supports_non_persistent_extended_partitions", resourceCulture);
            }
        }
        
        internal static string Device_supports_system_code_extended_partitions {
            get {
                return ResourceManager.GetString("Device_supports_system_code_extended_partitions", resourceCulture);
            }
        }
        
        internal static string Device_supports_FFU {
            get {
                return ResourceManager.GetString("Device_supports_FFU", resourceCulture);
            }
        }
        
        internal static string Maximum_timeout_for_switch_command_when_setting_a_value_to_the_mode_operation_codes_field_is_0_s {
            get {
                return ResourceManager.GetString("Maximum_timeout_for_switch_command_when_setting_a_value_to_the_mode_operation_codes_field_is_0_s", resourceCulture);
            }
        }
        
        internal static string Maximum_timeout_for_switch_command_when_setting_a_value_to_the_mode_operation_codes_field_is_0_ms {
            get {
                return ResourceManager.GetString("Maximum_timeout_for_switch_command_when_setting_a_value_to_the_mode_operation_codes_field_is_0_ms", resourceCulture);
            }
        }
        
        internal static string Maximum_timeout_for_switch_command_when_setting_a_value_to_the_mode_operation_codes_field_is_0_µs {
            get {
                return ResourceManager.GetString("Maximum_timeout_for_switch_command_when_setting_a_value_to_the_mode_operation_codes_field_is_0_µs", resourceCulture);
            }
        }
        
        internal static string Device_supports_Vendor_Specific_Mode {
            get {
                return ResourceManager.GetString("Device_supports_Vendor_Specific_Mode", resourceCulture);
            }
        }
        
        internal static string Device_supports_the_barrier_command {
            get {
                return ResourceManager.GetString("Device_supports_the_barrier_command", resourceCulture);
            }
        }
        
        internal static string Device_supports_command_queuing_with_a_depth_of_0 {
            get {
                return ResourceManager.GetString("Device_supports_command_queuing_with_a_depth_of_0", resourceCulture);
            }
        }
        
        internal static string _0_firmware_sectors_correctly_programmed {
            get {
                return ResourceManager.GetString("_0_firmware_sectors_correctly_programmed", resourceCulture);
            }
        }
        
        internal static string Device_used_between_zero_and_10_of_its_estimated_life_time {
            get {
                return ResourceManager.GetString("Device_used_between_zero_and_10_of_its_estimated_life_time", resourceCulture);
            }
        }
        
        internal static string Device_used_between_10_and_20_of_its_estimated_life_time {
            get {
                return ResourceManager.GetString("Device_used_between_10_and_20_of_its_estimated_life_time", resourceCulture);
            }
        }
        
        internal static string Device_used_between_20_and_30_of_its_estimated_life_time {
            get {
                return ResourceManager.GetString("Device_used_between_20_and_30_of_its_estimated_life_time", resourceCulture);
            }
        }
        
        internal static string Device_used_between_30_and_40_of_its_estimated_life_time {
            get {
                return ResourceManager.GetString("Device_used_between_30_and_40_of_its_estimated_life_time", resourceCulture);
            }
        }
        
        internal static string Device_used_between_40_and_50_of_its_estimated_life_time {
            get {
                return ResourceManager.GetString("Device_used_between_40_and_50_of_its_estimated_life_time", resourceCulture);
            }
        }
        
        internal static string Device_used_between_50_and_60_of_its_estimated_life_time {
            get {
                return ResourceManager.GetString("Device_used_between_50_and_60_of_its_estimated_life_time", resourceCulture);
            }
        }
        
        internal static string Device_used_between_60_and_70_of_its_estimated_life_time {
            get {
                return ResourceManager.GetString("Device_used_between_60_and_70_of_its_estimated_life_time", resourceCulture);
            }
        }
        
        internal static string Device_used_between_70_and_80_of_its_estimated_life_time {
            get {
                return ResourceManager.GetString("Device_used_between_70_and_80_of_its_estimated_life_time", resourceCulture);
            }
        }
        
        internal static string Device_used_between_80_and_90_of_its_estimated_life_time {
            get {
                return ResourceManager.GetString("Device_used_between_80_and_90_of_its_estimated_life_time", resourceCulture);
            }
        }
        
        internal static string Device_used_between_90_and_100_of_its_estimated_life_time {
            get {
                return ResourceManager.GetString("Device_used_between_90_and_100_of_its_estimated_life_time", resourceCulture);
            }
        }
        
        internal static string Device_exceeded_its_maximum_estimated_life_time {
            get {
                return ResourceManager.GetString("Device_exceeded_its_maximum_estimated_life_time", resourceCulture);
            }
        }
        
        internal static string Device_informs_its_in_good_health {
            get {
                return ResourceManager.GetString("Device_informs_its_in_good_health", resourceCulture);
            }
        }
        
        internal static string Device_informs_it_should_be_replaced_soon {
            get {
                return ResourceManager.GetString("Device_informs_it_should_be_replaced_soon", resourceCulture);
            }
        }
    }
}
