namespace Fentelin.Decoders {
    internal partial class Localization {
        
        internal static string X3_158 {
            get {
                return ResourceManager.GetString("X3_158", resourceCulture);
            }
        }
        
        internal static string X3B5_86 {
            get {
                return ResourceManager.GetString("X3B5_86", resourceCulture);
            }
        }
        
        internal static string HiTC1 {
            get {
                return ResourceManager.GetString("HiTC1", resourceCulture);
            }
        }
        
        internal static string HiTC2 {
            get {
                return ResourceManager.GetString("HiTC2", resourceCulture);
            }
        }
        
        internal static string QIC120 {
            get {
                return ResourceManager.GetString("QIC120", resourceCulture);
            }
        }
        
        internal static string QIC150 {
            get {
                return ResourceManager.GetString("QIC150", resourceCulture);
            }
        }
        
        internal static string QIC320 {
            get {
                return ResourceManager.GetString("QIC320", resourceCulture);
            }
        }
        
        internal static string QIC1350 {
            get {
                return ResourceManager.GetString("QIC1350", resourceCulture);
            }
        }
        
        internal static string X3B5_88 {
            get {
                return ResourceManager.GetString("X3B5_88", resourceCulture);
            }
        }
        
        internal static string X3_202 {
            get {
                return ResourceManager.GetString("X3_202", resourceCulture);
            }
        }
        
        internal static string ECMA_TC17 {
            get {
                return ResourceManager.GetString("ECMA_TC17", resourceCulture);
            }
        }
        
        internal static string X3_193 {
            get {
                return ResourceManager.GetString("X3_193", resourceCulture);
            }
        }
        
        internal static string X3B5_91 {
            get {
                return ResourceManager.GetString("X3B5_91", resourceCulture);
            }
        }
        
        internal static string QIC11 {
            get {
                return ResourceManager.GetString("QIC11", resourceCulture);
            }
        }
        
        internal static string IBM3490E {
            get {
                return ResourceManager.GetString("IBM3490E", resourceCulture);
            }
        }
        
        internal static string LTO_or_SAIT1 {
            get {
                return ResourceManager.GetString("LTO_or_SAIT1", resourceCulture);
            }
        }
        
        internal static string LTO2_or_T9840 {
            get {
                return ResourceManager.GetString("LTO2_or_T9840", resourceCulture);
            }
        }
        
        internal static string T9940 {
            get {
                return ResourceManager.GetString("T9940", resourceCulture);
            }
        }
        
        internal static string LTO3_or_T9940 {
            get {
                return ResourceManager.GetString("LTO3_or_T9940", resourceCulture);
            }
        }
        
        internal static string T9840C {
            get {
                return ResourceManager.GetString("T9840C", resourceCulture);
            }
        }
        
        internal static string LTO4_or_T9840D {
            get {
                return ResourceManager.GetString("LTO4_or_T9840D", resourceCulture);
            }
        }
        
        internal static string T10000A {
            get {
                return ResourceManager.GetString("T10000A", resourceCulture);
            }
        }
        
        internal static string T10000B {
            get {
                return ResourceManager.GetString("T10000B", resourceCulture);
            }
        }
        
        internal static string T10000C {
            get {
                return ResourceManager.GetString("T10000C", resourceCulture);
            }
        }
        
        internal static string T10000D {
            get {
                return ResourceManager.GetString("T10000D", resourceCulture);
            }
        }
        
        internal static string AIT1 {
            get {
                return ResourceManager.GetString("AIT1", resourceCulture);
            }
        }
        
        internal static string AIT2 {
            get {
                return ResourceManager.GetString("AIT2", resourceCulture);
            }
        }
        
        internal static string AIT3 {
            get {
                return ResourceManager.GetString("AIT3", resourceCulture);
            }
        }
        
        internal static string DDS2 {
            get {
                return ResourceManager.GetString("DDS2", resourceCulture);
            }
        }
        
        internal static string DDS3 {
            get {
                return ResourceManager.GetString("DDS3", resourceCulture);
            }
        }
        
        internal static string DDS4 {
            get {
                return ResourceManager.GetString("DDS4", resourceCulture);
            }
        }
        
        internal static string unknown_density_code_0 {
            get {
                return ResourceManager.GetString("unknown_density_code_0", resourceCulture);
            }
        }
        
        internal static string LTO_Ultrium_cleaning_cartridge {
            get {
                return ResourceManager.GetString("LTO_Ultrium_cleaning_cartridge", resourceCulture);
            }
        }
        
        internal static string MLR1_26GB {
            get {
                return ResourceManager.GetString("MLR1_26GB", resourceCulture);
            }
        }
        
        internal static string DC9200 {
            get {
                return ResourceManager.GetString("DC9200", resourceCulture);
            }
        }
        
        internal static string LTO2_CDemu {
            get {
                return ResourceManager.GetString("LTO2_CDemu", resourceCulture);
            }
        }
        
        internal static string LTO3_CDemu {
            get {
                return ResourceManager.GetString("LTO3_CDemu", resourceCulture);
            }
        }
        
        internal static string LTO4_CDemu {
            get {
                return ResourceManager.GetString("LTO4_CDemu", resourceCulture);
            }
        }
        
        internal static string LTO5_CDemu {
            get {
                return ResourceManager.GetString("LTO5_CDemu", resourceCulture);
            }
        }
        
        internal static string EXB8200 {
            get {
                return ResourceManager.GetString("EXB8200", resourceCulture);
            }
        }
        
        internal static string EXB8200_compressed {
            get {
                return ResourceManager.GetString("EXB8200_compressed", resourceCulture);
            }
        }
        
        internal static string EXB8500 {
            get {
                return ResourceManager.GetString("EXB8500", resourceCulture);
            }
        }
        
        internal static string EXB8500_compressed {
            get {
                return ResourceManager.GetString("EXB8500_compressed", resourceCulture);
            }
        }
        
        internal static string TapeName_Mammoth {
            get {
                return ResourceManager.GetString("TapeName_Mammoth", resourceCulture);
            }
        }
        
        internal static string IBM3590 {
            get {
                return ResourceManager.GetString("IBM3590", resourceCulture);
            }
        }
        
        internal static string IBM3590E {
            get {
                return ResourceManager.GetString("IBM3590E", resourceCulture);
            }
        }
        
        internal static string VXA1 {
            get {
                return ResourceManager.GetString("VXA1", resourceCulture);
            }
        }
        
        internal static string CT1 {
            get {
                return ResourceManager.GetString("CT1", resourceCulture);
            }
        }
        
        internal static string CT2 {
            get {
                return ResourceManager.GetString("CT2", resourceCulture);
            }
        }
        
        internal static string IBM3590_extended {
            get {
                return ResourceManager.GetString("IBM3590_extended", resourceCulture);
            }
        }
        
        internal static string IBM3590E_extended {
            get {
                return ResourceManager.GetString("IBM3590E_extended", resourceCulture);
            }
        }
        
        internal static string VXA2 {
            get {
                return ResourceManager.GetString("VXA2", resourceCulture);
            }
        }
        
        internal static string VXA3 {
            get {
                return ResourceManager.GetString("VXA3", resourceCulture);
            }
        }
        
        internal static string DLT3_42k {
            get {
                return ResourceManager.GetString("DLT3_42k", resourceCulture);
            }
        }
        
        internal static string DLT3_56t {
            get {
                return ResourceManager.GetString("DLT3_56t", resourceCulture);
            }
        }
        
        internal static string DLT3_62k {
            get {
                return ResourceManager.GetString("DLT3_62k", resourceCulture);
            }
        }
        
        internal static string DLT3c {
            get {
                return ResourceManager.GetString("DLT3c", resourceCulture);
            }
        }
        
        internal static string DLT3_XT {
            get {
                return ResourceManager.GetString("DLT3_XT", resourceCulture);
            }
        }
        
        internal static string DLT3_XT_compressed {
            get {
                return ResourceManager.GetString("DLT3_XT_compressed", resourceCulture);
            }
        }
        
        internal static string DLT4 {
            get {
                return ResourceManager.GetString("DLT4", resourceCulture);
            }
        }
        
        internal static string DLT4_123k {
            get {
                return ResourceManager.GetString("DLT4_123k", resourceCulture);
            }
        }
        
        internal static string DLT4_98k {
            get {
                return ResourceManager.GetString("DLT4_98k", resourceCulture);
            }
        }
        
        internal static string Travan5 {
            get {
                return ResourceManager.GetString("Travan5", resourceCulture);
            }
        }
        
        internal static string DLT4c {
            get {
                return ResourceManager.GetString("DLT4c", resourceCulture);
            }
        }
        
        internal static string DLT4_85k {
            get {
                return ResourceManager.GetString("DLT4_85k", resourceCulture);
            }
        }
        
        internal static string DLT4c_85k {
            get {
                return ResourceManager.GetString("DLT4c_85k", resourceCulture);
            }
        }
        
        internal static string DLT4c_123k {
            get {
                return ResourceManager.GetString("DLT4c_123k", resourceCulture);
            }
        }
        
        internal static string DLT4c_98k {
            get {
                return ResourceManager.GetString("DLT4c_98k", resourceCulture);
            }
        }
        
        internal static string SDLT1_133k {
            get {
                return ResourceManager.GetString("SDLT1_133k", resourceCulture);
            }
        }
        
        internal static string SDLT1 {
            get {
                return ResourceManager.GetString("SDLT1", resourceCulture);
            }
        }
        
        internal static string SDLT1c {
            get {
                return ResourceManager.GetString("SDLT1c", resourceCulture);
            }
        }
        
        internal static string VStape1c {
            get {
                return ResourceManager.GetString("VStape1c", resourceCulture);
            }
        }
        
        internal static string Mammoth2 {
            get {
                return ResourceManager.GetString("Mammoth2", resourceCulture);
            }
        }
        
        internal static string DC9250 {
            get {
                return ResourceManager.GetString("DC9250", resourceCulture);
            }
        }
        
        internal static string MLR1_26GBSL {
            get {
                return ResourceManager.GetString("MLR1_26GBSL", resourceCulture);
            }
        }
        
        internal static string SLR32SL {
            get {
                return ResourceManager.GetString("SLR32SL", resourceCulture);
            }
        }
        
        internal static string SLR5SL {
            get {
                return ResourceManager.GetString("SLR5SL", resourceCulture);
            }
        }
        
        internal static string SLR40_60_100 {
            get {
                return ResourceManager.GetString("SLR40_60_100", resourceCulture);
            }
        }
        
        internal static string All_remaining_blocks_conform_to_0_and_have_a_variable_length {
            get {
                return ResourceManager.GetString("All_remaining_blocks_conform_to_0_and_have_a_variable_length", resourceCulture);
            }
        }
        
        internal static string All_remaining_blocks_conform_to_0_and_are_1_bytes_each {
            get {
                return ResourceManager.GetString("All_remaining_blocks_conform_to_0_and_are_1_bytes_each", resourceCulture);
            }
        }
        
        internal static string _0_blocks_conform_to_1_and_have_a_variable_length {
            get {
                return ResourceManager.GetString("_0_blocks_conform_to_1_and_have_a_variable_length", resourceCulture);
            }
        }
        
        internal static string _0_blocks_conform_to_1_and_are_2_bytes_each {
            get {
                return ResourceManager.GetString("_0_blocks_conform_to_1_and_are_2_bytes_each", resourceCulture);
            }
        }
        
        internal static string All_remaining_blocks_have_a_variable_length {
            get {
                return ResourceManager.GetString("All_remaining_blocks_have_a_variable_length", resourceCulture);
            }
        }
        
        internal static string _0_blocks_have_a_variable_length {
            get {
                return ResourceManager.GetString("_0_blocks_have_a_variable_length", resourceCulture);
            }
        }
        
        internal static string Device_prints_directly {
            get {
                return ResourceManager.GetString("Device_prints_directly", resourceCulture);
            }
        }
        
        internal static string Device_uses_a_print_cache {
            get {
                return ResourceManager.GetString("Device_uses_a_print_cache", resourceCulture);
            }
        }
        
        internal static string Medium_is_ {
            get {
                return ResourceManager.GetString("Medium_is_", resourceCulture);
            }
        }
        
        internal static string a_combination_of_read_only_and_erasable_optical {
            get {
                return ResourceManager.GetString("a_combination_of_read_only_and_erasable_optical", resourceCulture);
            }
        }
        
        internal static string a_combination_of_write_once_and_erasable_optical {
            get {
                return ResourceManager.GetString("a_combination_of_write_once_and_erasable_optical", resourceCulture);
            }
        }
        
        internal static string an_unknown_medium_type_0 {
            get {
                return ResourceManager.GetString("an_unknown_medium_type_0", resourceCulture);
            }
        }
        
        internal static string Blank_checking_during_write_is_enabled {
            get {
                return ResourceManager.GetString("Blank_checking_during_write_is_enabled", resourceCulture);
            }
        }
        
        internal static string ISO10090 {
            get {
                return ResourceManager.GetString("ISO10090", resourceCulture);
            }
        }
        
        internal static string D581 {
            get {
                return ResourceManager.GetString("D581", resourceCulture);
            }
        }
        
        internal static string X3_212 {
            get {
                return ResourceManager.GetString("X3_212", resourceCulture);
            }
        }
        
        internal static string X3_191 {
            get {
                return ResourceManager.GetString("X3_191", resourceCulture);
            }
        }
        
        internal static string X3_214 {
            get {
                return ResourceManager.GetString("X3_214", resourceCulture);
            }
        }
        
        internal static string X3_211 {
            get {
                return ResourceManager.GetString("X3_211", resourceCulture);
            }
        }
        
        internal static string D407 {
            get {
                return ResourceManager.GetString("D407", resourceCulture);
            }
        }
        
        internal static string ISO13614 {
            get {
                return ResourceManager.GetString("ISO13614", resourceCulture);
            }
        }
        
        internal static string X3_200 {
            get {
                return ResourceManager.GetString("X3_200", resourceCulture);
            }
        }
        
        internal static string All_remaining_blocks_are_0_and_have_a_variable_length {
            get {
                return ResourceManager.GetString("All_remaining_blocks_are_0_and_have_a_variable_length", resourceCulture);
            }
        }
        
        internal static string All_remaining_blocks_are_0_and_are_1_bytes_each {
            get {
                return ResourceManager.GetString("All_remaining_blocks_are_0_and_are_1_bytes_each", resourceCulture);
            }
        }
        
        internal static string _0_blocks_are_1_and_have_a_variable_length {
            get {
                return ResourceManager.GetString("_0_blocks_are_1_and_have_a_variable_length", resourceCulture);
            }
        }
        
        internal static string _0_blocks_are_1_and_are_2_bytes_each {
            get {
                return ResourceManager.GetString("_0_blocks_are_1_and_are_2_bytes_each", resourceCulture);
            }
        }
        
        internal static string MediumTypes_CDROM {
            get {
                return ResourceManager.GetString("MediumTypes_CDROM", resourceCulture);
            }
        }
        
        internal static string MediumTypes_CDDA {
            get {
                return ResourceManager.GetString("MediumTypes_CDDA", resourceCulture);
            }
        }
        
        internal static string MediumTypes_MixedCD {
            get {
                return ResourceManager.GetString("MediumTypes_MixedCD", resourceCulture);
            }
        }
        
        internal static string MediumTypes_CDROM_80 {
            get {
                return ResourceManager.GetString("MediumTypes_CDROM_80", resourceCulture);
            }
        }
        
        internal static string MediumTypes_CDDA_80 {
            get {
                return ResourceManager.GetString("MediumTypes_CDDA_80", resourceCulture);
            }
        }
        
        internal static string MediumTypes_MixedCD_80 {
            get {
                return ResourceManager.GetString("MediumTypes_MixedCD_80", resourceCulture);
            }
        }
        
        internal static string Unknown_medium_type {
            get {
                return ResourceManager.GetString("Unknown_medium_type", resourceCulture);
            }
        }
        
        internal static string MediumTypes_HybridCD {
            get {
                return ResourceManager.GetString("MediumTypes_HybridCD", resourceCulture);
            }
        }
        
        internal static string MediumTypes_Unknown_CDR {
            get {
                return ResourceManager.GetString("MediumTypes_Unknown_CDR", resourceCulture);
            }
        }
        
        internal static string MediumTypes_CDR {
            get {
                return ResourceManager.GetString("MediumTypes_CDR", resourceCulture);
            }
        }
        
        internal static string MediumTypes_CDR_DA {
            get {
                return ResourceManager.GetString("MediumTypes_CDR_DA", resourceCulture);
            }
        }
        
        internal static string MediumTypes_CDR_Mixed {
            get {
                return ResourceManager.GetString("MediumTypes_CDR_Mixed", resourceCulture);
            }
        }
        
        internal static string MediumTypes_HybridCDR {
            get {
                return ResourceManager.GetString("MediumTypes_HybridCDR", resourceCulture);
            }
        }
        
        internal static string MediumTypes_CDR_80 {
            get {
                return ResourceManager.GetString("MediumTypes_CDR_80", resourceCulture);
            }
        }
        
        internal static string MediumTypes_CDR_DA_80 {
            get {
                return ResourceManager.GetString("MediumTypes_CDR_DA_80", resourceCulture);
            }
        }
        
        internal static string MediumTypes_HybridCDR_80 {
            get {
                return ResourceManager.GetString("MediumTypes_HybridCDR_80", resourceCulture);
            }
        }
        
        internal static string MediumTypes_Unknown_CDRW {
            get {
                return ResourceManager.GetString("MediumTypes_Unknown_CDRW", resourceCulture);
            }
        }
        
        internal static string MediumTypes_CDRW {
            get {
                return ResourceManager.GetString("MediumTypes_CDRW", resourceCulture);
            }
        }
        
        internal static string MediumTypes_CDRW_DA {
            get {
                return ResourceManager.GetString("MediumTypes_CDRW_DA", resourceCulture);
            }
        }
        
        internal static string MediumTypes_CDRW_Mixed {
            get {
                return ResourceManager.GetString("MediumTypes_CDRW_Mixed", resourceCulture);
            }
        }
        
        internal static string MediumTypes_HybridCDRW {
            get {
                return ResourceManager.GetString("MediumTypes_HybridCDRW", resourceCulture);
            }
        }
        
        internal static string MediumTypes_CDRW_80 {
            get {
                return ResourceManager.GetString("MediumTypes_CDRW_80", resourceCulture);
            }
        }
        
        internal static string MediumTypes_CDRW_DA_80 {
            get {
                return ResourceManager.GetString("MediumTypes_CDRW_DA_80", resourceCulture);
            }
        }
        
        internal static string MediumTypes_CDRW_Mixed_80 {
            get {
                return ResourceManager.GetString("MediumTypes_CDRW_Mixed_80", resourceCulture);
            }
        }
        
        internal static string MediumTypes_HybridCDRW_80 {
            get {
                return ResourceManager.GetString("MediumTypes_HybridCDRW_80", resourceCulture);
            }
        }
        
        internal static string MediumTypes_Unknown_HD {
            get {
                return ResourceManager.GetString("MediumTypes_Unknown_HD", resourceCulture);
            }
        }
        
        internal static string MediumTypes_HD {
            get {
                return ResourceManager.GetString("MediumTypes_HD", resourceCulture);
            }
        }
        
        internal static string MediumTypes_HD_80 {
            get {
                return ResourceManager.GetString("MediumTypes_HD_80", resourceCulture);
            }
        }
        
        internal static string No_disc_inserted_tray_closed_or_caddy_inserted {
            get {
                return ResourceManager.GetString("No_disc_inserted_tray_closed_or_caddy_inserted", resourceCulture);
            }
        }
        
        internal static string Tray_open_or_no_caddy_inserted {
            get {
                return ResourceManager.GetString("Tray_open_or_no_caddy_inserted", resourceCulture);
            }
        }
        
        internal static string Tray_closed_or_caddy_inserted_but_medium_error {
            get {
                return ResourceManager.GetString("Tray_closed_or_caddy_inserted_but_medium_error", resourceCulture);
            }
        }
        
        internal static string Read_only_block_device {
            get {
                return ResourceManager.GetString("Read_only_block_device", resourceCulture);
            }
        }
        
        internal static string Read_Write_block_device {
            get {
                return ResourceManager.GetString("Read_Write_block_device", resourceCulture);
            }
        }
        
        internal static string Unknown_block_device {
            get {
                return ResourceManager.GetString("Unknown_block_device", resourceCulture);
            }
        }
        
        internal static string LTO_in_CD_ROM_emulation_mode {
            get {
                return ResourceManager.GetString("LTO_in_CD_ROM_emulation_mode", resourceCulture);
            }
        }
        
        internal static string user_data_only {
            get {
                return ResourceManager.GetString("user_data_only", resourceCulture);
            }
        }
        
        internal static string user_data_plus_auxiliary_data {
            get {
                return ResourceManager.GetString("user_data_plus_auxiliary_data", resourceCulture);
            }
        }
        
        internal static string _4byte_tag_user_data_plus_auxiliary_data {
            get {
                return ResourceManager.GetString("_4byte_tag_user_data_plus_auxiliary_data", resourceCulture);
            }
        }
        
        internal static string audio_information_only {
            get {
                return ResourceManager.GetString("audio_information_only", resourceCulture);
            }
        }
        
        internal static string Density_0_defined_by_1 {
            get {
                return ResourceManager.GetString("Density_0_defined_by_1", resourceCulture);
            }
        }
        
        internal static string Secondary_code_0 {
            get {
                return ResourceManager.GetString("Secondary_code_0", resourceCulture);
            }
        }
        
        internal static string Drive_can_write_this_density {
            get {
                return ResourceManager.GetString("Drive_can_write_this_density", resourceCulture);
            }
        }
        
        internal static string This_descriptor_is_duplicated {
            get {
                return ResourceManager.GetString("This_descriptor_is_duplicated", resourceCulture);
            }
        }
        
        internal static string This_is_the_default_density_on_the_drive {
            get {
                return ResourceManager.GetString("This_is_the_default_density_on_the_drive", resourceCulture);
            }
        }
        
        internal static string Density_has_0_bits_per_mm__with_1_tracks_in_a_2_mm_width_tape {
            get {
                return ResourceManager.GetString("Density_has_0_bits_per_mm__with_1_tracks_in_a_2_mm_width_tape", resourceCulture);
            }
        }
        
        internal static string Density_maximum_capacity_is_0_megabytes {
            get {
                return ResourceManager.GetString("Density_maximum_capacity_is_0_megabytes", resourceCulture);
            }
        }
        
        internal static string Density_description_0 {
            get {
                return ResourceManager.GetString("Density_description_0", resourceCulture);
            }
        }
        
        internal static string Primary_code_0 {
            get {
                return ResourceManager.GetString("Primary_code_0", resourceCulture);
            }
        }
        
        internal static string Medium_supports_following_density_codes {
            get {
                return ResourceManager.GetString("Medium_supports_following_density_codes", resourceCulture);
            }
        }
        
        internal static string Medium_type_0_defined_by_1 {
            get {
                return ResourceManager.GetString("Medium_type_0_defined_by_1", resourceCulture);
            }
        }
        
        internal static string Medium_type_code_0 {
            get {
                return ResourceManager.GetString("Medium_type_code_0", resourceCulture);
            }
        }
        
        internal static string Medium_has_a_nominal_length_of_0_m_in_a_1_mm_width_tape {
            get {
                return ResourceManager.GetString("Medium_has_a_nominal_length_of_0_m_in_a_1_mm_width_tape", resourceCulture);
            }
        }
        
        internal static string Medium_description_0 {
            get {
                return ResourceManager.GetString("Medium_description_0", resourceCulture);
            }
        }
        
        internal static string SCSI_Implemented_operating_definitions {
            get {
                return ResourceManager.GetString("SCSI_Implemented_operating_definitions", resourceCulture);
            }
        }
        
        internal static string Default_operating_definition_0 {
            get {
                return ResourceManager.GetString("Default_operating_definition_0", resourceCulture);
            }
        }
        
        internal static string Current_operating_definition_0 {
            get {
                return ResourceManager.GetString("Current_operating_definition_0", resourceCulture);
            }
        }
        
        internal static string There_are_no_supported_definitions {
            get {
                return ResourceManager.GetString("There_are_no_supported_definitions", resourceCulture);
            }
        }
        
        internal static string Supported_operating_definitions {
            get {
                return ResourceManager.GetString("Supported_operating_definitions", resourceCulture);
            }
        }
        
        internal static string SCSI_Device_identification {
            get {
                return ResourceManager.GetString("SCSI_Device_identification", resourceCulture);
            }
        }
        
        internal static string There_are_no_identifiers {
            get {
                return ResourceManager.GetString("There_are_no_identifiers", resourceCulture);
            }
        }
        
        internal static string Automation_Drive_Interface_Transport {
            get {
                return ResourceManager.GetString("Automation_Drive_Interface_Transport", resourceCulture);
            }
        }
        
        internal static string AT_Attachment_Interface__ATA_ATAPI_ {
            get {
                return ResourceManager.GetString("AT_Attachment_Interface__ATA_ATAPI_", resourceCulture);
            }
        }
        
        internal static string Fibre_Channel {
            get {
                return ResourceManager.GetString("Fibre_Channel", resourceCulture);
            }
        }
        
        internal static string IEEE_1394 {
            get {
                return ResourceManager.GetString("IEEE_1394", resourceCulture);
            }
        }
        
        internal static string Internet_SCSI {
            get {
                return ResourceManager.GetString("Internet_SCSI", resourceCulture);
            }
        }
        
        internal static string no_specific_protocol {
            get {
                return ResourceManager.GetString("no_specific_protocol", resourceCulture);
            }
        }
        
        internal static string PCI_Express {
            get {
                return ResourceManager.GetString("PCI_Express", resourceCulture);
            }
        }
        
        internal static string SCSI_Remote_Direct_Memory_Access {
            get {
                return ResourceManager.GetString("SCSI_Remote_Direct_Memory_Access", resourceCulture);
            }
        }
        
        internal static string Serial_Attachment_SCSI {
            get {
                return ResourceManager.GetString("Serial_Attachment_SCSI", resourceCulture);
            }
        }
        
        internal static string Parallel_SCSI {
            get {
                return ResourceManager.GetString("Parallel_SCSI", resourceCulture);
            }
        }
        
        internal static string SCSI_over_PCI_Express {
            get {
                return ResourceManager.GetString("SCSI_over_PCI_Express", resourceCulture);
            }
        }
        
        internal static string SSA {
            get {
                return ResourceManager.GetString("SSA", resourceCulture);
            }
        }
        
        internal static string USB_Attached_SCSI {
            get {
                return ResourceManager.GetString("USB_Attached_SCSI", resourceCulture);
            }
        }
        
        internal static string unknown_code_protocol_0 {
            get {
                return ResourceManager.GetString("unknown_code_protocol_0", resourceCulture);
            }
        }
        
        internal static string Descriptor_refers_to_0_protocol {
            get {
                return ResourceManager.GetString("Descriptor_refers_to_0_protocol", resourceCulture);
            }
        }
        
        internal static string Vendor_descriptor_contains_0 {
            get {
                return ResourceManager.GetString("Vendor_descriptor_contains_0", resourceCulture);
            }
        }
        
        internal static string Vendor_descriptor_contains_binary_data_hex_0 {
            get {
                return ResourceManager.GetString("Vendor_descriptor_contains_binary_data_hex_0", resourceCulture);
            }
        }
        
        internal static string Vendor_descriptor_contains_unknown_kind_1_of_data_hex_0 {
            get {
                return ResourceManager.GetString("Vendor_descriptor_contains_unknown_kind_1_of_data_hex_0", resourceCulture);
            }
        }
        
        internal static string Inquiry_descriptor_contains_0 {
            get {
                return ResourceManager.GetString("Inquiry_descriptor_contains_0", resourceCulture);
            }
        }
        
        internal static string Inquiry_descriptor_contains_binary_data_hex_0 {
            get {
                return ResourceManager.GetString("Inquiry_descriptor_contains_binary_data_hex_0", resourceCulture);
            }
        }
        
        internal static string Inquiry_descriptor_contains_unknown_kind_1_of_data_hex_0 {
            get {
                return ResourceManager.GetString("Inquiry_descriptor_contains_unknown_kind_1_of_data_hex_0", resourceCulture);
            }
        }
        
        internal static string IEEE_EUI_64_0 {
            get {
                return ResourceManager.GetString("IEEE_EUI_64_0", resourceCulture);
            }
        }
        
        internal static string IEEE_EUI_64_0_X2 {
            get {
                return ResourceManager.GetString("IEEE_EUI_64_0_X2", resourceCulture);
            }
        }
        
        internal static string NAA_0 {
            get {
                return ResourceManager.GetString("NAA_0", resourceCulture);
            }
        }
        
        internal static string NAA_0_X2 {
            get {
                return ResourceManager.GetString("NAA_0_X2", resourceCulture);
            }
        }
        
        internal static string Relative_target_port_identifier_0 {
            get {
                return ResourceManager.GetString("Relative_target_port_identifier_0", resourceCulture);
            }
        }
        
        internal static string Target_group_identifier_0 {
            get {
                return ResourceManager.GetString("Target_group_identifier_0", resourceCulture);
            }
        }
        
        internal static string Logical_unit_group_identifier_0 {
            get {
                return ResourceManager.GetString("Logical_unit_group_identifier_0", resourceCulture);
            }
        }
        
        internal static string MD5_logical_unit_identifier_0 {
            get {
                return ResourceManager.GetString("MD5_logical_unit_identifier_0", resourceCulture);
            }
        }
        
        internal static string MD5_logical_unit_identifier_0_x2 {
            get {
                return ResourceManager.GetString("MD5_logical_unit_identifier_0_x2", resourceCulture);
            }
        }
        
        internal static string SCSI_name_string_identifier_0 {
            get {
                return ResourceManager.GetString("SCSI_name_string_identifier_0", resourceCulture);
            }
        }
        
        internal static string SCSI_name_string_identifier_hex_0 {
            get {
                return ResourceManager.GetString("SCSI_name_string_identifier_hex_0", resourceCulture);
            }
        }
        
        internal static string Protocol_Automation_Drive_Interface_Transport_specific_descriptor_with_unknown_format_hex_0 {
            get {
                return ResourceManager.GetString("Protocol_Automation_Drive_Interface_Transport_specific_descriptor_with_unknown_format_h" +
                        "ex_0", resourceCulture);
            }
        }
        
        internal static string Protocol_ATA_ATAPI_specific_descriptor_with_unknown_format_hex_0 {
            get {
                return ResourceManager.GetString("Protocol_ATA_ATAPI_specific_descriptor_with_unknown_format_hex_0", resourceCulture);
            }
        }
        
        internal static string Protocol_Fibre_Channel_specific_descriptor_with_unknown_format_hex_0 {
            get {
                return ResourceManager.GetString("Protocol_Fibre_Channel_specific_descriptor_with_unknown_format_hex_0", resourceCulture);
            }
        }
        
        internal static string Protocol_IEEE_1394_specific_descriptor_with_unknown_format_hex_0 {
            get {
                return ResourceManager.GetString("Protocol_IEEE_1394_specific_descriptor_with_unknown_format_hex_0", resourceCulture);
            }
        }
        
        internal static string Protocol_Internet_SCSI_specific_descriptor_with_unknown_format_hex_0 {
            get {
                return ResourceManager.GetString("Protocol_Internet_SCSI_specific_descriptor_with_unknown_format_hex_0", resourceCulture);
            }
        }
        
        internal static string Protocol_unknown_specific_descriptor_with_unknown_format_hex_0 {
            get {
                return ResourceManager.GetString("Protocol_unknown_specific_descriptor_with_unknown_format_hex_0", resourceCulture);
            }
        }
        
        internal static string Protocol_PCI_Express_specific_descriptor_with_unknown_format_hex_0 {
            get {
                return ResourceManager.GetString("Protocol_PCI_Express_specific_descriptor_with_unknown_format_hex_0", resourceCulture);
            }
        }
        
        internal static string Protocol_SCSI_Remote_Direct_Memory_Access_specific_descriptor_with_unknown_format_hex_0 {
            get {
                return ResourceManager.GetString("Protocol_SCSI_Remote_Direct_Memory_Access_specific_descriptor_with_unknown_format_hex" +
                        "_0", resourceCulture);
            }
        }
        
        internal static string Protocol_Serial_Attachment_SCSI_specific_descriptor_with_unknown_format_hex_0 {
            get {
                return ResourceManager.GetString("Protocol_Serial_Attachment_SCSI_specific_descriptor_with_unknown_format_hex_0", resourceCulture);
            }
        }
        
        internal static string Protocol_Parallel_SCSI_specific_descriptor_with_unknown_format_hex_0 {
            get {
                return ResourceManager.GetString("Protocol_Parallel_SCSI_specific_descriptor_with_unknown_format_hex_0", resourceCulture);
            }
        }
        
        internal static string Protocol_SSA_specific_descriptor_with_unknown_format_hex_0 {
            get {
                return ResourceManager.GetString("Protocol_SSA_specific_descriptor_with_unknown_format_hex_0", resourceCulture);
            }
        }
    }
}
