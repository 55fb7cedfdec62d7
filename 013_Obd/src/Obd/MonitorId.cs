/*
 * Names monitor IDs in an enum whose values fall into bands that, read as hex, start on round
 * boundaries, such as catalyst at 33 (0x21), EGR at 49 (0x31) and heaters at 65 (0x41). Every
 * Description string is OBDMID_ followed by the member's own name. There is no member for 0, and
 * the numbering has gaps such as 21 to 32 and 37 to 48. Casting a number from a gap yields a
 * MonitorId with no name, for which Enum.IsDefined returns false.
 */
namespace Obd
{
    public enum MonitorId
    {
        /// <summary>
        /// Exhaust gas monitors for banks 1 to 4 and sensors 1 to 4 take (bank - 1) * 4 + sensor.
        /// For example, bank 3 sensor 2 gives 2 * 4 + 2 = 10.
        /// </summary>
        [Description("OBDMID_ExhaustGasMonitorBank1Sensor1")]
        ExhaustGasMonitorBank1Sensor1 = 1,
        [Description("OBDMID_ExhaustGasMonitorBank1Sensor2")]
        ExhaustGasMonitorBank1Sensor2 = 2,
        [Description("OBDMID_ExhaustGasMonitorBank1Sensor3")]
        ExhaustGasMonitorBank1Sensor3 = 3,
        [Description("OBDMID_ExhaustGasMonitorBank1Sensor4")]
        ExhaustGasMonitorBank1Sensor4 = 4,
        /// <summary>
        /// Bank 2 follows the same formula, so its first sensor is (2 - 1) * 4 + 1 = 5.
        /// </summary>
        [Description("OBDMID_ExhaustGasMonitorBank2Sensor1")]
        ExhaustGasMonitorBank2Sensor1 = 5,
        [Description("OBDMID_ExhaustGasMonitorBank2Sensor2")]
        ExhaustGasMonitorBank2Sensor2 = 6,
        [Description("OBDMID_ExhaustGasMonitorBank2Sensor3")]
        ExhaustGasMonitorBank2Sensor3 = 7,
        [Description("OBDMID_ExhaustGasMonitorBank2Sensor4")]
        ExhaustGasMonitorBank2Sensor4 = 8,
        /// <summary>
        /// Bank 3 starts at 2 * 4 + 1 = 9.
        /// </summary>
        [Description("OBDMID_ExhaustGasMonitorBank3Sensor1")]
        ExhaustGasMonitorBank3Sensor1 = 9,
        [Description("OBDMID_ExhaustGasMonitorBank3Sensor2")]
        ExhaustGasMonitorBank3Sensor2 = 10,
        [Description("OBDMID_ExhaustGasMonitorBank3Sensor3")]
        ExhaustGasMonitorBank3Sensor3 = 11,
        [Description("OBDMID_ExhaustGasMonitorBank3Sensor4")]
        ExhaustGasMonitorBank3Sensor4 = 12,
        /// <summary>
        /// Bank 4 starts at 13 and ends the four-by-four block at 16.
        /// </summary>
        [Description("OBDMID_ExhaustGasMonitorBank4Sensor1")]
        ExhaustGasMonitorBank4Sensor1 = 13,
        [Description("OBDMID_ExhaustGasMonitorBank4Sensor2")]
        ExhaustGasMonitorBank4Sensor2 = 14,
        [Description("OBDMID_ExhaustGasMonitorBank4Sensor3")]
        ExhaustGasMonitorBank4Sensor3 = 15,
        [Description("OBDMID_ExhaustGasMonitorBank4Sensor4")]
        ExhaustGasMonitorBank4Sensor4 = 16,
        /// <summary>
        /// Sensors 5 and 6 take 17 to 20 and break the formula. They alternate between banks, so
        /// sensor 5 is 17 for bank 1 and 18 for bank 2, and sensor 6 repeats that order at 19 and
        /// 20.
        /// </summary>
        [Description("OBDMID_ExhaustGasMonitorBank1Sensor5")]
        ExhaustGasMonitorBank1Sensor5 = 17,
        [Description("OBDMID_ExhaustGasMonitorBank2Sensor5")]
        ExhaustGasMonitorBank2Sensor5 = 18,
        [Description("OBDMID_ExhaustGasMonitorBank1Sensor6")]
        ExhaustGasMonitorBank1Sensor6 = 19,
        [Description("OBDMID_ExhaustGasMonitorBank2Sensor6")]
        ExhaustGasMonitorBank2Sensor6 = 20,
        /// <summary>
        /// Catalyst monitors run from 33 to 36 (0x21 to 0x24), one per bank, so bank n is 32 + n.
        /// </summary>
        [Description("OBDMID_CatalystMonitorBank1")]
        CatalystMonitorBank1 = 33,
        [Description("OBDMID_CatalystMonitorBank2")]
        CatalystMonitorBank2 = 34,
        [Description("OBDMID_CatalystMonitorBank3")]
        CatalystMonitorBank3 = 35,
        [Description("OBDMID_CatalystMonitorBank4")]
        CatalystMonitorBank4 = 36,
        /// <summary>
        /// EGR monitors take 49 to 52 (0x31 to 0x34), with bank n at 48 + n.
        /// </summary>
        [Description("OBDMID_EGRMonitorBank1")]
        EGRMonitorBank1 = 49,
        [Description("OBDMID_EGRMonitorBank2")]
        EGRMonitorBank2 = 50,
        [Description("OBDMID_EGRMonitorBank3")]
        EGRMonitorBank3 = 51,
        [Description("OBDMID_EGRMonitorBank4")]
        EGRMonitorBank4 = 52,
        /// <summary>
        /// VVT monitors follow directly at 53 to 56, so bank n is 52 + n.
        /// </summary>
        [Description("OBDMID_VVTMonitorBank1")]
        VVTMonitorBank1 = 53,
        [Description("OBDMID_VVTMonitorBank2")]
        VVTMonitorBank2 = 54,
        [Description("OBDMID_VVTMonitorBank3")]
        VVTMonitorBank3 = 55,
        [Description("OBDMID_VVTMonitorBank4")]
        VVTMonitorBank4 = 56,
        /// <summary>
        /// The four EVAP members take 57 to 60 in the order of their name suffixes: 150, 090, 040
        /// and then 020.
        /// </summary>
        [Description("OBDMID_EVAPMonitor150")]
        EVAPMonitor150 = 57,
        [Description("OBDMID_EVAPMonitor090")]
        EVAPMonitor090 = 58,
        [Description("OBDMID_EVAPMonitor040")]
        EVAPMonitor040 = 59,
        [Description("OBDMID_EVAPMonitor020")]
        EVAPMonitor020 = 60,
        /// <summary>
        /// Purge flow at 61 and crankcase at 62 end this band, and 63 and 64 have no member.
        /// </summary>
        [Description("OBDMID_PurgeFlowMonitor")]
        PurgeFlowMonitor = 61,
        [Description("OBDMID_CrankcaseMonitor")]
        CrankcaseMonitor = 62,
        /// <summary>
        /// Heater monitors mirror the exhaust gas block shifted by 64. Bank b sensor s, for s up to
        /// 4, is 64 + (b - 1) * 4 + s, so bank 1 sensor 1 is 65.
        /// </summary>
        [Description("OBDMID_ExhaustGasHeaterMonitorBank1Sensor1")]
        ExhaustGasHeaterMonitorBank1Sensor1 = 65,
        [Description("OBDMID_ExhaustGasHeaterMonitorBank1Sensor2")]
        ExhaustGasHeaterMonitorBank1Sensor2 = 66,
        [Description("OBDMID_ExhaustGasHeaterMonitorBank1Sensor3")]
        ExhaustGasHeaterMonitorBank1Sensor3 = 67,
        [Description("OBDMID_ExhaustGasHeaterMonitorBank1Sensor4")]
        ExhaustGasHeaterMonitorBank1Sensor4 = 68,
        [Description("OBDMID_ExhaustGasHeaterMonitorBank2Sensor1")]
        ExhaustGasHeaterMonitorBank2Sensor1 = 69,
        [Description("OBDMID_ExhaustGasHeaterMonitorBank2Sensor2")]
        ExhaustGasHeaterMonitorBank2Sensor2 = 70,
        [Description("OBDMID_ExhaustGasHeaterMonitorBank2Sensor3")]
        ExhaustGasHeaterMonitorBank2Sensor3 = 71,
        [Description("OBDMID_ExhaustGasHeaterMonitorBank2Sensor4")]
        ExhaustGasHeaterMonitorBank2Sensor4 = 72,
        [Description("OBDMID_ExhaustGasHeaterMonitorBank3Sensor1")]
        ExhaustGasHeaterMonitorBank3Sensor1 = 73,
        [Description("OBDMID_ExhaustGasHeaterMonitorBank3Sensor2")]
        ExhaustGasHeaterMonitorBank3Sensor2 = 74,
        [Description("OBDMID_ExhaustGasHeaterMonitorBank3Sensor3")]
        ExhaustGasHeaterMonitorBank3Sensor3 = 75,
        [Description("OBDMID_ExhaustGasHeaterMonitorBank3Sensor4")]
        ExhaustGasHeaterMonitorBank3Sensor4 = 76,
        [Description("OBDMID_ExhaustGasHeaterMonitorBank4Sensor1")]
        ExhaustGasHeaterMonitorBank4Sensor1 = 77,
        [Description("OBDMID_ExhaustGasHeaterMonitorBank4Sensor2")]
        ExhaustGasHeaterMonitorBank4Sensor2 = 78,
        [Description("OBDMID_ExhaustGasHeaterMonitorBank4Sensor3")]
        ExhaustGasHeaterMonitorBank4Sensor3 = 79,
        [Description("OBDMID_ExhaustGasHeaterMonitorBank4Sensor4")]
        ExhaustGasHeaterMonitorBank4Sensor4 = 80,
        /// <summary>
        /// The sensor 5 and 6 heaters repeat the interleaved order of 17 to 20, each 64 higher: 17
        /// + 64 = 81 through 20 + 64 = 84.
        /// </summary>
        [Description("OBDMID_ExhaustGasHeaterMonitorBank1Sensor5")]
        ExhaustGasHeaterMonitorBank1Sensor5 = 81,
        [Description("OBDMID_ExhaustGasHeaterMonitorBank2Sensor5")]
        ExhaustGasHeaterMonitorBank2Sensor5 = 82,
        [Description("OBDMID_ExhaustGasHeaterMonitorBank1Sensor6")]
        ExhaustGasHeaterMonitorBank1Sensor6 = 83,
        [Description("OBDMID_ExhaustGasHeaterMonitorBank2Sensor6")]
        ExhaustGasHeaterMonitorBank2Sensor6 = 84,
        /// <summary>
        /// Heated catalyst values are the plain catalyst values plus 64, running from 33 + 64 = 97
        /// for bank 1 to 100 for bank 4.
        /// </summary>
        [Description("OBDMID_HeatedCatalystMonitorBank1")]
        HeatedCatalystMonitorBank1 = 97,
        [Description("OBDMID_HeatedCatalystMonitorBank2")]
        HeatedCatalystMonitorBank2 = 98,
        [Description("OBDMID_HeatedCatalystMonitorBank3")]
        HeatedCatalystMonitorBank3 = 99,
        [Description("OBDMID_HeatedCatalystMonitorBank4")]
        HeatedCatalystMonitorBank4 = 100,
        /// <summary>
        /// Secondary air monitors take 113 to 116 (0x71 to 0x74) and are numbered 1 to 4 by name
        /// rather than by bank.
        /// </summary>
        [Description("OBDMID_SecondaryAirMonitor1")]
        SecondaryAirMonitor1 = 113,
        [Description("OBDMID_SecondaryAirMonitor2")]
        SecondaryAirMonitor2 = 114,
        [Description("OBDMID_SecondaryAirMonitor3")]
        SecondaryAirMonitor3 = 115,
        [Description("OBDMID_SecondaryAirMonitor4")]
        SecondaryAirMonitor4 = 116,
        /// <summary>
        /// Fuel system monitors take 129 to 132 (0x81 to 0x84), with bank n at 128 + n.
        /// </summary>
        [Description("OBDMID_FuelSystemMonitorBank1")]
        FuelSystemMonitorBank1 = 129,
        [Description("OBDMID_FuelSystemMonitorBank2")]
        FuelSystemMonitorBank2 = 130,
        [Description("OBDMID_FuelSystemMonitorBank3")]
        FuelSystemMonitorBank3 = 131,
        [Description("OBDMID_FuelSystemMonitorBank4")]
        FuelSystemMonitorBank4 = 132,
        /// <summary>
        /// Boost pressure control follows at 133 and 134, for banks 1 and 2 only.
        /// </summary>
        [Description("OBDMID_BoostPressureControlMonitorBank1")]
        BoostPressureControlMonitorBank1 = 133,
        [Description("OBDMID_BoostPressureControlMonitorBank2")]
        BoostPressureControlMonitorBank2 = 134,
        /// <summary>
        /// NOx adsorber monitors start at 144 (0x90) and exist only for banks 1 and 2.
        /// </summary>
        [Description("OBDMID_NOxAdsorberMonitorBank1")]
        NOxAdsorberMonitorBank1 = 144,
        [Description("OBDMID_NOxAdsorberMonitorBank2")]
        NOxAdsorberMonitorBank2 = 145,
        /// <summary>
        /// NOx catalyst monitors start at 152 (0x98), again only for banks 1 and 2.
        /// </summary>
        [Description("OBDMID_NOxCatalystMonitorBank1")]
        NOxCatalystMonitorBank1 = 152,
        [Description("OBDMID_NOxCatalystMonitorBank2")]
        NOxCatalystMonitorBank2 = 153,
        /// <summary>
        /// Misfire general data sits at 161 (0xA1), directly before the per-cylinder values.
        /// </summary>
        [Description("OBDMID_MisfireMonitorGeneralData")]
        MisfireMonitorGeneralData = 161,
        /// <summary>
        /// Misfire data for cylinder N is 161 + N, so cylinder 1 is 162 and cylinder 16 is 177.
        /// </summary>
        [Description("OBDMID_MisfireCylinder1Data")]
        MisfireCylinder1Data = 162,
        [Description("OBDMID_MisfireCylinder2Data")]
        MisfireCylinder2Data = 163,
        [Description("OBDMID_MisfireCylinder3Data")]
        MisfireCylinder3Data = 164,
        [Description("OBDMID_MisfireCylinder4Data")]
        MisfireCylinder4Data = 165,
        [Description("OBDMID_MisfireCylinder5Data")]
        MisfireCylinder5Data = 166,
        [Description("OBDMID_MisfireCylinder6Data")]
        MisfireCylinder6Data = 167,
        [Description("OBDMID_MisfireCylinder7Data")]
        MisfireCylinder7Data = 168,
        [Description("OBDMID_MisfireCylinder8Data")]
        MisfireCylinder8Data = 169,
        [Description("OBDMID_MisfireCylinder9Data")]
        MisfireCylinder9Data = 170,
        [Description("OBDMID_MisfireCylinder10Data")]
        MisfireCylinder10Data = 171,
        [Description("OBDMID_MisfireCylinder11Data")]
        MisfireCylinder11Data = 172,
        [Description("OBDMID_MisfireCylinder12Data")]
        MisfireCylinder12Data = 173,
        [Description("OBDMID_MisfireCylinder13Data")]
        MisfireCylinder13Data = 174,
        [Description("OBDMID_MisfireCylinder14Data")]
        MisfireCylinder14Data = 175,
        [Description("OBDMID_MisfireCylinder15Data")]
        MisfireCylinder15Data = 176,
        [Description("OBDMID_MisfireCylinder16Data")]
        MisfireCylinder16Data = 177,
        /// <summary>
        /// PM filter monitors take 178 and 179 (0xB2 and 0xB3) for banks 1 and 2, and 179 is the
        /// highest value in the enum.
        /// </summary>
        [Description("OBDMID_PMFilterMonitorBank1")]
        PMFilterMonitorBank1 = 178,
        [Description("OBDMID_PMFilterMonitorBank2")]
        PMFilterMonitorBank2 = 179,
    }
}
