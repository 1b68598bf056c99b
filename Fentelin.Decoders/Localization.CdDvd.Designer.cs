namespace Fentelin.Decoders {
    internal partial class Localization {
        internal static string Disc_subtype_0 {
            get {
                return ResourceManager.GetString("Disc_subtype_0", resourceCulture);
            }
        }
        internal static string Indicative_target_writing_power_0 {
            get {
                return ResourceManager.GetString("Indicative_target_writing_power_0", resourceCulture);
            }
        }
        internal static string Reference_speed_0 {
            get {
                return ResourceManager.GetString("Reference_speed_0", resourceCulture);
            }
        }
        internal static string Lead_in_starts_at_0 {
            get {
                return ResourceManager.GetString("Lead_in_starts_at_0", resourceCulture);
            }
        }
        internal static string Last_possible_lead_out_starts_at_0 {
            get {
                return ResourceManager.GetString("Last_possible_lead_out_starts_at_0", resourceCulture);
            }
        }
        internal static string Track_0_title_1 {
            get {
                return ResourceManager.GetString("Track_0_title_1", resourceCulture);
            }
        }
        internal static string Track_0_performer_1 {
            get {
                return ResourceManager.GetString("Track_0_performer_1", resourceCulture);
            }
        }
        internal static string Track_0_songwriter_1 {
            get {
                return ResourceManager.GetString("Track_0_songwriter_1", resourceCulture);
            }
        }
        internal static string Track_0_composer_1 {
            get {
                return ResourceManager.GetString("Track_0_composer_1", resourceCulture);
            }
        }
        internal static string Track_0_arranger_1 {
            get {
                return ResourceManager.GetString("Track_0_arranger_1", resourceCulture);
            }
        }
        internal static string Track_0_message_1 {
            get {
                return ResourceManager.GetString("Track_0_message_1", resourceCulture);
            }
        }
        internal static string Track_0_UPC_EAN_or_ISRC_1 {
            get {
                return ResourceManager.GetString("Track_0_UPC_EAN_or_ISRC_1", resourceCulture);
            }
        }
        internal static string Disc_is_incomplete {
            get {
                return ResourceManager.GetString("Disc_is_incomplete", resourceCulture);
            }
        }
        internal static string Disc_is_finalized {
            get {
                return ResourceManager.GetString("Disc_is_finalized", resourceCulture);
            }
        }
        internal static string Disc_is_random_access {
            get {
                return ResourceManager.GetString("Disc_is_random_access", resourceCulture);
            }
        }
        internal static string Last_session_is_empty {
            get {
                return ResourceManager.GetString("Last_session_is_empty", resourceCulture);
            }
        }
        internal static string Last_session_is_incomplete {
            get {
                return ResourceManager.GetString("Last_session_is_incomplete", resourceCulture);
            }
        }
        internal static string Last_session_is_damaged {
            get {
                return ResourceManager.GetString("Last_session_is_damaged", resourceCulture);
            }
        }
        internal static string Last_session_is_complete {
            get {
                return ResourceManager.GetString("Last_session_is_complete", resourceCulture);
            }
        }
        internal static string Disc_has_0_sessions_first_track_1_last_session_tracks_2_to_3 {
            get {
                return ResourceManager.GetString("Disc_has_0_sessions_first_track_1_last_session_tracks_2_to_3", resourceCulture);
            }
        }
        internal static string Disc_type_0 {
            get {
                return ResourceManager.GetString("Disc_type_0", resourceCulture);
            }
        }
        internal static string Disc_identification_0 {
            get {
                return ResourceManager.GetString("Disc_identification_0", resourceCulture);
            }
        }
        internal static string Disc_bar_code_0 {
            get {
                return ResourceManager.GetString("Disc_bar_code_0", resourceCulture);
            }
        }
        internal static string First_complete_session_0_last_complete_session_1 {
            get {
                return ResourceManager.GetString("First_complete_session_0_last_complete_session_1", resourceCulture);
            }
        }
        internal static string Session_0 {
            get {
                return ResourceManager.GetString("Session_0", resourceCulture);
            }
        }
        internal static string Track_0_starts_at_1 {
            get {
                return ResourceManager.GetString("Track_0_starts_at_1", resourceCulture);
            }
        }
        internal static string First_track_0_disc_type_1 {
            get {
                return ResourceManager.GetString("First_track_0_disc_type_1", resourceCulture);
            }
        }
        internal static string Last_track_0 {
            get {
                return ResourceManager.GetString("Last_track_0", resourceCulture);
            }
        }
        internal static string Lead_out_starts_at_0 {
            get {
                return ResourceManager.GetString("Lead_out_starts_at_0", resourceCulture);
            }
        }
        internal static string Next_program_area_can_start_at_0_maximum_lead_out_at_1 {
            get {
                return ResourceManager.GetString("Next_program_area_can_start_at_0_maximum_lead_out_at_1", resourceCulture);
            }
        }
        internal static string First_lead_in_of_the_disc_starts_at_0 {
            get {
                return ResourceManager.GetString("First_lead_in_of_the_disc_starts_at_0", resourceCulture);
            }
        }
        internal static string Point_0_ADR_1_time_2_pointed_time_3 {
            get {
                return ResourceManager.GetString("Point_0_ADR_1_time_2_pointed_time_3", resourceCulture);
            }
        }
        internal static string Track_0_starts_at_1_and_ends_at_2 {
            get {
                return ResourceManager.GetString("Track_0_starts_at_1_and_ends_at_2", resourceCulture);
            }
        }
        internal static string First_track_of_last_session_0_starts_at_LBA_1 {
            get {
                return ResourceManager.GetString("First_track_of_last_session_0_starts_at_LBA_1", resourceCulture);
            }
        }
        internal static string Track_starts_at_LBA_0_MSF_1 {
            get {
                return ResourceManager.GetString("Track_starts_at_LBA_0_MSF_1", resourceCulture);
            }
        }
        internal static string Data_track_recorded_incrementally {
            get {
                return ResourceManager.GetString("Data_track_recorded_incrementally", resourceCulture);
            }
        }
        internal static string Data_track_recorded_uninterrupted {
            get {
                return ResourceManager.GetString("Data_track_recorded_uninterrupted", resourceCulture);
            }
        }
        internal static string Audio_track_with_0_channels {
            get {
                return ResourceManager.GetString("Audio_track_with_0_channels", resourceCulture);
            }
        }
        internal static string Audio_track_has_pre_emphasis {
            get {
                return ResourceManager.GetString("Audio_track_has_pre_emphasis", resourceCulture);
            }
        }
        internal static string Digital_copy_of_track_is_permitted {
            get {
                return ResourceManager.GetString("Digital_copy_of_track_is_permitted", resourceCulture);
            }
        }
        internal static string Digital_copy_of_track_is_prohibited {
            get {
                return ResourceManager.GetString("Digital_copy_of_track_is_prohibited", resourceCulture);
            }
        }
        internal static string Layer_contains_embossed_data {
            get {
                return ResourceManager.GetString("Layer_contains_embossed_data", resourceCulture);
            }
        }
        internal static string Disc_has_a_Burst_Cutting_Area {
            get {
                return ResourceManager.GetString("Disc_has_a_Burst_Cutting_Area", resourceCulture);
            }
        }
        internal static string Disc_manufacturing_information_version_0 {
            get {
                return ResourceManager.GetString("Disc_manufacturing_information_version_0", resourceCulture);
            }
        }
        internal static string Disc_was_mastered_on_0 {
            get {
                return ResourceManager.GetString("Disc_was_mastered_on_0", resourceCulture);
            }
        }
        internal static string Media_ID_0 {
            get {
                return ResourceManager.GetString("Media_ID_0", resourceCulture);
            }
        }
    }
}
