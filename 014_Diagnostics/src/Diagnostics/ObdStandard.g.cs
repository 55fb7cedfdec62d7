#nullable enable
namespace WelmeBex.OBD2.Definitions
{
    /// <summary>
    /// Gets or sets the enumeration for two states.
    /// </summary>
    public enum ToggleState
    {
        /// <summary>
        /// The state is disabled.
        /// </summary>
        Disabled = 0,
        /// <summary>
        /// The state is enabled.
        /// </summary>
        Enabled = 1
    }
    /// <summary>
    /// Gets or sets the enumeration for OBD Standards.
    /// </summary>
    public enum ObdStandard
    {
        /// <summary>
        /// Gets or sets the value for unknown.
        /// </summary>
        [System.ComponentModel.Description ("Unknown")]
        Unknown = 0,
        /// <summary>
        /// Gets or sets the value for OBD II (California ARB).
        /// </summary>
        [System.ComponentModel.Description ("OBD II (California ARB)")]
        OBD2Carb = 1,
        /// <summary>
        /// Gets or sets the value for OBD (Federal EPA).
        /// </summary>
        [System.ComponentModel.Description ("OBD (Federal EPA)")]
        OBDEPA = 2,
        /// <summary>
        /// Gets or sets the value for both OBD and OBD II.
        /// </summary>
        [System.ComponentModel.Description ("OBD and OBD II")]
        OBDAndOBD2 = 3,
        /// <summary>
        /// Gets or sets the value for OBD I.
        /// </summary>
        [System.ComponentModel.Description ("OBD I")]
        OBD1 = 4,
        /// <summary>
        /// Gets or sets the value for not OBD compliant.
        /// </summary>
        [System.ComponentModel.Description ("Not OBD compliant")]
        NOOBD = 5,
        /// <summary>
        /// Gets or sets the value for EOBD (Europe).
        /// </summary>
        [System.ComponentModel.Description ("EOBD")]
        EOBD = 6,
        /// <summary>
        /// Gets or sets the value for EOBD and OBD II.
        /// </summary>
        [System.ComponentModel.Description ("EOBD and OBD II")]
        EOBDAndOBD2 = 7,
        /// <summary>
        /// Gets or sets the value for EOBD and OBD.
        /// </summary>
        [System.ComponentModel.Description ("EOBD and OBD")]
        EOBDAndOBD = 8,
        /// <summary>
        /// Gets or sets the value for EOBD, OBD and OBD II.
        /// </summary>
        [System.ComponentModel.Description ("EOBD, OBD and OBD II")]
        EOBDOBDAndOBD2 = 9,
        /// <summary>
        /// Gets or sets the value for JOBD (Japan).
        /// </summary>
        [System.ComponentModel.Description ("JOBD")]
        JOBD = 10,
        /// <summary>
        /// Gets or sets the value for JOBD and OBD II.
        /// </summary>
        [System.ComponentModel.Description ("JOBD and OBD II")]
        JOBDAndOBD2 = 11,
        /// <summary>
        /// Gets or sets the value for JOBD and EOBD.
        /// </summary>
        [System.ComponentModel.Description ("JOBD and EOBD")]
        JOBDAndEOBD = 12,
        /// <summary>
        /// Gets or sets the value for JOBD, EOBD and OBD II.
        /// </summary>
        [System.ComponentModel.Description ("JOBD, EOBD and OBD II")]
        JOBDEOBDAndOBD2 = 13,
        /// <summary>
        /// Gets or sets the value for OBD, EOBD and KOBD.
        /// </summary>
        [System.ComponentModel.Description ("OBD, EOBD and KOBD")]
        OBDEOBDAndKOBD = 14,
        /// <summary>
        /// Gets or sets the value for OBD, OBD II, EOBD and KOBD.
        /// </summary>
        [System.ComponentModel.Description ("OBD, OBD II, EOBD and KOBD")]
        OBDOBDIIEOBDAndKOBD = 15,
        /// <summary>
        /// Gets or sets the value for Engine Manufacturer Diagnostics (EMD).
        /// </summary>
        [System.ComponentModel.Description ("Engine Manufacturer Diagnostics (EMD)")]
        EMD = 17,
        /// <summary>
        /// Gets or sets the value for Engine Manufacturer Diagnostics Enhanced (EMD+).
        /// </summary>
        [System.ComponentModel.Description ("Engine Manufacturer Diagnostics Enhanced (EMD+)")]
        EMDPlus = 18,
        /// <summary>
        /// Gets or sets the value for Heavy Duty On-Board Diagnostics (Child/Partial).
        /// </summary>
        [System.ComponentModel.Description ("Heavy Duty On-Board Diagnostics (Child/Partial)")]
        HDOBDC = 19,
        /// <summary>
        /// Gets or sets the value for Heavy Duty On-Board Diagnostics.
        /// </summary>
        [System.ComponentModel.Description ("Heavy Duty On-Board Diagnostics")]
        HDOBD = 20,
        /// <summary>
        /// Gets or sets the value for World Wide Harmonized OBD (WWH OBD).
        /// </summary>
        [System.ComponentModel.Description ("World Wide Harmonized OBD")]
        WWHOBD = 21,
        /// <summary>
        /// Gets or sets the value for Heavy Duty Euro OBD Stage I without NOx Control.
        /// </summary>
        [System.ComponentModel.Description ("Heavy Duty Euro OBD Stage I without NOx Control")]
        HDEOBD1 = 23,
        /// <summary>
        /// Gets or sets the value for Heavy Duty Euro OBD Stage I with NOx Control.
        /// </summary>
        [System.ComponentModel.Description ("Heavy Duty Euro OBD Stage I with NOx Control")]
        HDEOBD1N = 24,
        /// <summary>
        /// Gets or sets the value for Heavy Duty Euro OBD Stage II without NOx Control.
        /// </summary>
        [System.ComponentModel.Description ("Heavy Duty Euro OBD Stage II without NOx Control")]
        HDEOBD2 = 25,
        /// <summary>
        /// Gets or sets the value for Heavy Duty Euro OBD Stage II with NOx Control.
        /// </summary>
        [System.ComponentModel.Description ("Heavy Duty Euro OBD Stage II with NOx Control")]
        HDEOBD2N = 26,
        /// <summary>
        /// Gets or sets the value for Heavy Duty ZEV.
        /// </summary>
        [System.ComponentModel.Description ("Heavy Duty ZEV")]
        HDZEV = 27,
        /// <summary>
        /// Gets or sets the value for Brazil OBD Phase 1.
        /// </summary>
        [System.ComponentModel.Description ("Brazil OBD Phase 1")]
        OBDBR1 = 28,
        /// <summary>
        /// Gets or sets the value for Brazil OBD Phase 2 and Phase 2+.
        /// </summary>
        [System.ComponentModel.Description ("Brazil OBD Phase 2 and Phase 2+")]
        OBDBR2 = 29,
        /// <summary>
        /// Gets or sets the value for Korean OBD.
        /// </summary>
        [System.ComponentModel.Description ("Korean OBD")]
        KOBD = 30,
        /// <summary>
        /// Gets or sets the value for India BS4 OBD I.
        /// </summary>
        [System.ComponentModel.Description ("India BS4 OBD I")]
        IndiaBS4OBD1 = 31,
        /// <summary>
        /// Gets or sets the value for India BS4 OBD II.
        /// </summary>
        [System.ComponentModel.Description ("India BS4 OBD II")]
        IndiaBS4OBD2 = 32,
        /// <summary>
        /// Gets or sets the value for Euro VI.
        /// </summary>
        [System.ComponentModel.Description ("Euro VI")]
        HDEOBDVI = 33,
        /// <summary>
        /// Gets or sets the value for OBD, OBD II and HD OBD.
        /// </summary>
        [System.ComponentModel.Description ("OBD, OBD II and HD OBD")]
        OBDOBDIIAndHDOBD = 34,
        /// <summary>
        /// Gets or sets the value for Brazil OBD Phase 3.
        /// </summary>
        [System.ComponentModel.Description ("Brazil OBD Phase 3")]
        BrazilOBDPhase3 = 35,
        /// <summary>
        /// Gets or sets the value for Motorcycle, Euro OBD-I.
        /// </summary>
        [System.ComponentModel.Description ("Motorcycle, Euro OBD-I")]
        MotorcycleEuroOBDI = 36,
        /// <summary>
        /// Gets or sets the value for Motorcycle, Euro OBD-II.
        /// </summary>
        [System.ComponentModel.Description ("Motorcycle, Euro OBD-II")]
        MotorcycleEuroOBDII = 37,
        /// <summary>
        /// Gets or sets the value for Motorcycle, China OBD-I.
        /// </summary>
        [System.ComponentModel.Description ("Motorcycle, China OBD-I")]
        MotorcycleChinaOBDI = 38,
        /// <summary>
        /// Gets or sets the value for Motorcycle, Taiwan OBD-I.
        /// </summary>
        [System.ComponentModel.Description ("Motorcycle, Taiwan OBD-I")]
        MotorcycleTaiwanOBDI = 39,
        /// <summary>
        /// Gets or sets the value for Motorcycle, Japan OBD-I.
        /// </summary>
        [System.ComponentModel.Description ("Motorcycle, Japan OBD-I")]
        MotorcycleJapanOBDI = 40,
        /// <summary>
        /// Gets or sets the value for China Nationwide Stage 6.
        /// </summary>
        [System.ComponentModel.Description ("China Nationwide Stage 6")]
        ChinaNationwideStage6 = 41,
        /// <summary>
        /// Gets or sets the value for Brazil OBD Diesel.
        /// </summary>
        [System.ComponentModel.Description ("Brazil OBD Diesel")]
        BrazilOBDDiesel = 42,
        /// <summary>
        /// Gets or sets the value for China Heavy Duty VI.
        /// </summary>
        [System.ComponentModel.Description ("China Heavy Duty VI")]
        ChinaHeavyDutyVI = 43,
        /// <summary>
        /// Gets or sets the value for India BS6 OBD I.
        /// </summary>
        [System.ComponentModel.Description ("India BS6 OBD I")]
        IndiaBS6OBD1 = 44,
        /// <summary>
        /// Gets or sets the value for India BS6 OBD II.
        /// </summary>
        [System.ComponentModel.Description ("India BS6 OBD II")]
        IndiaBS6OBD2 = 45,
        /// <summary>
        /// Gets or sets the value for India BSVI HD OBD.
        /// </summary>
        [System.ComponentModel.Description ("India BSVI HD OBD")]
        IndiaBSVIHDOBD = 46,
        /// <summary>
        /// Gets or sets the value for Brazil OBD Phase 8.
        /// </summary>
        [System.ComponentModel.Description ("Brazil OBD Phase 8")]
        BrazilOBDPhase8 = 47,
        /// <summary>
        /// Gets or sets the value for Japan Heavy OBD-II.
        /// </summary>
        [System.ComponentModel.Description ("Japan Heavy Duty OBD-II")]
        JapanHeavyDutyOBD2 = 48,
        /// <summary>
        /// Gets or sets the value for Korea Heavy OBD-II.
        /// </summary>
        [System.ComponentModel.Description ("Korea Heavy Duty OBD-II")]
        KoreaHeavyDutyOBD2 = 49,
        /// <summary>
        /// Gets or sets the value for China Off-Road IV.
        /// </summary>
        [System.ComponentModel.Description ("China Off-Road IV OBD")]
        ChinaOffRoadIVOBD = 50,
        /// <summary>
        /// Gets or sets the value for Light Duty ZEV, ACC-II.
        /// </summary>
        [System.ComponentModel.Description ("Light Duty ZEV, ACC-II")]
        LightDutyZEVACCII = 51,
        /// <summary>
        /// Gets or sets the value for Motorcycle, Japan OBD-II.
        /// </summary>
        [System.ComponentModel.Description ("Motorcycle, Japan OBD-II")]
        MotorcycleJapanOBD2 = 52,
        /// <summary>
        /// Gets or sets the value for Motorcycle, California CARB OBD.
        /// </summary>
        [System.ComponentModel.Description ("Motorcycle, California (CARB) OBD")]
        MotorcycleCaliforniaCARBOBD = 53,
        /// <summary>
        /// Gets or sets the value for Motorcycle, US Federal EPA OBD.
        /// </summary>
        [System.ComponentModel.Description ("Motorcycle, Federal (EPA) OBD")]
        MotorcycleFederalEPAOBD = 54,
        /// <summary>
        /// Gets or sets the value for Motorcycle, 50-State CARB and EPA OBD.
        /// </summary>
        [System.ComponentModel.Description ("Motorcycle, 50-State (CARB & EPA) OBD")]
        Motorcycle50StateCARBAndEPAOBD = 55,
        /// <summary>
        /// Gets or sets the value for Heavy Duty ZEV, CARB ZEP.
        /// </summary>
        [System.ComponentModel.Description ("Heavy Duty ZEV, CARB ZEP")]
        HeavyDutyZEVCARBZEP = 56
    }
}
