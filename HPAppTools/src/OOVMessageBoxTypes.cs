/*
 * Defines the button sets and icon kinds for these message boxes, including several alias names.
 */
using Com.HP.App.HPToolkit.HPDevice;

namespace Com.HP.App.HPAppTools
{
    public enum OOVMessageBoxButtons
    {
        Ok,
        OkCancel,
        YesNo,
        /// <summary>
        /// OK is an alias with the same value as Ok, so the two compare equal.
        /// </summary>
        OK = Ok
    }

    public enum OOVMessageBoxImageType
    {
        None,
        Warning,
        Error,
        NotAllowed,
        Question,
        Information,
        /// <summary>
        /// Each alias takes its target's value. Alert is Warning, and both Informational and
        /// Instruction are Information.
        /// </summary>
        Alert = Warning,
        Confirmation = Question,
        Failure = Error,
        Informational = Information,
        Instruction = Information
    }
}
