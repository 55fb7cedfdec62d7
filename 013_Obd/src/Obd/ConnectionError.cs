/*
 * Enumerates connection failure reasons numbered 0 to 24 without gaps. Unknown is 0, so an unset
 * value reads as Unknown.
 */
namespace Obd
{
    public enum ConnectionError
    {
        Unknown = 0,
        /// <summary>
        /// Values 1 and 2 are Wi-Fi failures, and 3 to 11 cover Bluetooth, both classic and LE.
        /// </summary>
        WiFiTimeoutConnectingToDevice = 1,
        WiFiUnableToEstablishAConnection = 2,
        BluetoothNotEnabled = 3,
        BluetoothCompatibleiOSDeviceNotFound = 4,
        BluetoothUnableToCreateiOSSession = 5,
        BluetoothLETimeoutConnectingToDevice = 6,
        BluetoothLEDiscoverServicesDoNotMatchForDevice = 7,
        BluetoothLENotSupportedByThisDevice = 8,
        BluetoothLENoCompatibleDevicesFound = 9,
        BluetoothNotAuthorized = 10,
        BluetoothUnableToConnectToDevice = 11,
        UsbAdapterNotFoundAndroid = 12,
        /// <summary>
        /// Values 13 to 23 name adapter, network, licence and vehicle failures, and J2534 closes
        /// the list at 24.
        /// </summary>
        TimeoutConnectingToAdapter = 13,
        ErrorOccurredOpeningCommunications = 14,
        ErrorOccurredWhileConnecting = 15,
        FailedToOpenCommunicationsWithAdapter = 16,
        MSCANRequiredToConnectToEnhancedNetwork = 17,
        AdapterFeatureNotSupportedToConnectToEnhancedNetwork = 18,
        NotLicensedForThisFeature = 19,
        NoOBD2CompliantECUsFound = 20,
        UnableToConnectToVehicle = 21,
        UnableToConnectToVehicleLowVoltageDetected = 22,
        NoCommunicationChannelsAvailable = 23,
        J2534ConnectionFailure = 24,
    }
}
