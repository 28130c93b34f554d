namespace Com.HP.App.HPAppTools
{
    /// <summary>
    /// Member names are language tags. Underscores stand in for hyphens, because hyphens are not
    /// valid in identifiers.
    /// </summary>
    public enum LanguageCodes
    {
        /// <summary>
        /// The values follow declaration order, so adding or moving a member shifts every later
        /// value.
        /// </summary>
        en,	//English
        ar,	//Arabic
        bg,	//Bulgarian
        ca,	//Catalan
        cs,	//Czech
        da,	//Danish
        de,	//German
        el,	//Greek
        es,	//Spanish
        et,	//Estonian
        fi,	//Finnish
        fr,	//French
        he,	//Hebrew
        hr,	//Croatian
        hu,	//Hungarian
        id,	//Indonesian
        it,	//Italian
        ja,	//Japanese
        kk,	//Kazak
        ko,	//Korean
        lt,	//Lithuanian
        lv,	//Latvian
        nl,	//Dutch
        no,	//Norwegian
        pl,	//Polish
        pt,	//Portuguese
        ro,	//Romanian
        ru,	//Russian
        sk,	//Slovak
        sl,	//Slovenian
        sr,	//Serbian
        sv,	//Swedish
        th,	//Thai
        tr,	//Turkish
        uk,	//Ukrainian
        vi,	//Vietnamese
        /// <summary>
        /// These Chinese variants sit after the two-letter codes, so their values depend on the
        /// whole list above them.
        /// </summary>
        zh_CHS,	//Chinese simplified
        zh_CHT,	//Chinese traditional
        zh_SG,	//Chinese - Singapore
        zh_HK,	//Chinese - Hong Kong
        zh_MO,	//Chinese - Macau
        zh_CN,	//Chinese - China
        zh_TW	//Chinese - Taiwan
    }
}
