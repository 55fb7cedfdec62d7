namespace WelmeBex.Utilities.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // The texts of this library; none survives, so each string is its own key (a format keeps
    // its placeholders).
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("WelmeBex.Utilities.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string AverageSpeedText {
            get {
                return ResourceManager.GetString("AverageSpeedText", resourceCulture);
            }
        }

        internal static string MaxRpmText {
            get {
                return ResourceManager.GetString("MaxRpmText", resourceCulture);
            }
        }

        internal static string IdleTimeText {
            get {
                return ResourceManager.GetString("IdleTimeText", resourceCulture);
            }
        }

        internal static string DistanceText {
            get {
                return ResourceManager.GetString("DistanceText", resourceCulture);
            }
        }

        internal static string FuelDisplayType_FuelCost {
            get {
                return ResourceManager.GetString("FuelDisplayType_FuelCost", resourceCulture);
            }
        }

        internal static string FuelDisplayType_FuelRate {
            get {
                return ResourceManager.GetString("FuelDisplayType_FuelRate", resourceCulture);
            }
        }

        internal static string FuelDisplayType_InstantFuelEconomy {
            get {
                return ResourceManager.GetString("FuelDisplayType_InstantFuelEconomy", resourceCulture);
            }
        }

        internal static string FuelDisplayType_TotalFuelEconomy {
            get {
                return ResourceManager.GetString("FuelDisplayType_TotalFuelEconomy", resourceCulture);
            }
        }

        internal static string FuelRateText {
            get {
                return ResourceManager.GetString("FuelRateText", resourceCulture);
            }
        }

        internal static string FuelText {
            get {
                return ResourceManager.GetString("FuelText", resourceCulture);
            }
        }

        internal static string GettingStarted_NumberOfDaysFormat {
            get {
                return ResourceManager.GetString("GettingStarted_NumberOfDaysFormat", resourceCulture);
            }
        }

        internal static string GettingStarted_NumberOfMonthsFormat {
            get {
                return ResourceManager.GetString("GettingStarted_NumberOfMonthsFormat", resourceCulture);
            }
        }

        internal static string GettingStarted_NumberOfWeeksFormat {
            get {
                return ResourceManager.GetString("GettingStarted_NumberOfWeeksFormat", resourceCulture);
            }
        }

        internal static string MaxSpeedText {
            get {
                return ResourceManager.GetString("MaxSpeedText", resourceCulture);
            }
        }

        internal static string PowerTrainType_AllWheelDrive {
            get {
                return ResourceManager.GetString("PowerTrainType_AllWheelDrive", resourceCulture);
            }
        }

        internal static string PowerTrainType_FrontWheelDrive {
            get {
                return ResourceManager.GetString("PowerTrainType_FrontWheelDrive", resourceCulture);
            }
        }

        internal static string PowerTrainType_RearWheelDrive {
            get {
                return ResourceManager.GetString("PowerTrainType_RearWheelDrive", resourceCulture);
            }
        }

        internal static string TransmissionType_Automatic {
            get {
                return ResourceManager.GetString("TransmissionType_Automatic", resourceCulture);
            }
        }

        internal static string TransmissionType_Manual {
            get {
                return ResourceManager.GetString("TransmissionType_Manual", resourceCulture);
            }
        }
    }
}
