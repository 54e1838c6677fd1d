/*
 * Describes one cabinet record as a tree of plain data objects. CardInfoUserver is the root: it
 * holds the cabinet's identifiers and four parameter groups for base, physical, correction and
 * control data. No class here has logic or creates its children, so every nested object and list
 * stays null until something assigns it. No serialization attributes are used, so any mapping to
 * keys goes by the property names exactly as written. Those names are mostly lower camel case,
 * with PascalCase in RxColorSpaceInfo, one snake-case name and one name that is a lone underscore.
 */
using System;
using System.Collections.Generic;

namespace BRARARIO.ControllerMode.XxController.UServer
{
    /// <summary>
    /// Holds the slot, canvas and connector numbers as ints, while the root keeps the cabinet's
    /// identifier separately as the cabinetID string.
    /// </summary>
    public class CabinetIdObj
    {
        public int slotId { get; set; }
        public int canvasIndex { get; set; }
        public int connectorId { get; set; }
    }

    /// <summary>
    /// Every member is an int except two: noVideoSignalList is a string and noLinkSignalList is a
    /// list of ints, so the two signal lists arrive in different shapes.
    /// </summary>
    public class FunctionTable
    {
        public int noSender { get; set; }
        public int berDect { get; set; }
        public int backupPower { get; set; }
        public int backupCard { get; set; }
        public int monitorcard { get; set; }
        public int hubmonitor { get; set; }
        public int smartModule { get; set; }
        public int moduleFlash { get; set; }
        public int lcdbacklight { get; set; }
        public int largeLoad { get; set; }
        public int clearView { get; set; }
        public int bit18Plus { get; set; }
        public int mapping { get; set; }
        public int newline { get; set; }
        public int correctionBackup { get; set; }
        public int autoCorrection { get; set; }
        public int correctionmode { get; set; }
        public int xBitGamma { get; set; }
        public int indepGamma { get; set; }
        public int configbackup { get; set; }
        public int firmwareRead { get; set; }
        public int hdr { get; set; }
        public int lowDelay { get; set; }
        public int anyRotate { get; set; }
        public int ninetyDegreeRotate { get; set; }
        public int subsection_save { get; set; }
        public int hwscreenline { get; set; }
        public int xBitPlus { get; set; }
        public int colorspacev1 { get; set; }
        public int correctionspeed { get; set; }
        public int grayscaleFirst { get; set; }
        public int ip { get; set; }
        public int fineGrayscale { get; set; }
        public int correctioncompress { get; set; }
        public int colorspacev2 { get; set; }
        public int factorybackup { get; set; }
        public int mobileline { get; set; }
        public int linespeed { get; set; }
        public int multilayercorrection { get; set; }
        public int multilayerCorrectionLayer { get; set; }
        public int edgeswitch { get; set; }
        public int linecoefficientread { get; set; }
        public int correctionspeedv2 { get; set; }
        public int boemultilayercorrection { get; set; }
        public int magicGray { get; set; }
        public int abl { get; set; }
        public int correctioncompressv2 { get; set; }
        public int correctioncompressv3 { get; set; }
        public int fieldadaptv2 { get; set; }
        public int shutterSync { get; set; }
        public int video10bit { get; set; }
        public int saveabl { get; set; }
        public int integrateic { get; set; }
        public int fieldadaptv3 { get; set; }
        public int highbitgamma { get; set; }
        public int modulecolorspace { get; set; }
        public int pointmagicgray { get; set; }
        public int multiplecorrection { get; set; }
        public int multiplecorrectionLayer { get; set; }
        public int fpamcorrection { get; set; }
        public int thermaCalAmount { get; set; }
        public int thermaCalAmountV3 { get; set; }
        public int studioMode { get; set; }
        public int isautosavedata { get; set; }
        public int fpgaemcv1 { get; set; }
        public int voltageDect { get; set; }
        public int tempDect { get; set; }
        public int srcStateDect { get; set; }
        public int hubHumidityDect { get; set; }
        public int hubTempDect { get; set; }
        public int fanDect { get; set; }
        public int smokeDect { get; set; }
        public int doorDect { get; set; }
        public int externalVolDect { get; set; }
        public int cableDect { get; set; }
        public int colorspace { get; set; }
        public int Bit10RxGamma { get; set; }
        public int Bit12RxGamma { get; set; }
        public int repair { get; set; }
        public int lowPower { get; set; }
        public string noVideoSignalList { get; set; }
        public List<Int32> noLinkSignalList { get; set; }
        public int rate { get; set; }
        public int lowGray { get; set; }
        public int regionLowGray { get; set; }
        public int moduleBeacon { get; set; }
        public int multiMode { get; set; }
        public int factoryChroma { get; set; }
        public int factoryMultilayer { get; set; }
        public int factoryLowGray { get; set; }
        public int multiRegisterMode { get; set; }
        public int brightnessOverdrive { get; set; }
    }
    
    /// <summary>
    /// functionTable nests the cabinet's FunctionTable; modelId and bindWith are ints, and the
    /// other identifying fields are strings.
    /// </summary>
    public class CabinetBaseInfo
    {
        public string modelName { get; set; }
        public string macAddr { get; set; }
        public int modelId { get; set; }
        public string serialNo { get; set; }
        public string workVer { get; set; }
        public int bindWith { get; set; }
        public string cabType { get; set; }
        public FunctionTable functionTable { get; set; }
    }

    /// <summary>
    /// width, height and angle are ints, and pointSpace is a string, so any fractional spacing is
    /// carried as text.
    /// </summary>
    public class CabinetPhysicalInfo
    {
        public string manuFacture { get; set; }
        public string pointSpace { get; set; }
        public int width { get; set; }
        public int height { get; set; }
        public int angle { get; set; }
    }

    public class CabinetEOTF
    {
        public int shadowCompensation { get; set; }
        public int ambientLightCompensation { get; set; }
        public int clipLevel { get; set; }

    }
    public class ShutterFit
    {
        public int shutterFitEnable { get; set; }
        public int shutterFitType { get; set; }
        public int shutterFitValue { get; set; }
    }
    /// <summary>
    /// gamma is the only double in this set of classes; every other number is an int.
    /// </summary>
    public class CabinetDisplayParam
    {
        public int brightness { get; set; }
        public double gamma { get; set; }
        public CabinetEOTF cabinetEOTF { get; set; }
        public ShutterFit shutterFit { get; set; }
        public int colorTemperature { get; set; }

    }

    /// <summary>
    /// StRLxy, StGLxy, StBLxy and StWLxy have the same three int members but are separate types, so
    /// a value of one cannot be assigned to a property of another without copying its fields.
    /// </summary>
    public class StRLxy
    {
        public int fLum { get; set; }
        public int fCx { get; set; }
        public int fCy { get; set; }
    }

    public class StGLxy
    {
        public int fLum { get; set; }
        public int fCx { get; set; }
        public int fCy { get; set; }
    }

    public class StBLxy
    {
        public int fLum { get; set; }
        public int fCx { get; set; }
        public int fCy { get; set; }
    }

    public class StWLxy
    {
        public int fLum { get; set; }
        public int fCx { get; set; }
        public int fCy { get; set; }
    }
    
    /// <summary>
    /// NiccColorTemp, Target and Original each hold one instance of each of the four point types
    /// under the same property names.
    /// </summary>
    public class NiccColorTemp
    {
        public StRLxy stRLxy { get; set; }
        public StGLxy stGLxy { get; set; }
        public StBLxy stBLxy { get; set; }
        public StWLxy stWLxy { get; set; }
    }

    /// <summary>
    /// Nicc repeats those four points and adds a name plus four int settings.
    /// </summary>
    public class Nicc
    {
        public string name { get; set; }
        public StRLxy stRLxy { get; set; }
        public StGLxy stGLxy { get; set; }
        public StBLxy stBLxy { get; set; }
        public StWLxy stWLxy { get; set; }
        public int fromInputStatus { get; set; }
        public int isCustomGamut { get; set; }
        public int customGamutColorTemperature { get; set; }
        public int isChangeColorTemperature { get; set; }
    }

    public class CorrectionEffectSwitch
    {
        public int chromaSwitchEnable { get; set; }
        public int multilayerSwitchEnable { get; set; }
        public int lowGraySwitchEnable { get; set; }
        public int brightnessCorrectionSwitchEnable { get; set; }

    }

    public class Target
    {
        public StRLxy stRLxy { get; set; }
        public StGLxy stGLxy { get; set; }
        public StBLxy stBLxy { get; set; }
        public StWLxy stWLxy { get; set; }
    }

    public class Original
    {
        public StRLxy stRLxy { get; set; }
        public StGLxy stGLxy { get; set; }
        public StBLxy stBLxy { get; set; }
        public StWLxy stWLxy { get; set; }
    }

    /// <summary>
    /// Its members are PascalCase while the neighbouring classes use lower camel case; a name-based
    /// mapping sees keys in exactly those cases.
    /// </summary>
    public class RxColorSpaceInfo
    {
        public int ColorSpaceTag { get; set; }
        public int GrayScaleTag { get; set; }
        public string TargetGamutName { get; set; }
        public Target Target { get; set; }
        public Original Original { get; set; }
        public int FromInputStatus { get; set; }
        public int IsCustomGamut { get; set; }
        public int IsArtNetChange { get; set; }
    }

    public class CorrectionThreshold
    {
        public int enable { get; set; }
        public int r { get; set; }
        public int g { get; set; }
        public int b { get; set; }

    }

    public class ThermaCalAmount
    {
        public int isValid { get; set; }
        public int enable { get; set; }
        public int value { get; set; }
        public int mode { get; set; }
        public int autoMode { get; set; }
    }

    /// <summary>
    /// Gathers the correction settings: niccColorTemp and nicc carry colour points;
    /// correctionEffectSwitch, correctionThreshold and thermaCalAmount are nested groups; and the
    /// remaining six members are ints.
    /// </summary>
    public class CabinetCorrectionParam
    {
        public NiccColorTemp niccColorTemp { get; set; }
        public Nicc nicc { get; set; }
        public int characteristic { get; set; }
        public int correctionSwitch { get; set; }
        public CorrectionEffectSwitch correctionEffectSwitch { get; set; }
        public int edgecorrectionSwitch { get; set; }
        public int xbitEnable { get; set; }
        public CorrectionThreshold correctionThreshold { get; set; }
        public ThermaCalAmount thermaCalAmount { get; set; }
        public int fromInputStatus { get; set; }
        public int effectMode { get; set; }

    }

    /// <summary>
    /// isValid sits beside value here, as it does in ThermaCalAmount.
    /// </summary>
    public class StudioMode
    {
        public int isValid { get; set; }
        public int value { get; set; }
    }

    public class OverwriteInfo
    {
        public int overwrite { get; set; }
        public int moduleRow { get; set; }
        public int moduleCol { get; set; }
    }

    
    /// <summary>
    /// Mostly ints, with studioMode and overwriteInfo as nested objects that are null until
    /// assigned.
    /// </summary>
    public class CabinetControlParam
    {
        public int indicatorLightSwitch { get; set; }
        public int isSlowlyBrighten { get; set; }
        public int lcdBackLightEnable { get; set; }
        public int enabledPrestroeImagePreview { get; set; }
        public int lowDelayEnable { get; set; }
        public int braceletEnable { get; set; }
        public StudioMode studioMode { get; set; }
        public OverwriteInfo overwriteInfo { get; set; }
        public int smartModule { get; set; }
        public int pointDetectEn { get; set; }
        /// <summary>
        /// The property is named with a single underscore; it is still an ordinary int property and
        /// maps by that name.
        /// </summary>
        public int _ { get; set; }
        public int registerMode { get; set; }
        public int virtualMode { get; set; }
        public int virtualArrangeMode { get; set; }

    }

    /// <summary>
    /// cabinetID is a string, while netPortID and cabinetIndex are ints; cabinetIdObj gives the
    /// same cabinet's slot, canvas and connector numbers in structured form.
    /// </summary>
    public class CardInfoUserver
    {
        public string cabinetID { get; set; }
        public int netPortID { get; set; }
        public int cabinetIndex { get; set; }
        public CabinetIdObj cabinetIdObj { get; set; }
        public CabinetBaseInfo cabinetBaseInfo { get; set; }
        public CabinetPhysicalInfo cabinetPhysicalInfo { get; set; }
        public CabinetCorrectionParam cabinetCorrectionParam { get; set; }
        public CabinetControlParam cabinetControlParam { get; set; }
    }
}
