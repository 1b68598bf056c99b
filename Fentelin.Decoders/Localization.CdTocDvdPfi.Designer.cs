namespace Fentelin.Decoders {
    internal partial class Localization {
        
        internal static string Subchannel_PrettifyQ_0_1_2_LBA_3_4_area_5_6_7_Q_mode_8_position_9_10_11_LBA_12_track_13_starts_at_14_15_16_LBA_17_Q_CRC_18_19_20_R_W_21 {
            get {
                return ResourceManager.GetString("Subchannel_PrettifyQ_0_1_2_LBA_3_4_area_5_6_7_Q_mode_8_position_9_10_11_LBA_12_track_13_starts_at_14_15_16_LBA_17_Q_CRC_18_19_20_R_W_21", resourceCulture);
            }
        }
        
        internal static string Subchannel_PrettifyQ_corrupted_pause {
            get {
                return ResourceManager.GetString("Subchannel_PrettifyQ_corrupted_pause", resourceCulture);
            }
        }
        
        internal static string Subchannel_PrettifyQ_pause {
            get {
                return ResourceManager.GetString("Subchannel_PrettifyQ_pause", resourceCulture);
            }
        }
        
        internal static string Subchannel_PrettifyQ_not_pause {
            get {
                return ResourceManager.GetString("Subchannel_PrettifyQ_not_pause", resourceCulture);
            }
        }
        
        internal static string Subchannel_PrettifyQ_OK {
            get {
                return ResourceManager.GetString("Subchannel_PrettifyQ_OK", resourceCulture);
            }
        }
        
        internal static string Subchannel_PrettifyQ_BAD {
            get {
                return ResourceManager.GetString("Subchannel_PrettifyQ_BAD", resourceCulture);
            }
        }
        
        internal static string Subchannel_PrettifyQ_empty {
            get {
                return ResourceManager.GetString("Subchannel_PrettifyQ_empty", resourceCulture);
            }
        }
        
        internal static string Subchannel_PrettifyQ_not_empty {
            get {
                return ResourceManager.GetString("Subchannel_PrettifyQ_not_empty", resourceCulture);
            }
        }
        
        internal static string Subchannel_PrettifyQ_CD_DA_CD_ROM {
            get {
                return ResourceManager.GetString("Subchannel_PrettifyQ_CD_DA_CD_ROM", resourceCulture);
            }
        }
        
        internal static string Subchannel_PrettifyQ_CD_i {
            get {
                return ResourceManager.GetString("Subchannel_PrettifyQ_CD_i", resourceCulture);
            }
        }
        
        internal static string Subchannel_PrettifyQ_CD_ROM_XA {
            get {
                return ResourceManager.GetString("Subchannel_PrettifyQ_CD_ROM_XA", resourceCulture);
            }
        }
        
        internal static string Subchannel_PrettifyQ_unknown_0 {
            get {
                return ResourceManager.GetString("Subchannel_PrettifyQ_unknown_0", resourceCulture);
            }
        }
        
        internal static string Subchannel_PrettifyQ_0_1_2_LBA_3_4_area_5_6_7_Q_mode_8_position_9_10_11_LBA_12_track_13_is_first_program_area_track_in_14_format_Q_CRC_15_16_17_R_W_18 {
            get {
                return ResourceManager.GetString("Subchannel_PrettifyQ_0_1_2_LBA_3_4_area_5_6_7_Q_mode_8_position_9_10_11_LBA_12_track_13_is_first_program_area_track_in_14_format_Q_CRC_15_16_17_R_W_18", resourceCulture);
            }
        }
        
        internal static string Subchannel_PrettifyQ_0_1_2_LBA_3_4_area_5_6_7_Q_mode_8_position_9_10_11_LBA_12_track_13_is_last_program_area_track_Q_CRC_14_15_16_R_W_17 {
            get {
                return ResourceManager.GetString("Subchannel_PrettifyQ_0_1_2_LBA_3_4_area_5_6_7_Q_mode_8_position_9_10_11_LBA_12_track_13_is_last_program_area_track_Q_CRC_14_15_16_R_W_17", resourceCulture);
            }
        }
        
        internal static string Subchannel_PrettifyQ_0_1_2_LBA_3_4_area_5_6_7_Q_mode_8_MCN_9_frame_10_CRC_11_12_13_R_W_14 {
            get {
                return ResourceManager.GetString("Subchannel_PrettifyQ_0_1_2_LBA_3_4_area_5_6_7_Q_mode_8_MCN_9_frame_10_CRC_11_12_13_R_W_14", resourceCulture);
            }
        }
        
        internal static string Subchannel_PrettifyQ_0_1_2_LBA_3_4_area_5_6_7_Q_8_9_10_11_12_13_14_15_16_17_CRC_18_19_20_R_W_21 {
            get {
                return ResourceManager.GetString("Subchannel_PrettifyQ_0_1_2_LBA_3_4_area_5_6_7_Q_8_9_10_11_12_13_14_15_16_17_CRC_18_19_20" +
                        "_R_W_21", resourceCulture);
            }
        }
        
        internal static string Subchannel_PrettifyQ_0_1_2_LBA_3_4_area_5_6_7_Q_mode_8_skip_interval_start_time_9_10_11_skip_interval_stop_time_12_13_14_CRC_15_16_17_R_W_18 {
            get {
                return ResourceManager.GetString("Subchannel_PrettifyQ_0_1_2_LBA_3_4_area_5_6_7_Q_mode_8_skip_interval_start_time_9_10_11_s" +
                        "kip_interval_stop_time_12_13_14_CRC_15_16_17_R_W_18", resourceCulture);
            }
        }
        
        internal static string Subchannel_PrettifyQ_0_1_2_LBA_3_4_area_5_6_7_Q_mode_8_next_program_area_can_start_at_9_10_11_LBA_12_last_session_13_mode_5_pointers_CRC_14_15_16_R_W_17 {
            get {
                return ResourceManager.GetString("Subchannel_PrettifyQ_0_1_2_LBA_3_4_area_5_6_7_Q_mode_8_next_program_area_can_start_at_9_10" +
                        "_11_LBA_12_last_session_13_mode_5_pointers_CRC_14_15_16_R_W_17", resourceCulture);
            }
        }
        
        internal static string Subchannel_PrettifyQ_0_1_2_LBA_3_4_area_5_6_7_Q_mode_8_next_program_area_can_start_at_9_10_11_LBA_12_maximum_Lead_out_at_13_14_15_LBA_16_17_mode_5_pointers_CRC_18_19_20_R_W_21 {
            get {
                return ResourceManager.GetString("Subchannel_PrettifyQ_0_1_2_LBA_3_4_area_5_6_7_Q_mode_8_next_program_area_can_start_at_9_10" +
                        "_11_LBA_12_maximum_Lead_out_at_13_14_15_LBA_16_17_mode_5_pointers_CRC_18_19_20_R_W_21", resourceCulture);
            }
        }
        
        internal static string Subchannel_PrettifyQ_0_1_2_LBA_3_4_area_5_6_7_Q_mode_8_9_skip_interval_pointers_10_skip_track_assignments_CRC_11_12_13_R_W_14 {
            get {
                return ResourceManager.GetString("Subchannel_PrettifyQ_0_1_2_LBA_3_4_area_5_6_7_Q_mode_8_9_skip_interval_pointers_10_skip_tr" +
                        "ack_assignments_CRC_11_12_13_R_W_14", resourceCulture);
            }
        }
        
        internal static string Subchannel_PrettifyQ_0_1_2_LBA_3_4_area_5_6_7_Q_mode_8_ATIP_values_9_10_11_first_disc_Lead_in_starts_at_12_13_14_LBA_15_CRC_16_17_18_R_W_19 {
            get {
                return ResourceManager.GetString("Subchannel_PrettifyQ_0_1_2_LBA_3_4_area_5_6_7_Q_mode_8_ATIP_values_9_10_11_first_disc_Lead" +
                        "_in_starts_at_12_13_14_LBA_15_CRC_16_17_18_R_W_19", resourceCulture);
            }
        }
        
        internal static string Subchannel_PrettifyQ_0_1_2_LBA_3_4_area_5_6_7_Q_mode_8_tracks_9_to_be_skipped_CRC_10_11_12_R_W_13 {
            get {
                return ResourceManager.GetString("Subchannel_PrettifyQ_0_1_2_LBA_3_4_area_5_6_7_Q_mode_8_tracks_9_to_be_skipped_CRC_10_11_12" +
                        "_R_W_13", resourceCulture);
            }
        }
        
        internal static string Subchannel_PrettifyQ_Lead_out {
            get {
                return ResourceManager.GetString("Subchannel_PrettifyQ_Lead_out", resourceCulture);
            }
        }
        
        internal static string Subchannel_PrettifyQ_Program {
            get {
                return ResourceManager.GetString("Subchannel_PrettifyQ_Program", resourceCulture);
            }
        }
        
        internal static string Subchannel_PrettifyQ_0_D2_1_2_LBA_3_4_area_5_6_7_Q_mode_8_position_track_9_index_10_relative_position_11_12_13_LBA_14_absolute_position_15_16_17_LBA_18_Q_CRC_19_20_21_R_W_22 {
            get {
                return ResourceManager.GetString("Subchannel_PrettifyQ_0_D2_1_2_LBA_3_4_area_5_6_7_Q_mode_8_position_track_9_index_10_relat" +
                        "ive_position_11_12_13_LBA_14_absolute_position_15_16_17_LBA_18_Q_CRC_19_20_21" +
                        "_R_W_22", resourceCulture);
            }
        }
        
        internal static string Subchannel_PrettifyQ_0_1_2_LBA_3_4_area_5_6_7_Q_mode_8_ISRC_9_frame_10_CRC_11_12_13_R_W_14 {
            get {
                return ResourceManager.GetString("Subchannel_PrettifyQ_0_1_2_LBA_3_4_area_5_6_7_Q_mode_8_ISRC_9_frame_10_CRC_11_12_13_R_W_1" +
                        "4", resourceCulture);
            }
        }
        
        internal static string Expected_CD_TOC_size_0_bytes_is_not_received_size_1_bytes_not_decoding {
            get {
                return ResourceManager.GetString("Expected_CD_TOC_size_0_bytes_is_not_received_size_1_bytes_not_decoding", resourceCulture);
            }
        }
        
        internal static string First_track_number_in_first_complete_session_0 {
            get {
                return ResourceManager.GetString("First_track_number_in_first_complete_session_0", resourceCulture);
            }
        }
        
        internal static string Last_track_number_in_last_complete_session_0 {
            get {
                return ResourceManager.GetString("Last_track_number_in_last_complete_session_0", resourceCulture);
            }
        }
        
        internal static string Track_number_Lead_Out {
            get {
                return ResourceManager.GetString("Track_number_Lead_Out", resourceCulture);
            }
        }
        
        internal static string Track_number_0 {
            get {
                return ResourceManager.GetString("Track_number_0", resourceCulture);
            }
        }
        
        internal static string Q_subchannel_stores_track_pointer {
            get {
                return ResourceManager.GetString("Q_subchannel_stores_track_pointer", resourceCulture);
            }
        }
        
        internal static string Q_subchannel_stores_video_track_pointer {
            get {
                return ResourceManager.GetString("Q_subchannel_stores_video_track_pointer", resourceCulture);
            }
        }
        
        internal static string Q_subchannel_mode_0 {
            get {
                return ResourceManager.GetString("Q_subchannel_mode_0", resourceCulture);
            }
        }
        
        internal static string Disc_surface_is_set_to_write_protected_status {
            get {
                return ResourceManager.GetString("Disc_surface_is_set_to_write_protected_status", resourceCulture);
            }
        }
        
        internal static string Disc_comes_in_a_cartridge {
            get {
                return ResourceManager.GetString("Disc_comes_in_a_cartridge", resourceCulture);
            }
        }
        
        internal static string Disc_has_been_extracted_from_the_cartridge {
            get {
                return ResourceManager.GetString("Disc_has_been_extracted_from_the_cartridge", resourceCulture);
            }
        }
        
        internal static string Cartridge_is_set_to_write_protected {
            get {
                return ResourceManager.GetString("Cartridge_is_set_to_write_protected", resourceCulture);
            }
        }
        
        internal static string Disc_shall_not_be_written_without_a_cartridge {
            get {
                return ResourceManager.GetString("Disc_shall_not_be_written_without_a_cartridge", resourceCulture);
            }
        }
        
        internal static string Disc_may_be_written_without_a_cartridge {
            get {
                return ResourceManager.GetString("Disc_may_be_written_without_a_cartridge", resourceCulture);
            }
        }
        
        internal static string Unknown_disc_type_id_0 {
            get {
                return ResourceManager.GetString("Unknown_disc_type_id_0", resourceCulture);
            }
        }
        
        internal static string Disc_is_write_inhibited_because_it_has_been_extracted_from_the_cartridge {
            get {
                return ResourceManager.GetString("Disc_is_write_inhibited_because_it_has_been_extracted_from_the_cartridge", resourceCulture);
            }
        }
        
        internal static string Disc_is_write_inhibited_for_an_unspecified_reason {
            get {
                return ResourceManager.GetString("Disc_is_write_inhibited_for_an_unspecified_reason", resourceCulture);
            }
        }
        
        internal static string Disc_has_unknown_reason_0_for_write_inhibition {
            get {
                return ResourceManager.GetString("Disc_has_unknown_reason_0_for_write_inhibition", resourceCulture);
            }
        }
        
        internal static string No_drive_region_setting {
            get {
                return ResourceManager.GetString("No_drive_region_setting", resourceCulture);
            }
        }
        
        internal static string Drive_region_is_set {
            get {
                return ResourceManager.GetString("Drive_region_is_set", resourceCulture);
            }
        }
        
        internal static string Drive_region_is_set_with_additional_restrictions_required_to_make_a_change {
            get {
                return ResourceManager.GetString("Drive_region_is_set_with_additional_restrictions_required_to_make_a_change", resourceCulture);
            }
        }
        
        internal static string Drive_region_has_been_set_permanently_but_may_be_reset_by_the_vendor_if_necessary {
            get {
                return ResourceManager.GetString("Drive_region_has_been_set_permanently_but_may_be_reset_by_the_vendor_if_necessary", resourceCulture);
            }
        }
        
        internal static string Drive_has_0_vendor_resets_available {
            get {
                return ResourceManager.GetString("Drive_has_0_vendor_resets_available", resourceCulture);
            }
        }
        
        internal static string Drive_has_0_user_controlled_changes_available {
            get {
                return ResourceManager.GetString("Drive_has_0_user_controlled_changes_available", resourceCulture);
            }
        }
        
        internal static string Drive_has_no_region_set {
            get {
                return ResourceManager.GetString("Drive_has_no_region_set", resourceCulture);
            }
        }
        
        internal static string Drive_is_region_free {
            get {
                return ResourceManager.GetString("Drive_is_region_free", resourceCulture);
            }
        }
        
        internal static string Drive_has_the_following_regions_set {
            get {
                return ResourceManager.GetString("Drive_has_the_following_regions_set", resourceCulture);
            }
        }
        
        internal static string The_Logical_Unit_does_not_enforce_Region_Playback_Controls_RPC {
            get {
                return ResourceManager.GetString("The_Logical_Unit_does_not_enforce_Region_Playback_Controls_RPC", resourceCulture);
            }
        }
        
        internal static string The_Logical_Unit_shall_adhere_to_the_specification_and_all_requirements_of_the_CSS_license_agreement_concerning_RPC {
            get {
                return ResourceManager.GetString("The_Logical_Unit_shall_adhere_to_the_specification_and_all_requirements_of_the_CSS_licens" +
                        "e_agreement_concerning_RPC", resourceCulture);
            }
        }
        
        internal static string The_Logical_Unit_uses_an_unknown_region_enforcement_scheme {
            get {
                return ResourceManager.GetString("The_Logical_Unit_uses_an_unknown_region_enforcement_scheme", resourceCulture);
            }
        }
        
        internal static string Disc_has_no_encryption {
            get {
                return ResourceManager.GetString("Disc_has_no_encryption", resourceCulture);
            }
        }
        
        internal static string Disc_is_encrypted_using_CSS_or_CPPM {
            get {
                return ResourceManager.GetString("Disc_is_encrypted_using_CSS_or_CPPM", resourceCulture);
            }
        }
        
        internal static string Disc_is_encrypted_using_CPRM {
            get {
                return ResourceManager.GetString("Disc_is_encrypted_using_CPRM", resourceCulture);
            }
        }
        
        internal static string Disc_is_encrypted_using_AACS {
            get {
                return ResourceManager.GetString("Disc_is_encrypted_using_AACS", resourceCulture);
            }
        }
        
        internal static string Disc_is_encrypted_using_unknown_algorithm_with_ID_0 {
            get {
                return ResourceManager.GetString("Disc_is_encrypted_using_unknown_algorithm_with_ID_0", resourceCulture);
            }
        }
        
        internal static string Disc_cannot_be_played_in_any_region_at_all {
            get {
                return ResourceManager.GetString("Disc_cannot_be_played_in_any_region_at_all", resourceCulture);
            }
        }
        
        internal static string Disc_can_be_played_in_any_region {
            get {
                return ResourceManager.GetString("Disc_can_be_played_in_any_region", resourceCulture);
            }
        }
        
        internal static string Disc_can_be_played_in_the_following_regions {
            get {
                return ResourceManager.GetString("Disc_can_be_played_in_the_following_regions", resourceCulture);
            }
        }
        
        internal static string Formatting_in_progress {
            get {
                return ResourceManager.GetString("Formatting_in_progress", resourceCulture);
            }
        }
        
        internal static string Formatting_is_only_using_partial_certification {
            get {
                return ResourceManager.GetString("Formatting_is_only_using_partial_certification", resourceCulture);
            }
        }
        
        internal static string Only_a_group_is_being_formatted {
            get {
                return ResourceManager.GetString("Only_a_group_is_being_formatted", resourceCulture);
            }
        }
        
        internal static string Disc_has_been_certified_by_a_user {
            get {
                return ResourceManager.GetString("Disc_has_been_certified_by_a_user", resourceCulture);
            }
        }
        
        internal static string Disc_has_been_certified_by_a_manufacturer {
            get {
                return ResourceManager.GetString("Disc_has_been_certified_by_a_manufacturer", resourceCulture);
            }
        }
        
        internal static string DDS_has_been_updated_0_times {
            get {
                return ResourceManager.GetString("DDS_has_been_updated_0_times", resourceCulture);
            }
        }
        
        internal static string Group_0_is_being_formatted {
            get {
                return ResourceManager.GetString("Group_0_is_being_formatted", resourceCulture);
            }
        }
        
        internal static string Group_0_is_being_certified_partially {
            get {
                return ResourceManager.GetString("Group_0_is_being_certified_partially", resourceCulture);
            }
        }
        
        internal static string Group_0_has_been_certified_by_an_user {
            get {
                return ResourceManager.GetString("Group_0_has_been_certified_by_an_user", resourceCulture);
            }
        }
        
        internal static string Disc_has_0_zones {
            get {
                return ResourceManager.GetString("Disc_has_0_zones", resourceCulture);
            }
        }
        
        internal static string Primary_Spare_Area_stats_at_PSN_0_and_ends_at_PSN_1_inclusively {
            get {
                return ResourceManager.GetString("Primary_Spare_Area_stats_at_PSN_0_and_ends_at_PSN_1_inclusively", resourceCulture);
            }
        }
        
        internal static string LSN_zero_is_at_PSN_0 {
            get {
                return ResourceManager.GetString("LSN_zero_is_at_PSN_0", resourceCulture);
            }
        }
        
        internal static string Zone_0_starts_at_LSN_1 {
            get {
                return ResourceManager.GetString("Zone_0_starts_at_LSN_1", resourceCulture);
            }
        }
        
        internal static string unknown_size_identifier_0 {
            get {
                return ResourceManager.GetString("unknown_size_identifier_0", resourceCulture);
            }
        }
        
        internal static string Disc_is_a_0_1_version_2 {
            get {
                return ResourceManager.GetString("Disc_is_a_0_1_version_2", resourceCulture);
            }
        }
        
        internal static string Disc_claims_conformation_to_ECMA_267 {
            get {
                return ResourceManager.GetString("Disc_claims_conformation_to_ECMA_267", resourceCulture);
            }
        }
        
        internal static string Disc_claims_conformation_to_ECMA_268 {
            get {
                return ResourceManager.GetString("Disc_claims_conformation_to_ECMA_268", resourceCulture);
            }
        }
        
        internal static string Disc_claims_conformation_to_ECMA_272 {
            get {
                return ResourceManager.GetString("Disc_claims_conformation_to_ECMA_272", resourceCulture);
            }
        }
        
        internal static string Disc_claims_conformation_to_ECMA_330 {
            get {
                return ResourceManager.GetString("Disc_claims_conformation_to_ECMA_330", resourceCulture);
            }
        }
        
        internal static string Disc_claims_conformation_to_ECMA_279 {
            get {
                return ResourceManager.GetString("Disc_claims_conformation_to_ECMA_279", resourceCulture);
            }
        }
        
        internal static string Disc_claims_conformation_to_ECMA_359 {
            get {
                return ResourceManager.GetString("Disc_claims_conformation_to_ECMA_359", resourceCulture);
            }
        }
        
        internal static string Disc_claims_conformation_to_ECMA_382 {
            get {
                return ResourceManager.GetString("Disc_claims_conformation_to_ECMA_382", resourceCulture);
            }
        }
        
        internal static string Disc_claims_conformation_to_ECMA_338 {
            get {
                return ResourceManager.GetString("Disc_claims_conformation_to_ECMA_338", resourceCulture);
            }
        }
        
        internal static string Disc_claims_conformation_to_ECMA_384 {
            get {
                return ResourceManager.GetString("Disc_claims_conformation_to_ECMA_384", resourceCulture);
            }
        }
        
        internal static string _60mm {
            get {
                return ResourceManager.GetString("_60mm", resourceCulture);
            }
        }
        
        internal static string invalid_size {
            get {
                return ResourceManager.GetString("invalid_size", resourceCulture);
            }
        }
        
        internal static string Disc_claims_conformation_to_ECMA_365 {
            get {
                return ResourceManager.GetString("Disc_claims_conformation_to_ECMA_365", resourceCulture);
            }
        }
        
        internal static string Disc_claims_conformation_to_ECMA_274 {
            get {
                return ResourceManager.GetString("Disc_claims_conformation_to_ECMA_274", resourceCulture);
            }
        }
        
        internal static string Disc_claims_conformation_to_ECMA_337 {
            get {
                return ResourceManager.GetString("Disc_claims_conformation_to_ECMA_337", resourceCulture);
            }
        }
        
        internal static string Disc_claims_conformation_to_ECMA_371 {
            get {
                return ResourceManager.GetString("Disc_claims_conformation_to_ECMA_371", resourceCulture);
            }
        }
        
        internal static string Disc_claims_conformation_to_ECMA_349 {
            get {
                return ResourceManager.GetString("Disc_claims_conformation_to_ECMA_349", resourceCulture);
            }
        }
        
        internal static string Disc_claims_conformation_to_ECMA_374 {
            get {
                return ResourceManager.GetString("Disc_claims_conformation_to_ECMA_374", resourceCulture);
            }
        }
        
        internal static string Disc_claims_conformation_to_ECMA_364 {
            get {
                return ResourceManager.GetString("Disc_claims_conformation_to_ECMA_364", resourceCulture);
            }
        }
        
        internal static string Disc_is_a_Nintendo_Gamecube_Optical_Disc_GOD {
            get {
                return ResourceManager.GetString("Disc_is_a_Nintendo_Gamecube_Optical_Disc_GOD", resourceCulture);
            }
        }
        
        internal static string Disc_is_a_Nintendo_Wii_Optical_Disc_WOD {
            get {
                return ResourceManager.GetString("Disc_is_a_Nintendo_Wii_Optical_Disc_WOD", resourceCulture);
            }
        }
        
        internal static string unknown_disc_type {
            get {
                return ResourceManager.GetString("unknown_disc_type", resourceCulture);
            }
        }
        
        internal static string _80mm {
            get {
                return ResourceManager.GetString("_80mm", resourceCulture);
            }
        }
        
        internal static string _120mm {
            get {
                return ResourceManager.GetString("_120mm", resourceCulture);
            }
        }
        
        internal static string Disc_book_type_is_0 {
            get {
                return ResourceManager.GetString("Disc_book_type_is_0", resourceCulture);
            }
        }
        
        internal static string Disc_maximum_transfer_rate_is_2_52_Mbit_sec {
            get {
                return ResourceManager.GetString("Disc_maximum_transfer_rate_is_2_52_Mbit_sec", resourceCulture);
            }
        }
        
        internal static string Disc_maximum_transfer_rate_is_5_04_Mbit_sec {
            get {
                return ResourceManager.GetString("Disc_maximum_transfer_rate_is_5_04_Mbit_sec", resourceCulture);
            }
        }
        
        internal static string Disc_maximum_transfer_rate_is_10_08_Mbit_sec {
            get {
                return ResourceManager.GetString("Disc_maximum_transfer_rate_is_10_08_Mbit_sec", resourceCulture);
            }
        }
        
        internal static string Disc_maximum_transfer_rate_is_20_16_Mbit_sec {
            get {
                return ResourceManager.GetString("Disc_maximum_transfer_rate_is_20_16_Mbit_sec", resourceCulture);
            }
        }
        
        internal static string Disc_maximum_transfer_rate_is_30_24_Mbit_sec {
            get {
                return ResourceManager.GetString("Disc_maximum_transfer_rate_is_30_24_Mbit_sec", resourceCulture);
            }
        }
        
        internal static string Disc_maximum_transfer_rate_is_unspecified {
            get {
                return ResourceManager.GetString("Disc_maximum_transfer_rate_is_unspecified", resourceCulture);
            }
        }
        
        internal static string Disc_maximum_transfer_rate_is_specified_by_unknown_key_0 {
            get {
                return ResourceManager.GetString("Disc_maximum_transfer_rate_is_specified_by_unknown_key_0", resourceCulture);
            }
        }
        
        internal static string Disc_has_0_layers {
            get {
                return ResourceManager.GetString("Disc_has_0_layers", resourceCulture);
            }
        }
        
        internal static string Layers_are_in_parallel_track_path {
            get {
                return ResourceManager.GetString("Layers_are_in_parallel_track_path", resourceCulture);
            }
        }
        
        internal static string Layers_are_in_opposite_track_path {
            get {
                return ResourceManager.GetString("Layers_are_in_opposite_track_path", resourceCulture);
            }
        }
        
        internal static string Pitch_size_is_0_267_μm_bit {
            get {
                return ResourceManager.GetString("Pitch_size_is_0_267_μm_bit", resourceCulture);
            }
        }
        
        internal static string Pitch_size_is_0_147_μm_bit {
            get {
                return ResourceManager.GetString("Pitch_size_is_0_147_μm_bit", resourceCulture);
            }
        }
        
        internal static string Pitch_size_is_between_0_409_μm_bit_and_0_435_μm_bit {
            get {
                return ResourceManager.GetString("Pitch_size_is_between_0_409_μm_bit_and_0_435_μm_bit", resourceCulture);
            }
        }
        
        internal static string Pitch_size_is_between_0_140_μm_bit_and_0_148_μm_bit {
            get {
                return ResourceManager.GetString("Pitch_size_is_between_0_140_μm_bit_and_0_148_μm_bit", resourceCulture);
            }
        }
        
        internal static string Pitch_size_is_0_153_μm_bit {
            get {
                return ResourceManager.GetString("Pitch_size_is_0_153_μm_bit", resourceCulture);
            }
        }
        
        internal static string Pitch_size_is_between_0_130_μm_bit_and_0_140_μm_bit {
            get {
                return ResourceManager.GetString("Pitch_size_is_between_0_130_μm_bit_and_0_140_μm_bit", resourceCulture);
            }
        }
        
        internal static string Pitch_size_is_0_353_μm_bit {
            get {
                return ResourceManager.GetString("Pitch_size_is_0_353_μm_bit", resourceCulture);
            }
        }
        
        internal static string Unknown_pitch_size_key_0 {
            get {
                return ResourceManager.GetString("Unknown_pitch_size_key_0", resourceCulture);
            }
        }
        
        internal static string Track_size_is_0_74_μm {
            get {
                return ResourceManager.GetString("Track_size_is_0_74_μm", resourceCulture);
            }
        }
        
        internal static string Track_size_is_0_80_μm {
            get {
                return ResourceManager.GetString("Track_size_is_0_80_μm", resourceCulture);
            }
        }
        
        internal static string Track_size_is_0_615_μm {
            get {
                return ResourceManager.GetString("Track_size_is_0_615_μm", resourceCulture);
            }
        }
        
        internal static string Track_size_is_0_40_μm {
            get {
                return ResourceManager.GetString("Track_size_is_0_40_μm", resourceCulture);
            }
        }
        
        internal static string Track_size_is_0_34_μm {
            get {
                return ResourceManager.GetString("Track_size_is_0_34_μm", resourceCulture);
            }
        }
        
        internal static string Unknown_track_size_key__0_ {
            get {
                return ResourceManager.GetString("Unknown_track_size_key__0_", resourceCulture);
            }
        }
        
        internal static string Data_area_starts_at_PSN_0 {
            get {
                return ResourceManager.GetString("Data_area_starts_at_PSN_0", resourceCulture);
            }
        }
        
        internal static string Data_area_ends_at_PSN_0 {
            get {
                return ResourceManager.GetString("Data_area_ends_at_PSN_0", resourceCulture);
            }
        }
        
        internal static string Layer_zero_ends_at_PSN_0 {
            get {
                return ResourceManager.GetString("Layer_zero_ends_at_PSN_0", resourceCulture);
            }
        }
        
        internal static string Disc_is_empty {
            get {
                return ResourceManager.GetString("Disc_is_empty", resourceCulture);
            }
        }
        
        internal static string Media_attribute_is_0 {
            get {
                return ResourceManager.GetString("Media_attribute_is_0", resourceCulture);
            }
        }
        
        internal static string Disc_shall_be_recorded_with_a_case {
            get {
                return ResourceManager.GetString("Disc_shall_be_recorded_with_a_case", resourceCulture);
            }
        }
        
        internal static string Disc_can_be_recorded_with_or_without_a_case {
            get {
                return ResourceManager.GetString("Disc_can_be_recorded_with_or_without_a_case", resourceCulture);
            }
        }
        
        internal static string Unknown_DVD_RAM_case_type_key_0 {
            get {
                return ResourceManager.GetString("Unknown_DVD_RAM_case_type_key_0", resourceCulture);
            }
        }
        
        internal static string Disc_manufacturer_is_0 {
            get {
                return ResourceManager.GetString("Disc_manufacturer_is_0", resourceCulture);
            }
        }
        
        internal static string Disc_manufacturer_supplementary_information_is_0 {
            get {
                return ResourceManager.GetString("Disc_manufacturer_supplementary_information_is_0", resourceCulture);
            }
        }
        
        internal static string Current_Border_Out_first_sector_is_PSN_0 {
            get {
                return ResourceManager.GetString("Current_Border_Out_first_sector_is_PSN_0", resourceCulture);
            }
        }
        
        internal static string Next_Border_In_first_sector_is_PSN_0 {
            get {
                return ResourceManager.GetString("Next_Border_In_first_sector_is_PSN_0", resourceCulture);
            }
        }
        
        internal static string Disc_contains_extended_information_for_VCPS {
            get {
                return ResourceManager.GetString("Disc_contains_extended_information_for_VCPS", resourceCulture);
            }
        }
        
        internal static string Disc_media_type_is_0 {
            get {
                return ResourceManager.GetString("Disc_media_type_is_0", resourceCulture);
            }
        }
        
        internal static string Disc_product_revision_is_0 {
            get {
                return ResourceManager.GetString("Disc_product_revision_is_0", resourceCulture);
            }
        }
        
        internal static string Current_RMD_in_extra_Border_zone_starts_at_PSN_0 {
            get {
                return ResourceManager.GetString("Current_RMD_in_extra_Border_zone_starts_at_PSN_0", resourceCulture);
            }
        }
        
        internal static string PFI_in_extra_Border_zone_starts_at_PSN_0 {
            get {
                return ResourceManager.GetString("PFI_in_extra_Border_zone_starts_at_PSN_0", resourceCulture);
            }
        }
        
        internal static string Control_Data_Zone_is_pre_recorded {
            get {
                return ResourceManager.GetString("Control_Data_Zone_is_pre_recorded", resourceCulture);
            }
        }
        
        internal static string Lead_In_is_pre_recorded {
            get {
                return ResourceManager.GetString("Lead_In_is_pre_recorded", resourceCulture);
            }
        }
        
        internal static string Lead_Out_is_pre_recorded {
            get {
                return ResourceManager.GetString("Lead_Out_is_pre_recorded", resourceCulture);
            }
        }
        
        internal static string Disc_for_unrestricted_use {
            get {
                return ResourceManager.GetString("Disc_for_unrestricted_use", resourceCulture);
            }
        }
    }
}
