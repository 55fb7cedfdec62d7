#nullable enable
namespace WelmeBex.OBD2
{
    /// <summary>
    /// Gets or sets the enumeration for OBD Protocols.
    /// </summary>
    public enum CommunicationProtocol
    {
        /// <summary>
        /// Searches for the protocol automatically.
        /// </summary>
        [WelmeBex.Resources.General.GeneralResourcefulDescriptionAttribute ("AutomaticText")]
        Automatic = 0,
        /// <summary>
        /// Gets or sets the value for SAE J1850 PWM.
        /// </summary>
        [System.ComponentModel.Description ("SAE J1850 PWM (41.6 Kbaud)")]
        SAEJ1850PWM = 1,
        /// <summary>
        /// Gets or sets the value for SAE J1850 VPW.
        /// </summary>
        [System.ComponentModel.Description ("SAE J1850 VPW (10.4 Kbaud)")]
        SAEJ1850VPW = 2,
        /// <summary>
        /// Gets or sets the value for ISO 9141-2.
        /// </summary>
        [System.ComponentModel.Description ("ISO 9141-2 (5 baud init, 10.4 Kbaud)")]
        ISO9141_2 = 3,
        /// <summary>
        /// Gets or sets the value for ISO 14230-4 KWP.
        /// </summary>
        [System.ComponentModel.Description ("ISO 14230-4 KWP (5 baud init, 10.4 Kbaud)")]
        ISO14230_4KWP = 4,
        /// <summary>
        /// Gets or sets the value for ISO 14230-4 KWP FAST.
        /// </summary>
        [System.ComponentModel.Description ("ISO 14230-4 KWP (fast init, 10.4 Kbaud)")]
        ISO14230_4KWP_FAST = 5,
        /// <summary>
        /// Gets or sets the value for ISO 15765-4 CAN 11-500.
        /// </summary>
        [System.ComponentModel.Description ("ISO 15765-4 CAN (11 bit ID, 500 Kbaud)")]
        ISO15765_4CAN_11_500 = 6,
        /// <summary>
        /// Gets or sets the value for ISO 15765-4 CAN 29-500.
        /// </summary>
        [System.ComponentModel.Description ("ISO 15765-4 CAN (29 bit ID, 500 Kbaud)")]
        ISO15765_4CAN_29_500 = 7,
        /// <summary>
        /// Gets or sets the value for ISO 15765-4 CAN 11-250.
        /// </summary>
        [System.ComponentModel.Description ("ISO 15765-4 CAN (11 bit ID, 250 Kbaud)")]
        ISO15765_4CAN_11_250 = 8,
        /// <summary>
        /// Gets or sets the value for ISO 15765-4 CAN 29-250.
        /// </summary>
        [System.ComponentModel.Description ("ISO 15765-4 CAN (29 bit ID, 250 Kbaud)")]
        ISO15765_4CAN_29_250 = 9,
        /// <summary>
        /// Gets or sets the value for SAE J1939 CAN 29-250.
        /// </summary>
        [System.ComponentModel.Description ("SAE J1939 CAN (29 bit ID, 250 Kbaud)")]
        SAEJ1939_CAN_29_250 = 10,
        /// <summary>
        /// Gets or sets the value for USER 1 CAN 11-125.
        /// </summary>
        [System.ComponentModel.Description ("USER1 CAN (11 bit ID, 125 Kbaud)")]
        USER1_CAN = 11,
        /// <summary>
        /// Gets or sets the value for USER 2 CAN 11-50.
        /// </summary>
        [System.ComponentModel.Description ("USER2 CAN (11 bit ID, 50 Kbaud)")]
        USER2_CAN = 12,
        /// <summary>
        /// Gets or sets the value for MS-CAN 11.
        /// </summary>
        [System.ComponentModel.Description ("MS-CAN")]
        MS_CAN_11 = 83,
        /// <summary>
        /// Gets or sets the value for MS-CAN 29.
        /// </summary>
        [System.ComponentModel.Description ("MS-CAN 29")]
        MS_CAN_29 = 84
    }
}
