/*
 * Exposes each localized string as a static property that looks its key up through one shared
 * ResourceManager reading the embedded SR resources of this assembly. No value is cached: every
 * read of a property calls GetString again, and that call uses the current UI culture at that
 * moment, so text read after the culture changes comes out in the new language. When a key has no
 * entry in the culture's resources or in its fallbacks, the property returns null rather than
 * throwing.
 */
using System.Resources;

namespace SelneRia.UI
{
    /// <summary>
    /// Localized strings (SR.resx), looked up in the current UI culture.
    /// </summary>
    public static class SR
    {
        /// <summary>
        /// The base name must equal the manifest name of the embedded resources, namespace plus
        /// file name; if it does not, the first GetString throws MissingManifestResourceException
        /// instead of returning null. Being static readonly, it is built once when the class is
        /// first touched and every property shares it; satellite assemblies for other cultures are
        /// found through typeof(SR).Assembly, with the neutral resources in that assembly as the
        /// last fallback.
        /// </summary>
        private static readonly ResourceManager resourceManager = new ResourceManager("SelneRia.UI.SR", typeof(SR).Assembly);

        /// <summary>
        /// Every property here follows one pattern: the string literal is the key in the resx file
        /// and must match it exactly; renaming the property leaves the key unchanged, while
        /// changing the literal without the resx entry makes the getter return null.
        /// </summary>
        public static string TriggerMode_Disabled { get { return resourceManager.GetString("TriggerMode_Disabled"); } }

        public static string TriggerMode_AUX { get { return resourceManager.GetString("TriggerMode_AUX"); } }

        public static string TriggerMode_Always { get { return resourceManager.GetString("TriggerMode_Always"); } }

        /// <summary>
        /// NotSupportedDevice and TheDeviceIsNotSupported are separate keys; each is looked up on
        /// its own, so a translation present for one does not fill in the other.
        /// </summary>
        public static string NotSupportedDevice { get { return resourceManager.GetString("NotSupportedDevice"); } }

        public static string TheDeviceIsNotSupported { get { return resourceManager.GetString("TheDeviceIsNotSupported"); } }

        /// <summary>
        /// The key is the plain word Debug; ResourceManager matches names case-sensitively by
        /// default, so a resx entry spelled debug would not be found.
        /// </summary>
        public static string Debug { get { return resourceManager.GetString("Debug"); } }

        public static string NoResourceInstalled { get { return resourceManager.GetString("NoResourceInstalled"); } }

        /// <summary>
        /// The Item and List strings for aircraft, boat and car come in three pairs of independent
        /// keys; a culture that translates only some of them returns the others from the fallback
        /// resources, so one screen can mix languages.
        /// </summary>
        public static string AircraftItem { get { return resourceManager.GetString("AircraftItem"); } }

        public static string BoatItem { get { return resourceManager.GetString("BoatItem"); } }

        public static string CarItem { get { return resourceManager.GetString("CarItem"); } }

        public static string AircraftList { get { return resourceManager.GetString("AircraftList"); } }

        public static string BoatList { get { return resourceManager.GetString("BoatList"); } }

        public static string CarList { get { return resourceManager.GetString("CarList"); } }

        public static string ChangeDeviceName { get { return resourceManager.GetString("ChangeDeviceName"); } }

        public static string ChangeDeviceNameFailed { get { return resourceManager.GetString("ChangeDeviceNameFailed"); } }

        public static string DeviceNameChangeTo { get { return resourceManager.GetString("DeviceNameChangeTo"); } }

        public static string DeviceNotFound { get { return resourceManager.GetString("DeviceNotFound"); } }

        public static string DeviceSummary { get { return resourceManager.GetString("DeviceSummary"); } }

        public static string FirmwareDownloadFailed { get { return resourceManager.GetString("FirmwareDownloadFailed"); } }

        public static string FirmwareDownloading { get { return resourceManager.GetString("FirmwareDownloading"); } }

        public static string FirmwareIsLatest { get { return resourceManager.GetString("FirmwareIsLatest"); } }

        public static string FirmwareUpgrade { get { return resourceManager.GetString("FirmwareUpgrade"); } }

        public static string FirmwareUpgradeFailed { get { return resourceManager.GetString("FirmwareUpgradeFailed"); } }

        public static string FirmwareUpgradeFailedTitle { get { return resourceManager.GetString("FirmwareUpgradeFailedTitle"); } }

        public static string FirmwareUpgrading { get { return resourceManager.GetString("FirmwareUpgrading"); } }

        public static string SpaceFreeFormat { get { return resourceManager.GetString("SpaceFreeFormat"); } }

        public static string TitleDeviceId { get { return resourceManager.GetString("TitleDeviceId"); } }

        public static string TitleDeviceSN { get { return resourceManager.GetString("TitleDeviceSN"); } }

        public static string DeviceRemoved { get { return resourceManager.GetString("DeviceRemoved"); } }

        public static string DeviceConfig { get { return resourceManager.GetString("DeviceConfig"); } }

        public static string LED { get { return resourceManager.GetString("LED"); } }

        public static string LED_Description { get { return resourceManager.GetString("LED_Description"); } }

        public static string Power { get { return resourceManager.GetString("Power"); } }

        public static string Power_Description { get { return resourceManager.GetString("Power_Description"); } }

        public static string Speaker { get { return resourceManager.GetString("Speaker"); } }

        public static string Speaker_Description { get { return resourceManager.GetString("Speaker_Description"); } }

        /// <summary>
        /// ESS1_Speaker_Description, like ESS1_USB below, is its own key beside Speaker_Description
        /// and USB; the getter never falls back from the ESS1_ key to the plain one, so a missing
        /// entry gives null.
        /// </summary>
        public static string ESS1_Speaker_Description { get { return resourceManager.GetString("ESS1_Speaker_Description"); } }

        public static string PowerModifyEcho { get { return resourceManager.GetString("PowerModifyEcho"); } }

        public static string SoundBox_Custom { get { return resourceManager.GetString("SoundBox_Custom"); } }

        public static string USB { get { return resourceManager.GetString("USB"); } }

        public static string ESS1_USB { get { return resourceManager.GetString("ESS1_USB"); } }

        public static string USB_Description { get { return resourceManager.GetString("USB_Description"); } }

        /// <summary>
        /// The three EngineResponse_ keys are read one by one; nothing here ties them into a set,
        /// so adding a fourth level takes a new property and a new resx entry.
        /// </summary>
        public static string EngineResponse_Slow { get { return resourceManager.GetString("EngineResponse_Slow"); } }

        public static string EngineResponse_Normal { get { return resourceManager.GetString("EngineResponse_Normal"); } }

        public static string EngineResponse_Fast { get { return resourceManager.GetString("EngineResponse_Fast"); } }

        public static string NotSupportedByCurrentSound { get { return resourceManager.GetString("NotSupportedByCurrentSound"); } }

        public static string Throttle { get { return resourceManager.GetString("Throttle"); } }

        public static string Throttle_Description { get { return resourceManager.GetString("Throttle_Description"); } }

        public static string Advanced { get { return resourceManager.GetString("Advanced"); } }

        public static string Advanced_Description { get { return resourceManager.GetString("Advanced_Description"); } }

        public static string EditBarToolTip { get { return resourceManager.GetString("EditBarToolTip"); } }
        public static string CheckLoginState { get { return resourceManager.GetString("CheckLoginState"); } }

        public static string ConnectingToService { get { return resourceManager.GetString("ConnectingToService"); } }

        public static string Login { get { return resourceManager.GetString("Login"); } }

        public static string Member_Waiting { get { return resourceManager.GetString("Member_Waiting"); } }

        public static string Member_InputPassword { get { return resourceManager.GetString("Member_InputPassword"); } }

        public static string Member_Between_6_to_20 { get { return resourceManager.GetString("Member_Between_6_to_20"); } }

        public static string Member_InputConfirmPassword { get { return resourceManager.GetString("Member_InputConfirmPassword"); } }

        public static string Member_PasswordsNotMatch { get { return resourceManager.GetString("Member_PasswordsNotMatch"); } }

        public static string Member_RegisterFailed { get { return resourceManager.GetString("Member_RegisterFailed"); } }

        public static string MemberGroup { get { return resourceManager.GetString("MemberGroup"); } }

        public static string MemberAmount { get { return resourceManager.GetString("MemberAmount"); } }

        public static string UnitYuan { get { return resourceManager.GetString("UnitYuan"); } }

        public static string MemberPoints { get { return resourceManager.GetString("MemberPoints"); } }

        public static string UnitPoint { get { return resourceManager.GetString("UnitPoint"); } }

        public static string Browser { get { return resourceManager.GetString("Browser"); } }

        public static string BrowserLoading { get { return resourceManager.GetString("BrowserLoading"); } }

        /// <summary>
        /// ConnectFaild is spelled the same way in property and key; changing the spelling in only
        /// one place breaks the match and the getter then returns null.
        /// </summary>
        public static string ConnectFaild { get { return resourceManager.GetString("ConnectFaild"); } }

        public static string RequestError { get { return resourceManager.GetString("RequestError"); } }

        public static string ResponseError { get { return resourceManager.GetString("ResponseError"); } }

        /// <summary>
        /// From here down to FirmwareUpgradeFinished the getters are packed one per line; they
        /// behave the same as the spaced ones above, each a fresh GetString call against the
        /// current UI culture.
        /// </summary>
        public static string Loaded { get { return resourceManager.GetString("Loaded"); } }
        public static string WriteFailed { get { return resourceManager.GetString("WriteFailed"); } }
        public static string CompatibleDeviceNotFound { get { return resourceManager.GetString("CompatibleDeviceNotFound"); } }
        public static string AudioWriteError { get { return resourceManager.GetString("AudioWriteError"); } }
        /// <summary>
        /// AudioWriteError, AudioWriteCancelled and AudioWriteFinished are three distinct keys, as
        /// are the FirmwareUpgrade ones below; code that picks one by outcome has to name each
        /// property, since no method here maps an outcome to a key.
        /// </summary>
        public static string AudioWriteCancelled { get { return resourceManager.GetString("AudioWriteCancelled"); } }
        public static string AudioWriteFinished { get { return resourceManager.GetString("AudioWriteFinished"); } }
        public static string Vehicle { get { return resourceManager.GetString("Vehicle"); } }
        public static string Aircraft { get { return resourceManager.GetString("Aircraft"); } }
        public static string Boat { get { return resourceManager.GetString("Boat"); } }
        public static string FirmwareUpgradeError { get { return resourceManager.GetString("FirmwareUpgradeError"); } }
        public static string FirmwareUpgradeCancelled { get { return resourceManager.GetString("FirmwareUpgradeCancelled"); } }
        public static string FirmwareUpgradeFinished { get { return resourceManager.GetString("FirmwareUpgradeFinished"); } }

        public static string FirmwareWriting { get { return resourceManager.GetString("FirmwareWriting"); } }

        /// <summary>
        /// ConnectingToServer differs from ConnectingToService above by one word; they are
        /// different keys and may hold different text.
        /// </summary>
        public static string ConnectingToServer { get { return resourceManager.GetString("ConnectingToServer"); } }

        public static string NewVersionAvailable { get { return resourceManager.GetString("NewVersionAvailable"); } }

        public static string IsNewest { get { return resourceManager.GetString("IsNewest"); } }

        public static string RefreshFailed { get { return resourceManager.GetString("RefreshFailed"); } }

        public static string FirmwareFile { get { return resourceManager.GetString("FirmwareFile"); } }

        public static string SelectFirmwareFile { get { return resourceManager.GetString("SelectFirmwareFile"); } }

        public static string FirmwareLoadFailed { get { return resourceManager.GetString("FirmwareLoadFailed"); } }

        /// <summary>
        /// Error is a key of its own, unrelated to any exception; a missing entry yields null like
        /// every other getter here.
        /// </summary>
        public static string Error { get { return resourceManager.GetString("Error"); } }

        public static string Restore_EchoText { get { return resourceManager.GetString("Restore_EchoText"); } }

        public static string Restore_Title { get { return resourceManager.GetString("Restore_Title"); } }

        public static string GetFirmwareVersionList { get { return resourceManager.GetString("GetFirmwareVersionList"); } }

        public static string Refreshing { get { return resourceManager.GetString("Refreshing"); } }

        public static string FirmwareVersion { get { return resourceManager.GetString("FirmwareVersion"); } }

        /// <summary>
        /// Invalid is the last key; adding a string takes an entry in SR.resx and a matching getter
        /// here, with the literal equal to the resx name.
        /// </summary>
        public static string Invalid { get { return resourceManager.GetString("Invalid"); } }
    }
}
