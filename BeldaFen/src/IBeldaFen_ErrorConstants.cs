/*
 * Defines two-digit string codes for outcomes such as saving or restoring settings, serializing
 * animations, implementing an interface and activating an instance, plus a code for non-error
 * events.
 */
namespace BeldaFen
{  
    public struct IBeldaFen_ErrorConstants
    {
        public static readonly string Non_Error_Event = "01";
        public static readonly string Save_Settings_Error = "02";
        public static readonly string Restore_Settings_Error = "03";
        public static readonly string Animations_Object_Serialization_Error = "04";
        public static readonly string Implement_ISetXmlElements_Error = "05";
        public static readonly string Activate_Instance_Error = "06";
    }
}
