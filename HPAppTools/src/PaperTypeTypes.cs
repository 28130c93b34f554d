/*
 * Lists the paper types a device status can report, as an internal enum whose values follow
 * declaration order.
 */
namespace Com.HP.App.HPAppTools
{
    internal enum PaperTypeTypes
    {
        /// <summary>
        /// Plain is 0 and each following member is one higher. Adding members anywhere except the
        /// end renumbers the rest.
        /// </summary>
        DevStatusPaperTypePlain,
        DevStatusPaperTypePreprinted,
        DevStatusPaperTypeLetterhead,
        DevStatusPaperTypeTransparency,
        DevStatusPaperTypePrepunched,
        DevStatusPaperTypeLabels,
        DevStatusPaperTypeBond,
        DevStatusPaperTypeRecycled,
        DevStatusPaperTypeColor,
        DevStatusPaperTypeLight,
        DevStatusPaperTypeHeavy,
        DevStatusPaperTypeCardstock,
        DevStatusPaperTypeGlossy,
        DevStatusPaperTypeHeavyGlossy,
        DevStatusPaperTypeToughPaper,
        DevStatusPaperTypeEnvelope,
        DevStatusPaperTypeLightGlossy,
        DevStatusPaperTypeHPPremiumCover,
        DevStatusPaperTypeHPLaserPhoto,
        DevStatusPaperTypeRoughPaper,
        DevStatusPaperTypeVellum,
        DevStatusPaperTypeHPGlossyPhoto,
        DevStatusPaperTypeHPMattePhoto,
        DevStatusPaperTypeHPCover,
        DevStatusPaperTypeIntermediate,
        DevStatusPaperTypeExtraHeavy,
        DevStatusPaperTypeHPMatte90g,
        DevStatusPaperTypeHPMatte105g,
        DevStatusPaperTypeHPMatte120g,
        DevStatusPaperTypeHPMatte160g,
        DevStatusPaperTypeHPGlossy160g,
        DevStatusPaperTypeHPTrifoldGlossy160g,
        DevStatusPaperTypeHPPhoto,
        DevStatusPaperTypeHPPhotoPlus,
        DevStatusPaperTypeMidWeight96_110g,
        DevStatusPaperTypeMidWeightGlossy96_110g,
        DevStatusPaperTypeExtraHeavyGlossy126_175g,
        DevStatusPaperTypeCardGlossy176_220g,
        DevStatusPaperTypeHeavyRough,
        /// <summary>
        /// This is the last member, with value 39, because 40 types are declared.
        /// </summary>
        DevStatusPaperTypeHeavyEnvelope
    }
}
