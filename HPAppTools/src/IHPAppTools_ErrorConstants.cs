/*
 * Holds two-digit string codes, one per kind of failure or event, as static readonly fields, so
 * callers read them without creating an instance. The codes run from "00" to "22" in declaration
 * order, and no two fields share a value.
 */
using Com.HP.App.AppConstants;

namespace Com.HP.App.HPAppTools
{
    /// <summary>
    /// The struct has only static fields, so an instance of it carries no data.
    /// </summary>
    public struct IHPAppTools_ErrorConstants
    {
        /// <summary>
        /// Codes are zero-padded strings rather than numbers, so a comparison with "7" will not
        /// match "07".
        /// </summary>
        public static readonly string Error_Log_Cannot_Be_Written = "00";
        public static readonly string Non_Error_Event = "01";
        public static readonly string Read_Key_Value_File_Error = "02";
        public static readonly string GetHostByName_Error = "03";
        public static readonly string MachineName_Error = "04";
        public static readonly string ComputerName_Error = "05";
        public static readonly string HomeFolderPath_Error = "06";
        public static readonly string postDataToURL_Error = "07";
        public static readonly string saveXMLTreeToAFile_File_Not_Found_Error = "08";
        public static readonly string saveXMLTreeToAFile_IO_Error = "09";
        public static readonly string Could_Not_Read_File_Error = "10";
        public static readonly string Could_Not_Launch_Native_App = "11";
        public static readonly string Draw_Data_Grid_Row_Error = "12";
        public static readonly string Draw_Data_Grid_Error = "13";
        public static readonly string String_Map_Error = "14";
        public static readonly string Doc_List_Object_Serialization_Error = "15";
        public static readonly string ListView_Error = "16";
        public static readonly string ListView_Row_Error = "17";
        public static readonly string View_Processor_Object_Serialization_Error = "18";
        public static readonly string View_Processor_Class_Type_Error = "19";
        public static readonly string View_Processor_No_Instance_Error = "20";
        public static readonly string Named_Pipe_Creation_Error = "21";
        public static readonly string Could_Not_Get_ViewDisplay_Error = "22";
    }
}
