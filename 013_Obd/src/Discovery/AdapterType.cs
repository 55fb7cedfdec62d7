/*
 * Known adapter models plus a Custom entry; the generic ELM327 is 0, which is the default of an
 * unset field. Only Custom takes its description from a localized resource key.
 */
namespace Discovery
{
    public enum AdapterType
    {
        [System.ComponentModel.Description("ELM327 Generic")]
        Elm327Generic = 0,
        [System.ComponentModel.Description("OBDLink MX Wi-Fi")]
        OBDLinkMXWifi,
        [System.ComponentModel.Description("OBDLink Wi-Fi")]
        OBDLinkWifi,
        [System.ComponentModel.Description("Kiwi Wi-Fi")]
        KiwiWifi,
        [System.ComponentModel.Description("OBDKey WLAN")]
        OBDKeyWLAN,
        [WelmeBex.Resources.General.GeneralResourcefulDescription("CustomText")]
        Custom
    }
}
