namespace MivaDex {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class TextItems {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TextItems() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MivaDex.TextItems", typeof(TextItems).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AboutMenuItem {
            get {
                return ResourceManager.GetString("AboutMenuItem", resourceCulture);
            }
        }
        
        internal static string AboutTitleString {
            get {
                return ResourceManager.GetString("AboutTitleString", resourceCulture);
            }
        }
        
        internal static string AbsoluteErrorString {
            get {
                return ResourceManager.GetString("AbsoluteErrorString", resourceCulture);
            }
        }
        
        internal static string ActivePowerString {
            get {
                return ResourceManager.GetString("ActivePowerString", resourceCulture);
            }
        }
        
        internal static string ActivePowerString1 {
            get {
                return ResourceManager.GetString("ActivePowerString1", resourceCulture);
            }
        }
        
        internal static string AddDevicePTNCHString {
            get {
                return ResourceManager.GetString("AddDevicePTNCHString", resourceCulture);
            }
        }
        
        internal static string AddNominalString {
            get {
                return ResourceManager.GetString("AddNominalString", resourceCulture);
            }
        }
        
        internal static string AddProfileString {
            get {
                return ResourceManager.GetString("AddProfileString", resourceCulture);
            }
        }
        
        internal static string AmperString {
            get {
                return ResourceManager.GetString("AmperString", resourceCulture);
            }
        }
        
        internal static string AndAveragingString {
            get {
                return ResourceManager.GetString("AndAveragingString", resourceCulture);
            }
        }
        
        internal static string AndMeterConstString {
            get {
                return ResourceManager.GetString("AndMeterConstString", resourceCulture);
            }
        }
        
        internal static string AngleCorrectionString {
            get {
                return ResourceManager.GetString("AngleCorrectionString", resourceCulture);
            }
        }
        
        internal static string ApparentPowerString {
            get {
                return ResourceManager.GetString("ApparentPowerString", resourceCulture);
            }
        }
        
        internal static string ApparentPowerString1 {
            get {
                return ResourceManager.GetString("ApparentPowerString1", resourceCulture);
            }
        }
        
        internal static string AutoMenuItem {
            get {
                return ResourceManager.GetString("AutoMenuItem", resourceCulture);
            }
        }
        
        internal static string AverageString {
            get {
                return ResourceManager.GetString("AverageString", resourceCulture);
            }
        }
        
        internal static string CalibrationErrorString1 {
            get {
                return ResourceManager.GetString("CalibrationErrorString1", resourceCulture);
            }
        }
        
        internal static string CalibrationErrorString10 {
            get {
                return ResourceManager.GetString("CalibrationErrorString10", resourceCulture);
            }
        }
        
        internal static string CalibrationErrorString11 {
            get {
                return ResourceManager.GetString("CalibrationErrorString11", resourceCulture);
            }
        }
        
        internal static string CalibrationErrorString12 {
            get {
                return ResourceManager.GetString("CalibrationErrorString12", resourceCulture);
            }
        }
        
        internal static string CalibrationErrorString13 {
            get {
                return ResourceManager.GetString("CalibrationErrorString13", resourceCulture);
            }
        }
        
        internal static string CalibrationErrorString14 {
            get {
                return ResourceManager.GetString("CalibrationErrorString14", resourceCulture);
            }
        }
        
        internal static string CalibrationErrorString15 {
            get {
                return ResourceManager.GetString("CalibrationErrorString15", resourceCulture);
            }
        }
        
        internal static string CalibrationErrorString16 {
            get {
                return ResourceManager.GetString("CalibrationErrorString16", resourceCulture);
            }
        }
        
        internal static string CalibrationErrorString17 {
            get {
                return ResourceManager.GetString("CalibrationErrorString17", resourceCulture);
            }
        }
        
        internal static string CalibrationErrorString18 {
            get {
                return ResourceManager.GetString("CalibrationErrorString18", resourceCulture);
            }
        }
        
        internal static string CalibrationErrorString19 {
            get {
                return ResourceManager.GetString("CalibrationErrorString19", resourceCulture);
            }
        }
        
        internal static string CalibrationErrorString2 {
            get {
                return ResourceManager.GetString("CalibrationErrorString2", resourceCulture);
            }
        }
        
        internal static string CalibrationErrorString20 {
            get {
                return ResourceManager.GetString("CalibrationErrorString20", resourceCulture);
            }
        }
        
        internal static string CalibrationErrorString21 {
            get {
                return ResourceManager.GetString("CalibrationErrorString21", resourceCulture);
            }
        }
        
        internal static string CalibrationErrorString22 {
            get {
                return ResourceManager.GetString("CalibrationErrorString22", resourceCulture);
            }
        }
        
        internal static string CalibrationErrorString23 {
            get {
                return ResourceManager.GetString("CalibrationErrorString23", resourceCulture);
            }
        }
        
        internal static string CalibrationErrorString24 {
            get {
                return ResourceManager.GetString("CalibrationErrorString24", resourceCulture);
            }
        }
        
        internal static string CalibrationErrorString25 {
            get {
                return ResourceManager.GetString("CalibrationErrorString25", resourceCulture);
            }
        }
        
        internal static string CalibrationErrorString26 {
            get {
                return ResourceManager.GetString("CalibrationErrorString26", resourceCulture);
            }
        }
        
        internal static string CalibrationErrorString27 {
            get {
                return ResourceManager.GetString("CalibrationErrorString27", resourceCulture);
            }
        }
        
        internal static string CalibrationErrorString28 {
            get {
                return ResourceManager.GetString("CalibrationErrorString28", resourceCulture);
            }
        }
        
        internal static string CalibrationErrorString29 {
            get {
                return ResourceManager.GetString("CalibrationErrorString29", resourceCulture);
            }
        }
        
        internal static string CalibrationErrorString3 {
            get {
                return ResourceManager.GetString("CalibrationErrorString3", resourceCulture);
            }
        }
        
        internal static string CalibrationErrorString30 {
            get {
                return ResourceManager.GetString("CalibrationErrorString30", resourceCulture);
            }
        }
        
        internal static string CalibrationErrorString4 {
            get {
                return ResourceManager.GetString("CalibrationErrorString4", resourceCulture);
            }
        }
        
        internal static string CalibrationErrorString5 {
            get {
                return ResourceManager.GetString("CalibrationErrorString5", resourceCulture);
            }
        }
        
        internal static string CalibrationErrorString6 {
            get {
                return ResourceManager.GetString("CalibrationErrorString6", resourceCulture);
            }
        }
        
        internal static string CalibrationErrorString7 {
            get {
                return ResourceManager.GetString("CalibrationErrorString7", resourceCulture);
            }
        }
        
        internal static string CalibrationErrorString8 {
            get {
                return ResourceManager.GetString("CalibrationErrorString8", resourceCulture);
            }
        }
        
        internal static string CalibrationErrorString9 {
            get {
                return ResourceManager.GetString("CalibrationErrorString9", resourceCulture);
            }
        }
        
        internal static string CalibrationModeString {
            get {
                return ResourceManager.GetString("CalibrationModeString", resourceCulture);
            }
        }
        
        internal static string CalibrationString {
            get {
                return ResourceManager.GetString("CalibrationString", resourceCulture);
            }
        }
        
        internal static string CancelButtonString {
            get {
                return ResourceManager.GetString("CancelButtonString", resourceCulture);
            }
        }
        
        internal static string ChuvstvMode {
            get {
                return ResourceManager.GetString("ChuvstvMode", resourceCulture);
            }
        }
        
        internal static string ChuvstvMode1 {
            get {
                return ResourceManager.GetString("ChuvstvMode1", resourceCulture);
            }
        }
        
        internal static string ChuvstvString {
            get {
                return ResourceManager.GetString("ChuvstvString", resourceCulture);
            }
        }
        
        internal static string ChuvstvString1 {
            get {
                return ResourceManager.GetString("ChuvstvString1", resourceCulture);
            }
        }
        
        internal static string CityString {
            get {
                return ResourceManager.GetString("CityString", resourceCulture);
            }
        }
        
        internal static string ClassString {
            get {
                return ResourceManager.GetString("ClassString", resourceCulture);
            }
        }
        
        internal static string ClassString1 {
            get {
                return ResourceManager.GetString("ClassString1", resourceCulture);
            }
        }
        
        internal static string CloseString {
            get {
                return ResourceManager.GetString("CloseString", resourceCulture);
            }
        }
        
        internal static string CommunicationParametersString {
            get {
                return ResourceManager.GetString("CommunicationParametersString", resourceCulture);
            }
        }
        
        internal static string CommunicationSpeedString {
            get {
                return ResourceManager.GetString("CommunicationSpeedString", resourceCulture);
            }
        }
        
        internal static string ConstActivePowerObString {
            get {
                return ResourceManager.GetString("ConstActivePowerObString", resourceCulture);
            }
        }
        
        internal static string ConstParString {
            get {
                return ResourceManager.GetString("ConstParString", resourceCulture);
            }
        }
        
        internal static string ConstReactivePowerObString {
            get {
                return ResourceManager.GetString("ConstReactivePowerObString", resourceCulture);
            }
        }
        
        internal static string ConstString {
            get {
                return ResourceManager.GetString("ConstString", resourceCulture);
            }
        }
        
        internal static string ConstString1 {
            get {
                return ResourceManager.GetString("ConstString1", resourceCulture);
            }
        }
        
        internal static string ContinueString {
            get {
                return ResourceManager.GetString("ContinueString", resourceCulture);
            }
        }
        
        internal static string CurrentCorrectionString {
            get {
                return ResourceManager.GetString("CurrentCorrectionString", resourceCulture);
            }
        }
        
        internal static string CurrentString {
            get {
                return ResourceManager.GetString("CurrentString", resourceCulture);
            }
        }
        
        internal static string CurrentString1 {
            get {
                return ResourceManager.GetString("CurrentString1", resourceCulture);
            }
        }
        
        internal static string DavlenieOboznString {
            get {
                return ResourceManager.GetString("DavlenieOboznString", resourceCulture);
            }
        }
        
        internal static string DavlenieString {
            get {
                return ResourceManager.GetString("DavlenieString", resourceCulture);
            }
        }
        
        internal static string DefineFileDirectoryString {
            get {
                return ResourceManager.GetString("DefineFileDirectoryString", resourceCulture);
            }
        }
        
        internal static string DegreeString {
            get {
                return ResourceManager.GetString("DegreeString", resourceCulture);
            }
        }
        
        internal static string DeleteDevicePTNCHString {
            get {
                return ResourceManager.GetString("DeleteDevicePTNCHString", resourceCulture);
            }
        }
        
        internal static string DeleteDeviceString {
            get {
                return ResourceManager.GetString("DeleteDeviceString", resourceCulture);
            }
        }
        
        internal static string DeleteNominalString {
            get {
                return ResourceManager.GetString("DeleteNominalString", resourceCulture);
            }
        }
        
        internal static string DeleteProfileString {
            get {
                return ResourceManager.GetString("DeleteProfileString", resourceCulture);
            }
        }
        
        internal static string DestinationString {
            get {
                return ResourceManager.GetString("DestinationString", resourceCulture);
            }
        }
        
        internal static string DeviceConnectionTestString {
            get {
                return ResourceManager.GetString("DeviceConnectionTestString", resourceCulture);
            }
        }
        
        internal static string DeviceString {
            get {
                return ResourceManager.GetString("DeviceString", resourceCulture);
            }
        }
        
        internal static string DisableDevicePTNCHString {
            get {
                return ResourceManager.GetString("DisableDevicePTNCHString", resourceCulture);
            }
        }
        
        internal static string DisableString {
            get {
                return ResourceManager.GetString("DisableString", resourceCulture);
            }
        }
        
        internal static string DocExcelString {
            get {
                return ResourceManager.GetString("DocExcelString", resourceCulture);
            }
        }
        
        internal static string DocWordString {
            get {
                return ResourceManager.GetString("DocWordString", resourceCulture);
            }
        }
        
        internal static string DopuskString {
            get {
                return ResourceManager.GetString("DopuskString", resourceCulture);
            }
        }
        
        internal static string EfString {
            get {
                return ResourceManager.GetString("EfString", resourceCulture);
            }
        }
        
        internal static string EnableString {
            get {
                return ResourceManager.GetString("EnableString", resourceCulture);
            }
        }
        
        internal static string DrasaNiaUPPUString {
            get {
                return ResourceManager.GetString("DrasaNiaUPPUString", resourceCulture);
            }
        }
        
        internal static string EngLangString {
            get {
                return ResourceManager.GetString("EngLangString", resourceCulture);
            }
        }
        
        internal static string ErrorCalibrationMode {
            get {
                return ResourceManager.GetString("ErrorCalibrationMode", resourceCulture);
            }
        }
        
        internal static string ErrorCalibrationMode1 {
            get {
                return ResourceManager.GetString("ErrorCalibrationMode1", resourceCulture);
            }
        }
        
        internal static string ErrorLimitString {
            get {
                return ResourceManager.GetString("ErrorLimitString", resourceCulture);
            }
        }
        
        internal static string ErrorLimitString1 {
            get {
                return ResourceManager.GetString("ErrorLimitString1", resourceCulture);
            }
        }
        
        internal static string ErrorString {
            get {
                return ResourceManager.GetString("ErrorString", resourceCulture);
            }
        }
        
        internal static string ErrorTypeString {
            get {
                return ResourceManager.GetString("ErrorTypeString", resourceCulture);
            }
        }
        
        internal static string EtalonImpString {
            get {
                return ResourceManager.GetString("EtalonImpString", resourceCulture);
            }
        }
        
        internal static string EtalonSokrString {
            get {
                return ResourceManager.GetString("EtalonSokrString", resourceCulture);
            }
        }
        
        internal static string EtalonString {
            get {
                return ResourceManager.GetString("EtalonString", resourceCulture);
            }
        }
        
        internal static string EtalonString1 {
            get {
                return ResourceManager.GetString("EtalonString1", resourceCulture);
            }
        }
        
        internal static string ExchangeString {
            get {
                return ResourceManager.GetString("ExchangeString", resourceCulture);
            }
        }
        
        internal static string ExitMenuItem {
            get {
                return ResourceManager.GetString("ExitMenuItem", resourceCulture);
            }
        }
        
        internal static string ExportExcelString {
            get {
                return ResourceManager.GetString("ExportExcelString", resourceCulture);
            }
        }
        
        internal static string ExportFileTemplateString {
            get {
                return ResourceManager.GetString("ExportFileTemplateString", resourceCulture);
            }
        }
        
        internal static string FileMenuItem {
            get {
                return ResourceManager.GetString("FileMenuItem", resourceCulture);
            }
        }
        
        internal static string FirmString {
            get {
                return ResourceManager.GetString("FirmString", resourceCulture);
            }
        }
        
        internal static string FirmwareVersionString {
            get {
                return ResourceManager.GetString("FirmwareVersionString", resourceCulture);
            }
        }
        
        internal static string FreqNetString {
            get {
                return ResourceManager.GetString("FreqNetString", resourceCulture);
            }
        }
        
        internal static string FreqString {
            get {
                return ResourceManager.GetString("FreqString", resourceCulture);
            }
        }
        
        internal static string FreqString1 {
            get {
                return ResourceManager.GetString("FreqString1", resourceCulture);
            }
        }
        
        internal static string FromListString {
            get {
                return ResourceManager.GetString("FromListString", resourceCulture);
            }
        }
        
        internal static string GenerationString {
            get {
                return ResourceManager.GetString("GenerationString", resourceCulture);
            }
        }
        
        internal static string GeneratorString {
            get {
                return ResourceManager.GetString("GeneratorString", resourceCulture);
            }
        }
        
        internal static string HelpMenuItem {
            get {
                return ResourceManager.GetString("HelpMenuItem", resourceCulture);
            }
        }
        
        internal static string HertsString {
            get {
                return ResourceManager.GetString("HertsString", resourceCulture);
            }
        }
        
        internal static string ImpulsesString {
            get {
                return ResourceManager.GetString("ImpulsesString", resourceCulture);
            }
        }
        
        internal static string InputRangeMeasuringString {
            get {
                return ResourceManager.GetString("InputRangeMeasuringString", resourceCulture);
            }
        }
        
        internal static string InputRangeMeasuringString1 {
            get {
                return ResourceManager.GetString("InputRangeMeasuringString1", resourceCulture);
            }
        }
        
        internal static string InputSokrString {
            get {
                return ResourceManager.GetString("InputSokrString", resourceCulture);
            }
        }
        
        internal static string IPAddressString {
            get {
                return ResourceManager.GetString("IPAddressString", resourceCulture);
            }
        }
        
        internal static string LanguageString {
            get {
                return ResourceManager.GetString("LanguageString", resourceCulture);
            }
        }
        
        internal static string LineSokrString {
            get {
                return ResourceManager.GetString("LineSokrString", resourceCulture);
            }
        }
        
        internal static string LineVoltageString {
            get {
                return ResourceManager.GetString("LineVoltageString", resourceCulture);
            }
        }
        
        internal static string LoadMenuItem {
            get {
                return ResourceManager.GetString("LoadMenuItem", resourceCulture);
            }
        }
        
        internal static string LoadTestingResultsFromFileString {
            get {
                return ResourceManager.GetString("LoadTestingResultsFromFileString", resourceCulture);
            }
        }
        
        internal static string MeasuresString {
            get {
                return ResourceManager.GetString("MeasuresString", resourceCulture);
            }
        }
        
        internal static string MesuringAndCalcImpString {
            get {
                return ResourceManager.GetString("MesuringAndCalcImpString", resourceCulture);
            }
        }
        
        internal static string MeteoDeviceEnabledString {
            get {
                return ResourceManager.GetString("MeteoDeviceEnabledString", resourceCulture);
            }
        }
        
        internal static string MeteoParametersInfoString {
            get {
                return ResourceManager.GetString("MeteoParametersInfoString", resourceCulture);
            }
        }
        
        internal static string MeteoParametersString {
            get {
                return ResourceManager.GetString("MeteoParametersString", resourceCulture);
            }
        }
        
        internal static string MeterageString {
            get {
                return ResourceManager.GetString("MeterageString", resourceCulture);
            }
        }
        
        internal static string MeterImpString {
            get {
                return ResourceManager.GetString("MeterImpString", resourceCulture);
            }
        }
        
        internal static string MeterMechString {
            get {
                return ResourceManager.GetString("MeterMechString", resourceCulture);
            }
        }
        
        internal static string MeterMechString1 {
            get {
                return ResourceManager.GetString("MeterMechString1", resourceCulture);
            }
        }
        
        internal static string MeterMechString11 {
            get {
                return ResourceManager.GetString("MeterMechString11", resourceCulture);
            }
        }
        
        internal static string MeterPovGroupBoxString {
            get {
                return ResourceManager.GetString("MeterPovGroupBoxString", resourceCulture);
            }
        }
        
        internal static string MeterString {
            get {
                return ResourceManager.GetString("MeterString", resourceCulture);
            }
        }
        
        internal static string MeterTestingString {
            get {
                return ResourceManager.GetString("MeterTestingString", resourceCulture);
            }
        }
        
        internal static string MeterTestingString1 {
            get {
                return ResourceManager.GetString("MeterTestingString1", resourceCulture);
            }
        }
        
        internal static string MeterTimeTestString {
            get {
                return ResourceManager.GetString("MeterTimeTestString", resourceCulture);
            }
        }
        
        internal static string MethodicFileString {
            get {
                return ResourceManager.GetString("MethodicFileString", resourceCulture);
            }
        }
        
        internal static string MethodNameString {
            get {
                return ResourceManager.GetString("MethodNameString", resourceCulture);
            }
        }
        
        internal static string MethodParamString {
            get {
                return ResourceManager.GetString("MethodParamString", resourceCulture);
            }
        }
        
        internal static string MetodWarningString {
            get {
                return ResourceManager.GetString("MetodWarningString", resourceCulture);
            }
        }
        
        internal static string MilliAmperString {
            get {
                return ResourceManager.GetString("MilliAmperString", resourceCulture);
            }
        }
        
        internal static string MinString {
            get {
                return ResourceManager.GetString("MinString", resourceCulture);
            }
        }
        
        internal static string ModeMenuItem {
            get {
                return ResourceManager.GetString("ModeMenuItem", resourceCulture);
            }
        }
        
        internal static string ModeNumberString {
            get {
                return ResourceManager.GetString("ModeNumberString", resourceCulture);
            }
        }
        
        internal static string MsrNakoplString {
            get {
                return ResourceManager.GetString("MsrNakoplString", resourceCulture);
            }
        }
        
        internal static string NameString {
            get {
                return ResourceManager.GetString("NameString", resourceCulture);
            }
        }
        
        internal static string NetAddressString {
            get {
                return ResourceManager.GetString("NetAddressString", resourceCulture);
            }
        }
        
        internal static string NewMenuItem {
            get {
                return ResourceManager.GetString("NewMenuItem", resourceCulture);
            }
        }
        
        internal static string NomButtonString {
            get {
                return ResourceManager.GetString("NomButtonString", resourceCulture);
            }
        }
        
        internal static string NominalFormString1 {
            get {
                return ResourceManager.GetString("NominalFormString1", resourceCulture);
            }
        }
        
        internal static string NominalValuesString {
            get {
                return ResourceManager.GetString("NominalValuesString", resourceCulture);
            }
        }
        
        internal static string NominalValueString {
            get {
                return ResourceManager.GetString("NominalValueString", resourceCulture);
            }
        }
        
        internal static string NumberTestPointString {
            get {
                return ResourceManager.GetString("NumberTestPointString", resourceCulture);
            }
        }
        
        internal static string NumCalcImpString {
            get {
                return ResourceManager.GetString("NumCalcImpString", resourceCulture);
            }
        }
        
        internal static string NumImpString {
            get {
                return ResourceManager.GetString("NumImpString", resourceCulture);
            }
        }
        
        internal static string NumMsrString {
            get {
                return ResourceManager.GetString("NumMsrString", resourceCulture);
            }
        }
        
        internal static string OffGenerationString {
            get {
                return ResourceManager.GetString("OffGenerationString", resourceCulture);
            }
        }
        
        internal static string OkButtonString {
            get {
                return ResourceManager.GetString("OkButtonString", resourceCulture);
            }
        }
        
        internal static string OnGenerationString {
            get {
                return ResourceManager.GetString("OnGenerationString", resourceCulture);
            }
        }
        
        internal static string OptionsMenuItem {
            get {
                return ResourceManager.GetString("OptionsMenuItem", resourceCulture);
            }
        }
        
        internal static string OtsutSamohodString {
            get {
                return ResourceManager.GetString("OtsutSamohodString", resourceCulture);
            }
        }
        
        internal static string OtsutSamohodString1 {
            get {
                return ResourceManager.GetString("OtsutSamohodString1", resourceCulture);
            }
        }
        
        internal static string OutputRangeMeasuringString {
            get {
                return ResourceManager.GetString("OutputRangeMeasuringString", resourceCulture);
            }
        }
        
        internal static string OutputRangeMeasuringString1 {
            get {
                return ResourceManager.GetString("OutputRangeMeasuringString1", resourceCulture);
            }
        }
        
        internal static string OverLoadString {
            get {
                return ResourceManager.GetString("OverLoadString", resourceCulture);
            }
        }
        
        internal static string ParameterString {
            get {
                return ResourceManager.GetString("ParameterString", resourceCulture);
            }
        }
        
        internal static string ParamsMenuItem {
            get {
                return ResourceManager.GetString("ParamsMenuItem", resourceCulture);
            }
        }
        
        internal static string PauseBeforeAverageString {
            get {
                return ResourceManager.GetString("PauseBeforeAverageString", resourceCulture);
            }
        }
        
        internal static string PauseBeforeTestingString {
            get {
                return ResourceManager.GetString("PauseBeforeTestingString", resourceCulture);
            }
        }
        
        internal static string PauseString {
            get {
                return ResourceManager.GetString("PauseString", resourceCulture);
            }
        }
        
        internal static string Ph12String {
            get {
                return ResourceManager.GetString("Ph12String", resourceCulture);
            }
        }
        
        internal static string Ph12String1 {
            get {
                return ResourceManager.GetString("Ph12String1", resourceCulture);
            }
        }
        
        internal static string Ph12String2 {
            get {
                return ResourceManager.GetString("Ph12String2", resourceCulture);
            }
        }
        
        internal static string Ph33String {
            get {
                return ResourceManager.GetString("Ph33String", resourceCulture);
            }
        }
        
        internal static string Ph33String1 {
            get {
                return ResourceManager.GetString("Ph33String1", resourceCulture);
            }
        }
        
        internal static string Ph33String2 {
            get {
                return ResourceManager.GetString("Ph33String2", resourceCulture);
            }
        }
        
        internal static string Ph34String {
            get {
                return ResourceManager.GetString("Ph34String", resourceCulture);
            }
        }
        
        internal static string Ph34String1 {
            get {
                return ResourceManager.GetString("Ph34String1", resourceCulture);
            }
        }
        
        internal static string Ph34String2 {
            get {
                return ResourceManager.GetString("Ph34String2", resourceCulture);
            }
        }
        
        internal static string PhaseSokrString {
            get {
                return ResourceManager.GetString("PhaseSokrString", resourceCulture);
            }
        }
        
        internal static string PhaseVoltageString {
            get {
                return ResourceManager.GetString("PhaseVoltageString", resourceCulture);
            }
        }
        
        internal static string PoluAutoMenuItem {
            get {
                return ResourceManager.GetString("PoluAutoMenuItem", resourceCulture);
            }
        }
        
        internal static string PortString {
            get {
                return ResourceManager.GetString("PortString", resourceCulture);
            }
        }
        
        internal static string PowerCorrectionString {
            get {
                return ResourceManager.GetString("PowerCorrectionString", resourceCulture);
            }
        }
        
        internal static string PowerFactorString {
            get {
                return ResourceManager.GetString("PowerFactorString", resourceCulture);
            }
        }
        
        internal static string PowerString {
            get {
                return ResourceManager.GetString("PowerString", resourceCulture);
            }
        }
        
        internal static string PowerTypeString {
            get {
                return ResourceManager.GetString("PowerTypeString", resourceCulture);
            }
        }
        
        internal static string PreobInputMeasuresString {
            get {
                return ResourceManager.GetString("PreobInputMeasuresString", resourceCulture);
            }
        }
        
        internal static string PreobInputString {
            get {
                return ResourceManager.GetString("PreobInputString", resourceCulture);
            }
        }
        
        internal static string PreobOutputString {
            get {
                return ResourceManager.GetString("PreobOutputString", resourceCulture);
            }
        }
        
        internal static string PreobOutputString1 {
            get {
                return ResourceManager.GetString("PreobOutputString1", resourceCulture);
            }
        }
        
        internal static string PreobParamsString {
            get {
                return ResourceManager.GetString("PreobParamsString", resourceCulture);
            }
        }
        
        internal static string PreobSokrString {
            get {
                return ResourceManager.GetString("PreobSokrString", resourceCulture);
            }
        }
        
        internal static string PreobString {
            get {
                return ResourceManager.GetString("PreobString", resourceCulture);
            }
        }
        
        internal static string PreobTestingString {
            get {
                return ResourceManager.GetString("PreobTestingString", resourceCulture);
            }
        }
        
        internal static string PreobTestingString1 {
            get {
                return ResourceManager.GetString("PreobTestingString1", resourceCulture);
            }
        }
        
        internal static string PreobTypeString {
            get {
                return ResourceManager.GetString("PreobTypeString", resourceCulture);
            }
        }
        
        internal static string ProductString {
            get {
                return ResourceManager.GetString("ProductString", resourceCulture);
            }
        }
        
        internal static string ProfileString {
            get {
                return ResourceManager.GetString("ProfileString", resourceCulture);
            }
        }
        
        internal static string PTNCHString {
            get {
                return ResourceManager.GetString("PTNCHString", resourceCulture);
            }
        }
        
        internal static string ReactiveGeomPowerString {
            get {
                return ResourceManager.GetString("ReactiveGeomPowerString", resourceCulture);
            }
        }
        
        internal static string ReactiveGeomSokrPowerString {
            get {
                return ResourceManager.GetString("ReactiveGeomSokrPowerString", resourceCulture);
            }
        }
        
        internal static string ReactiveGeomSokrPowerString1 {
            get {
                return ResourceManager.GetString("ReactiveGeomSokrPowerString1", resourceCulture);
            }
        }
        
        internal static string ReactivePerPowerString {
            get {
                return ResourceManager.GetString("ReactivePerPowerString", resourceCulture);
            }
        }
        
        internal static string ReactivePerSokrPowerString {
            get {
                return ResourceManager.GetString("ReactivePerSokrPowerString", resourceCulture);
            }
        }
        
        internal static string ReactivePerSokrPowerString1 {
            get {
                return ResourceManager.GetString("ReactivePerSokrPowerString1", resourceCulture);
            }
        }
        
        internal static string ReactivePowerString {
            get {
                return ResourceManager.GetString("ReactivePowerString", resourceCulture);
            }
        }
        
        internal static string ReactivePowerString1 {
            get {
                return ResourceManager.GetString("ReactivePowerString1", resourceCulture);
            }
        }
        
        internal static string ReactiveSdvPowerString {
            get {
                return ResourceManager.GetString("ReactiveSdvPowerString", resourceCulture);
            }
        }
        
        internal static string ReactiveSdvSokrPowerString {
            get {
                return ResourceManager.GetString("ReactiveSdvSokrPowerString", resourceCulture);
            }
        }
        
        internal static string ReactiveSdvSokrPowerString1 {
            get {
                return ResourceManager.GetString("ReactiveSdvSokrPowerString1", resourceCulture);
            }
        }
        
        internal static string ReducedErrorString {
            get {
                return ResourceManager.GetString("ReducedErrorString", resourceCulture);
            }
        }
        
        internal static string ReferenceMenuItem {
            get {
                return ResourceManager.GetString("ReferenceMenuItem", resourceCulture);
            }
        }
        
        internal static string RelativeErrorString {
            get {
                return ResourceManager.GetString("RelativeErrorString", resourceCulture);
            }
        }
        
        internal static string RequestAllDevicesString {
            get {
                return ResourceManager.GetString("RequestAllDevicesString", resourceCulture);
            }
        }
        
        internal static string RequestDeviceString {
            get {
                return ResourceManager.GetString("RequestDeviceString", resourceCulture);
            }
        }
        
        internal static string RequestMeteoDataString {
            get {
                return ResourceManager.GetString("RequestMeteoDataString", resourceCulture);
            }
        }
        
        internal static string RequestResultsString {
            get {
                return ResourceManager.GetString("RequestResultsString", resourceCulture);
            }
        }
        
        internal static string ResultsFileString {
            get {
                return ResourceManager.GetString("ResultsFileString", resourceCulture);
            }
        }
        
        internal static string RetrainingString {
            get {
                return ResourceManager.GetString("RetrainingString", resourceCulture);
            }
        }
        
        internal static string RusLangString {
            get {
                return ResourceManager.GetString("RusLangString", resourceCulture);
            }
        }
        
        internal static string SamohodMode {
            get {
                return ResourceManager.GetString("SamohodMode", resourceCulture);
            }
        }
        
        internal static string SaveAllTestingResultsString {
            get {
                return ResourceManager.GetString("SaveAllTestingResultsString", resourceCulture);
            }
        }
        
        internal static string SaveMenuItem {
            get {
                return ResourceManager.GetString("SaveMenuItem", resourceCulture);
            }
        }
        
        internal static string SaveTestingResultsToFileString {
            get {
                return ResourceManager.GetString("SaveTestingResultsToFileString", resourceCulture);
            }
        }
        
        internal static string SchemConnectionString {
            get {
                return ResourceManager.GetString("SchemConnectionString", resourceCulture);
            }
        }
        
        internal static string SchemConnectionString1 {
            get {
                return ResourceManager.GetString("SchemConnectionString1", resourceCulture);
            }
        }
        
        internal static string SecString {
            get {
                return ResourceManager.GetString("SecString", resourceCulture);
            }
        }
        
        internal static string SerialNumberString {
            get {
                return ResourceManager.GetString("SerialNumberString", resourceCulture);
            }
        }
        
        internal static string SerialNumberString1 {
            get {
                return ResourceManager.GetString("SerialNumberString1", resourceCulture);
            }
        }
        
        internal static string SerialPortString {
            get {
                return ResourceManager.GetString("SerialPortString", resourceCulture);
            }
        }
        
        internal static string SetRangesString {
            get {
                return ResourceManager.GetString("SetRangesString", resourceCulture);
            }
        }
        
        internal static string SetSignalString {
            get {
                return ResourceManager.GetString("SetSignalString", resourceCulture);
            }
        }
        
        internal static string SettingNumImpString {
            get {
                return ResourceManager.GetString("SettingNumImpString", resourceCulture);
            }
        }
        
        internal static string StartDevicePTNCHString {
            get {
                return ResourceManager.GetString("StartDevicePTNCHString", resourceCulture);
            }
        }
        
        internal static string StartTestingString {
            get {
                return ResourceManager.GetString("StartTestingString", resourceCulture);
            }
        }
        
        internal static string StartTestingString1 {
            get {
                return ResourceManager.GetString("StartTestingString1", resourceCulture);
            }
        }
        
        internal static string StopRequestString {
            get {
                return ResourceManager.GetString("StopRequestString", resourceCulture);
            }
        }
        
        internal static string StopSignalGenerationString {
            get {
                return ResourceManager.GetString("StopSignalGenerationString", resourceCulture);
            }
        }
        
        internal static string StopTestingString {
            get {
                return ResourceManager.GetString("StopTestingString", resourceCulture);
            }
        }
        
        internal static string TemperatureString {
            get {
                return ResourceManager.GetString("TemperatureString", resourceCulture);
            }
        }
        
        internal static string TemplateFileString {
            get {
                return ResourceManager.GetString("TemplateFileString", resourceCulture);
            }
        }
        
        internal static string TestingDateString {
            get {
                return ResourceManager.GetString("TestingDateString", resourceCulture);
            }
        }
        
        internal static string TestingDevicesFinishString {
            get {
                return ResourceManager.GetString("TestingDevicesFinishString", resourceCulture);
            }
        }
        
        internal static string TestingDeviceString {
            get {
                return ResourceManager.GetString("TestingDeviceString", resourceCulture);
            }
        }
        
        internal static string TestingMethodString {
            get {
                return ResourceManager.GetString("TestingMethodString", resourceCulture);
            }
        }
        
        internal static string TestingResultsString {
            get {
                return ResourceManager.GetString("TestingResultsString", resourceCulture);
            }
        }
        
        internal static string TestingString {
            get {
                return ResourceManager.GetString("TestingString", resourceCulture);
            }
        }
        
        internal static string TimeIntervalString {
            get {
                return ResourceManager.GetString("TimeIntervalString", resourceCulture);
            }
        }
        
        internal static string VarString {
            get {
                return ResourceManager.GetString("VarString", resourceCulture);
            }
        }
        
        internal static string VarString1 {
            get {
                return ResourceManager.GetString("VarString1", resourceCulture);
            }
        }
        
        internal static string VersionString {
            get {
                return ResourceManager.GetString("VersionString", resourceCulture);
            }
        }
        
        internal static string ViewTestingResultsString {
            get {
                return ResourceManager.GetString("ViewTestingResultsString", resourceCulture);
            }
        }
        
        internal static string VlazhnostString {
            get {
                return ResourceManager.GetString("VlazhnostString", resourceCulture);
            }
        }
        
        internal static string VoltageCorrectionString {
            get {
                return ResourceManager.GetString("VoltageCorrectionString", resourceCulture);
            }
        }
        
        internal static string VoltageDividerConnectionString {
            get {
                return ResourceManager.GetString("VoltageDividerConnectionString", resourceCulture);
            }
        }
        
        internal static string VoltageDividerString {
            get {
                return ResourceManager.GetString("VoltageDividerString", resourceCulture);
            }
        }
        
        internal static string VoltageString {
            get {
                return ResourceManager.GetString("VoltageString", resourceCulture);
            }
        }
        
        internal static string VoltageString1 {
            get {
                return ResourceManager.GetString("VoltageString1", resourceCulture);
            }
        }
        
        internal static string VoltAmperString {
            get {
                return ResourceManager.GetString("VoltAmperString", resourceCulture);
            }
        }
        
        internal static string VoltString {
            get {
                return ResourceManager.GetString("VoltString", resourceCulture);
            }
        }
        
        internal static string WattString {
            get {
                return ResourceManager.GetString("WattString", resourceCulture);
            }
        }
        
        internal static string YearOfReleaseString {
            get {
                return ResourceManager.GetString("YearOfReleaseString", resourceCulture);
            }
        }
        
        internal static string YearOfReleaseString1 {
            get {
                return ResourceManager.GetString("YearOfReleaseString1", resourceCulture);
            }
        }
        
        internal static string YearString {
            get {
                return ResourceManager.GetString("YearString", resourceCulture);
            }
        }
    }
}
