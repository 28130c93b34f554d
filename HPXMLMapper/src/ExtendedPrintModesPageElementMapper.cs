/*
 * Declares the contract for a mapper over the Extended Print Modes page. It covers three kinds of
 * members: Supported flags, per-media-type settings, and device optimizations that can be switched
 * on or off or hold string values. Media settings are read and written per
 * UiElementMapper.UiExtendedPrintModeTypes value, through a getter, a setter and an ArrayList
 * method for each media type, so one media type holds a separate setting for each print mode type.
 * WriteSettings is declared apart from the setters and takes an XmlObjectManager.SetType, so the
 * interface does not fix when a setter's change reaches the device. Most optimizations pair a
 * read-only Supported flag with a read-write bool, and the transfer belt members use strings with
 * list properties instead.
 */
using System.Collections;
using Com.HP.HPXML.Mapper;

namespace Com.HP.HPXML.Mapper
{
	#region Edit Here
	#region Interface Specifications
    /// <summary>
    /// An element mapper to handle the Extended Print Modes Page.
    /// </summary>
    public interface ExtendedPrintModesPageElementMapper
    {
        #region Getters

        #region Supports

        /// <summary>
        /// Flag names and value-member names differ in places: ExtendedPlainMediaTypeSupported sits
        /// beside GetPlainMediaTypeSetting, GlossMediaTypeSupported beside
        /// GetGlossyMediaTypeSetting, and ToughMediaTypeSupported beside
        /// GetHPToughMediaTypeSetting. A search by exact name therefore finds no counterpart for
        /// some flags. The interface leaves it to each implementation to decide which flag governs
        /// which setting.
        /// </summary>
        bool CardStockMediaTypeSupported { get; }
        bool HPPremiumPlusPhotoMediaTypeSupported { get; }
        bool HPPremiumCoverMediaTypeSupported { get; }
        bool ToughMediaTypeSupported { get; }
        bool VellumMediaTypeSupported { get; }
        bool GlossMediaTypeSupported { get; }
        bool LightGlossyMediaTypeSupported { get; }
        bool ExtendedPlainMediaTypeSupported { get; }
        /// <summary>
        /// There are flags for the 90g, 105g, 120g and 160g matte weights only; HPMatte200g has a
        /// getter, a setter and a list further down but no flag in this interface.
        /// </summary>
        bool HPMatte90gMediaTypeSupported { get; }
        bool HPMatte105gMediaTypeSupported { get; }
        bool HPMatte120gMediaTypeSupported { get; }
        bool HPMatte160gMediaTypeSupported { get; }
        bool HPCoverMediaTypeSupported { get; }
        bool HPMattePhotoMediaTypeSupported { get; }
        /// <summary>
        /// The value members add HPGlossy220g, HPPhoto220g and HPPhotoPlus220g, while the nearby
        /// flags HPGlossyPhoto, HPPhoto and HPPhotoPlus carry no weight in their names. Any match
        /// between them is made by the implementation, not by the names.
        /// </summary>
        bool HPGlossy130gMediaTypeSupported { get; }
        bool HPGlossy160gMediaTypeSupported { get; }
        bool HPTriGlossy160gMediaTypeSupported { get; }
        bool HPGlossyPhotoMediaTypeSupported { get; }
        bool HPPhotoMediaTypeSupported { get; }
        bool HPPhotoPlusMediaTypeSupported { get; }
        /// <summary>
        /// These flags carry no weight figure, while most of the matching value members below, such
        /// as GetLight60_74gMediaTypeSetting and GetHeavy111_130gMediaTypeSetting, have one in
        /// their names.
        /// </summary>
        bool LightMediaTypeSupported { get; }
        bool IntermediateMediaTypeSupported { get; }
        bool MidWeightMediaTypeSupported { get; }
        bool HeavyMediaTypeSupported { get; }
        bool ExtraHeavyMediaTypeSupported { get; }
        bool HeavyGlossMediaTypeSupported { get; }
        bool XtraHeavyGlossyMediaTypeSupported { get; }
        bool CardGlossyMediaTypeSupported { get; }
        bool TransparencyMediaTypeSupported { get; }
        bool LabelsMediaTypeSupported { get; }
        bool LetterheadMediaTypeSupported { get; }
        bool EnvelopeMediaTypeSupported { get; }
        bool HeavyEnvelopeMediaTypeSupported { get; }
        bool PreprintedMediaTypeSupported { get; }
        bool PrepunchedMediaTypeSupported { get; }
        bool ColoredMediaTypeSupported { get; }
        bool BondMediaTypeSupported { get; }
        bool RecycledMediaTypeSupported { get; }
        bool RoughMediaTypeSupported { get; }
        bool HeavyRoughMediaTypeSupported { get; }
        /// <summary>
        /// Unlike the media flags above, these five flags (Discharge, Transfer, Fusing,
        /// DuplexTransfer and Toner) have no getter, setter or list anywhere in this interface.
        /// They only report support.
        /// </summary>
        bool DischargeSupported { get; }
        bool TransferSupported { get; }
        bool FusingSupported { get; }
        bool DuplexTransferSupported { get; }
        bool TonerSupported { get; }
        /// <summary>
        /// These two flags drop the MediaType suffix, yet both have full media members below:
        /// GetHPSoftGloss120gMediaTypeSetting and GetOpaqueFilmMediaTypeSetting, each with a setter
        /// and a list.
        /// </summary>
        bool HPSoftGloss120gSupported { get; }
        bool OpaqueFilmSupported { get; }
        #endregion

        #region Values

        /// <summary>
        /// Each getter returns, as a string, the current setting for one media type under the given
        /// print mode type. Every media type with a getter here also has a setter and a
        /// settings-list method, each taking the same printModeType argument. Adding a media type
        /// therefore means adding all three members, along with a flag if one is wanted. The
        /// interface does not say what a getter returns for a media type whose flag is false.
        /// </summary>
        string GetOpaqueFilmMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetPlainMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetHPMatte90gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetHPMatte105gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetHPMatte120gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetHPMatte160gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetHPMatte200gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetHPGlossy130gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetHPGlossy160gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetHPTriGlossy160gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetHPGlossy220gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetHPPhoto220gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetHPPhotoPlus220gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        /// <summary>
        /// The weight-range media types keep the underscore in their names across all three
        /// members. Implementations must use the names exactly as declared, for example
        /// SetLight60_74gMediaTypeSetting and GetLight60_74gMediaTypeSettingsList.
        /// </summary>
        string GetLight60_74gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetMidWeight96_110gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetHeavy111_130gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetExtraHeavy131_175gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetHeavyGlossy111_130gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetXHvyGlossy131_175gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetCardGlossy176_220gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetTransparencyMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetLabelsMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetLetterheadMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetEnvelopeMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetHeavyEnvelopeMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetPreprintedMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetPrepunchedMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetColoredMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetBondMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetRecycledMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetRoughMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetHeavyRoughMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        /// <summary>
        /// The getter and setter for this media type use the HPTough name, while its list method
        /// further down uses HPToughPaper. Its flag above is ToughMediaTypeSupported.
        /// </summary>
        string GetHPToughMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetCardStockMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetHPMattePhotoMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetIntermediateMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetLightGlossyMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetGlossyMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetVellumMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetHPPremiumCoverMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetHPPremiumPlusPhotoMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        string GetHPSoftGloss120gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        #endregion
        #endregion

        #region Setters
        /// <summary>
        /// WriteSettings is the only member on this page that takes an XmlObjectManager.SetType;
        /// none of the per-media setters or optimization properties takes one. The write method is
        /// therefore chosen at the WriteSettings call, not at each individual change.
        /// </summary>
        void WriteSettings(XmlObjectManager.SetType setMethod);
        
        /// <summary>
        /// Each setter takes the same printModeType key as its getter plus the new string. A value
        /// set for one print mode type is addressed separately from the same media type under any
        /// other print mode type. The setters are declared in a different order from the getters,
        /// which has no effect, because implementers and callers bind by member name.
        /// </summary>
        void SetPlainMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetHPMatte90gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetHPMatte105gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetHPMatte120gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetHPMatte160gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetHPMatte200gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetHPGlossy130gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetHPGlossy160gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetHPTriGlossy160gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetHPGlossy220gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetHPPhoto220gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetHPPhotoPlus220gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetLight60_74gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetMidWeight96_110gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetHeavy111_130gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetExtraHeavy131_175gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetHeavyGlossy111_130gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetXHvyGlossy131_175gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetCardGlossy176_220gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetTransparencyMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetLabelsMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetLetterheadMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetEnvelopeMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetHeavyEnvelopeMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetPreprintedMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetPrepunchedMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetColoredMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetBondMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetRecycledMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetRoughMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetHeavyRoughMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetHPToughMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetHPMattePhotoMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetIntermediateMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetCardStockMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetLightGlossyMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetGlossyMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetVellumMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetHPPremiumCoverMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetHPPremiumPlusPhotoMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetHPSoftGloss120gMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);
        void SetOpaqueFilmMediaTypeSetting(UiElementMapper.UiExtendedPrintModeTypes printModeType, string value);


        #endregion

        /// <summary>
        /// Each list method returns an untyped ArrayList for one media type and print mode type.
        /// The interface fixes no element type, so callers must cast each item, and a wrong
        /// assumption only fails when the item is cast at run time. These list methods are keyed by
        /// printModeType, like the getters and setters.
        /// </summary>
        ArrayList GetOpaqueFilmMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetHPSoftGloss120gMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetHPPremiumPlusPhotoMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetHPPremiumCoverMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetVellumMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetGlossyMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetLightGlossyMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetIntermediateMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetHPMattePhotoMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetCardStockMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetPlainMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetHPMatte90gMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetHPMatte105gMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetHPMatte120gMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetHPMatte160gMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetHPMatte200gMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetHPGlossy130gMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetHPGlossy160gMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetHPTriGlossy160gMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetHPGlossy220gMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetHPPhoto220gMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetHPPhotoPlus220gMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetLight60_74gMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetMidWeight96_110gMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetHeavy111_130gMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetExtraHeavy131_175gMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetHeavyGlossy111_130gMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetXHvyGlossy131_175gMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetCardGlossy176_220gMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetTransparencyMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetLabelsMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetLetterheadMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetEnvelopeMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetHeavyEnvelopeMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetPreprintedMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetPrepunchedMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetColoredMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetBondMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetRecycledMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetRoughMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        ArrayList GetHeavyRoughMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);
        /// <summary>
        /// This list is named for IXVEVO Tough Paper, while its getter and setter use the name
        /// HPTough.
        /// </summary>
        ArrayList GetHPToughPaperMediaTypeSettingsList(UiElementMapper.UiExtendedPrintModeTypes printModeType);

        /// <summary>
        /// RestoreExtendedPrintModes takes neither a print mode type nor a media type, unlike the
        /// per-media members above, so its arguments do not narrow whatever it restores.
        /// </summary>
        void RestoreExtendedPrintModes();

        #region Getters

        #region Values

        /// <summary>
        /// From here on the members are device optimizations. Apart from the transfer belt group,
        /// each is a read-only Supported flag followed by a read-write bool with the same base
        /// name. The interface fixes no behaviour for reading or writing that bool when its flag is
        /// false, so callers that check the flag first do not depend on implementation detail.
        /// </summary>
        bool CaCO3PaperOptimizeSupported { get; }
        bool CaCO3PaperOptimize { get; set; }
        bool ThinTransparencyOptimizationSupported { get; }
        bool ThinTransparencyOptimization { get; set; }
        bool HumidGlossFilmOptimizationSupported { get; }
        bool HumidGlossFilmOptimization { get; set; }
        bool HumidTransparencyOptimizationSupported { get; }
        bool HumidTransparencyOptimization { get; set; }
        bool EnvelopeWrinkleReductionSupported { get; }
        bool EnvelopeWrinkleReduction { get; set; }
        /// <summary>
        /// BackgroundToner and BackgroundToner2 further down are separate Supported/value pairs
        /// with no link between them declared here; the same holds for Background1Optimize and
        /// Background2Optimize.
        /// </summary>
        bool BackgroundTonerSupported { get; }
        bool BackgroundToner { get; set; }
        bool BackgroundFineStreakReductionSupported { get; }
        bool BackgroundFineStreakReduction { get; set; }
        bool ColorRegistrationOptimizationSupported { get; }
        bool ColorRegistrationOptimization { get; set; }
        bool DrumBandingSupported { get; }
        bool DrumBanding { get; set; }
        bool ReTransferOptimizeSupported { get; }
        bool ReTransferOptimize { get; set; }
        bool Tray1ContaminationReductionSupported { get; }
        bool Tray1ContaminationReduction { get; set; }
        bool GlossStabilityOptimizationSupported { get; }
        bool GlossStabilityOptimization { get; set; }
        bool LowLineVoltageOptimizationSupported { get; }
        bool LowLineVoltageOptimization { get; set; }
        bool LowTemperatureEnvironmentOptimizationSupported { get; }
        bool LowTemperatureEnvironmentOptimization { get; set; }
        bool LightPaperWrapJamReductionSupported { get; }
        bool LightPaperWrapJamReduction { get; set; }
        /// <summary>
        /// Transparency appears in several independent members: ThinTransparencyOptimization,
        /// HumidTransparencyOptimization, this wrap jam reduction, and TransparencyOptimize further
        /// down. Setting one does not, by this interface, affect the others.
        /// </summary>
        bool GlossPaperOrTransparencyWrapJamReductionSupported { get; }
        bool GlossPaperOrTransparencyWrapJamReduction { get; set; }
        bool LowCoverageDrumCleaningOptimizationSupported { get; }
        bool LowCoverageDrumCleaningOptimization { get; set; }
        bool MonochromeBandingReductionSupported { get; }
        bool MonochromeBandingReduction { get; set; }
        bool TransferMottleReductionSupported { get; }
        bool TransferMottleReduction { get; set; }
        bool DuplexCondensationReductionSupported { get; }
        bool DuplexCondensationReduction { get; set; }
        /// <summary>
        /// Implementations must match this property name exactly as it is spelled here, because
        /// interface members are bound by name.
        /// </summary>
        bool HighCoverageContinousPrintOptimizationSupported { get; }
        bool HighCoverageContinousPrintOptimization { get; set; }
        bool TalcPaperOptimizeSupported { get; }
        bool TalcPaperOptimize { get; set; }
        bool Background1OptimizeSupported { get; }
        bool Background1Optimize { get; set; }
        bool Background2OptimizeSupported { get; }
        bool Background2Optimize { get; set; }
        bool BackgroundToner2Supported { get; }
        bool BackgroundToner2 { get; set; }
        bool BeltContactOptimizeSupported { get; }
        bool BeltContactOptimize { get; set; }
        bool ExtraCleaningSupported { get; }
        bool ExtraCleaning { get; set; }
        bool ExtraDrumCleaningSupported { get; }
        bool ExtraDrumCleaning { get; set; }
        bool FuserTempOptimizeSupported { get; }
        bool FuserTempOptimize { get; set; }
        bool HeavyMediaOptimizeSupported { get; }
        bool HeavyMediaOptimize { get; set; }
        bool JamReductionOptimizeSupported { get; }
        bool JamReductionOptimize { get; set; }
        bool LongPaperOptimizeSupported { get; }
        bool LongPaperOptimize { get; set; }
        bool MottlePreventionSupported { get; }
        bool MottlePrevention { get; set; }
        bool PreRotationOptimizeSupported { get; }
        bool PreRotationOptimize { get; set; }
        bool RegistrationOptimizeSupported { get; }
        bool RegistrationOptimize { get; set; }
        /// <summary>
        /// TrailingEdgeFull and TrailingEdgeHalf are two separate bools with separate flags. The
        /// interface does not stop both being true at once, so any rule that they exclude each
        /// other must come from the implementation.
        /// </summary>
        bool TrailingEdgeFullSupported { get; }
        bool TrailingEdgeFull { get; set; }
        bool TrailingEdgeHalfSupported { get; }
        bool TrailingEdgeHalf { get; set; }
        /// <summary>
        /// The six transfer belt flags are grouped here, ahead of their values. Unlike the
        /// optimizations around them, those values are strings, and each has a list property
        /// further down. TransferBeltCleaningVoltageSupported is declared before
        /// TransferBeltCleaningSupported, but order has no effect on implementers.
        /// </summary>
        bool TransferBeltCleaningVoltageSupported { get; }
        bool TransferBeltCleaningSupported { get; }
        bool TransferBeltVoltageCSupported { get; }
        bool TransferBeltVoltageKSupported { get; }
        bool TransferBeltVoltageMSupported { get; }
        bool TransferBeltVoltageYSupported { get; }
        /// <summary>
        /// After the transfer belt flags, TransparencyOptimize and Tray1Optimize go back to the
        /// Supported-plus-bool pattern. Tray1Optimize is separate from Tray1ContaminationReduction
        /// above.
        /// </summary>
        bool TransparencyOptimizeSupported { get; }
        bool TransparencyOptimize { get; set; }
        bool Tray1OptimizeSupported { get; }
        bool Tray1Optimize { get; set; }
        /// <summary>
        /// These six settings are read and written as strings, not bools. Each has a list property
        /// of the same base name with a List suffix, and each has a Supported flag among the
        /// transfer belt flags above. The Y, M, C and K suffixes give one voltage member per
        /// suffix.
        /// </summary>
        string TransferBeltCleaning { get; set; }
        string TransferBeltCleaningVoltage { get; set; }
        string TransferBeltVoltageY { get; set; }
        string TransferBeltVoltageM { get; set; }
        string TransferBeltVoltageC { get; set; }
        string TransferBeltVoltageK { get; set; }

        #endregion

        #region Lists

        /// <summary>
        /// These lists are properties with no printModeType argument, unlike the media settings
        /// lists above, which are methods keyed by print mode type. They return untyped ArrayLists,
        /// so callers cast each item.
        /// </summary>
        ArrayList TransferBeltCleaningList { get; }
        ArrayList TransferBeltCleaningVoltageList { get; }
        ArrayList TransferBeltVoltageYList { get; }
        ArrayList TransferBeltVoltageMList { get; }
        ArrayList TransferBeltVoltageCList { get; }
        ArrayList TransferBeltVoltageKList { get; }

        #endregion
        #endregion
    }
    #endregion Interface Specifications
	#region Implemented Interface Specifications
    #endregion Implemented Interface Specifications
	#endregion Edit Here
}
