/*
 * Lists the paper sizes a device status can report, as an internal enum with implicit sequential
 * values.
 */
namespace Com.HP.App.HPAppTools
{
    internal enum PaperSizeTypes
    {
        /// <summary>
        /// Values are implicit, starting here at 0. Inserting or reordering members shifts every
        /// later number, which breaks any stored or mapped numbers.
        /// </summary>
        DevStatusPaperSizeLetter,
        DevStatusPaperSizeA4,
        DevStatusPaperSizeLegal,
        DevStatusPaperSizeExec,
        DevStatusPaperSizeFoolscap,
        DevStatusPaperSizeA5,
        DevStatusPaperSizeB5,
        DevStatusPaperSizeJB5,
        DevStatusPaperSizeJExec,
        DevStatusPaperSizeJDoublePostcard,
        DevStatusPaperSizeJPostcard,
        DevStatusPaperSize16K,
        DevStatusPaperSizeMonarch,
        DevStatusPaperSizeCOM10,
        DevStatusPaperSizeC5,
        DevStatusPaperSizeDL,
        DevStatusPaperSizeB5Env,
        DevStatusPaperSizeCustom,
        DevStatusPaperSize8K,
        DevStatusPaperSizeA3,
        DevStatusPaperSizeA6,
        DevStatusPaperSizeJB4,
        DevStatusPaperSize11x17,
        DevStatusPaperSize4x6,
        DevStatusPaperSize5x8,
        DevStatusPaperSize10x15,
        /// <summary>
        /// This is the last member, with value 26, because 27 sizes are declared.
        /// </summary>
        DevStatusPaperSizeEnvelope6_34
    }
}
