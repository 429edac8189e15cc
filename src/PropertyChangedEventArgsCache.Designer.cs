#pragma warning disable 1591

internal static class PropertyChangedEventArgsCache {
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs BackgroundColor = new global::System.ComponentModel.PropertyChangedEventArgs("BackgroundColor");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs BackgroundFPCBLSN = new global::System.ComponentModel.PropertyChangedEventArgs("BackgroundFPCBLSN");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs BackgroundFPCBRSN = new global::System.ComponentModel.PropertyChangedEventArgs("BackgroundFPCBRSN");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs BackgroundMainBOTSN = new global::System.ComponentModel.PropertyChangedEventArgs("BackgroundMainBOTSN");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs BackgroundMainSN = new global::System.ComponentModel.PropertyChangedEventArgs("BackgroundMainSN");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs BackgroundSensor1SN = new global::System.ComponentModel.PropertyChangedEventArgs("BackgroundSensor1SN");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs BackgroundSensor2SN = new global::System.ComponentModel.PropertyChangedEventArgs("BackgroundSensor2SN");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs Baudrate = new global::System.ComponentModel.PropertyChangedEventArgs("Baudrate");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs BtnStartPause = new global::System.ComponentModel.PropertyChangedEventArgs("BtnStartPause");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs CameraInfoCheck = new global::System.ComponentModel.PropertyChangedEventArgs("CameraInfoCheck");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs CamLED = new global::System.ComponentModel.PropertyChangedEventArgs("CamLED");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs CamOpenTimeout = new global::System.ComponentModel.PropertyChangedEventArgs("CamOpenTimeout");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs CamSerialPort = new global::System.ComponentModel.PropertyChangedEventArgs("CamSerialPort");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs CamSerialPortList = new global::System.ComponentModel.PropertyChangedEventArgs("CamSerialPortList");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs CamSerialPortSelectedIndex = new global::System.ComponentModel.PropertyChangedEventArgs("CamSerialPortSelectedIndex");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs CanDeleteDB = new global::System.ComponentModel.PropertyChangedEventArgs("CanDeleteDB");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs CheckedSerialModel = new global::System.ComponentModel.PropertyChangedEventArgs("CheckedSerialModel");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs CheckedSerialModelBOT = new global::System.ComponentModel.PropertyChangedEventArgs("CheckedSerialModelBOT");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs CloseButton = new global::System.ComponentModel.PropertyChangedEventArgs("CloseButton");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs CloseInspectionButton = new global::System.ComponentModel.PropertyChangedEventArgs("CloseInspectionButton");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs CmdApply = new global::System.ComponentModel.PropertyChangedEventArgs("CmdApply");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs CmdCancel = new global::System.ComponentModel.PropertyChangedEventArgs("CmdCancel");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs CmdClear = new global::System.ComponentModel.PropertyChangedEventArgs("CmdClear");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs CmdDelete = new global::System.ComponentModel.PropertyChangedEventArgs("CmdDelete");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs CmdExcel = new global::System.ComponentModel.PropertyChangedEventArgs("CmdExcel");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs CmdSearchAll = new global::System.ComponentModel.PropertyChangedEventArgs("CmdSearchAll");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs CmdSearchOnDate = new global::System.ComponentModel.PropertyChangedEventArgs("CmdSearchOnDate");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs CmdSearchOnFPCBLSN = new global::System.ComponentModel.PropertyChangedEventArgs("CmdSearchOnFPCBLSN");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs CmdSearchOnFPCBRSN = new global::System.ComponentModel.PropertyChangedEventArgs("CmdSearchOnFPCBRSN");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs CmdSearchOnMainSerialNumber = new global::System.ComponentModel.PropertyChangedEventArgs("CmdSearchOnMainSerialNumber");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs CmdSearchOnSensorSerialNumber = new global::System.ComponentModel.PropertyChangedEventArgs("CmdSearchOnSensorSerialNumber");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs CmdSearchOnSetMainSerialNumber = new global::System.ComponentModel.PropertyChangedEventArgs("CmdSearchOnSetMainSerialNumber");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs CmdSearchResult = new global::System.ComponentModel.PropertyChangedEventArgs("CmdSearchResult");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboFaultName = new global::System.ComponentModel.PropertyChangedEventArgs("ComboFaultName");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboFixData = new global::System.ComponentModel.PropertyChangedEventArgs("ComboFixData");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboItemFPCBLPCBWeek = new global::System.ComponentModel.PropertyChangedEventArgs("ComboItemFPCBLPCBWeek");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboItemFPCBRPCBWeek = new global::System.ComponentModel.PropertyChangedEventArgs("ComboItemFPCBRPCBWeek");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboItemMainPartWeek = new global::System.ComponentModel.PropertyChangedEventArgs("ComboItemMainPartWeek");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboItemMainPCBWeek = new global::System.ComponentModel.PropertyChangedEventArgs("ComboItemMainPCBWeek");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboItemPartTypes = new global::System.ComponentModel.PropertyChangedEventArgs("ComboItemPartTypes");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboItemSensor1PartWeek = new global::System.ComponentModel.PropertyChangedEventArgs("ComboItemSensor1PartWeek");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboItemSensor1PCBWeek = new global::System.ComponentModel.PropertyChangedEventArgs("ComboItemSensor1PCBWeek");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboItemSensor2PartWeek = new global::System.ComponentModel.PropertyChangedEventArgs("ComboItemSensor2PartWeek");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboItemSensor2PCBWeek = new global::System.ComponentModel.PropertyChangedEventArgs("ComboItemSensor2PCBWeek");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboSelectedItemFaultName = new global::System.ComponentModel.PropertyChangedEventArgs("ComboSelectedItemFaultName");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboSelectedItemFaultNameFPCBL = new global::System.ComponentModel.PropertyChangedEventArgs("ComboSelectedItemFaultNameFPCBL");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboSelectedItemFaultNameFPCBR = new global::System.ComponentModel.PropertyChangedEventArgs("ComboSelectedItemFaultNameFPCBR");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboSelectedItemFaultNameSensor = new global::System.ComponentModel.PropertyChangedEventArgs("ComboSelectedItemFaultNameSensor");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboSelectedItemFaultNameSensor2 = new global::System.ComponentModel.PropertyChangedEventArgs("ComboSelectedItemFaultNameSensor2");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboSelectedItemFixData = new global::System.ComponentModel.PropertyChangedEventArgs("ComboSelectedItemFixData");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboSelectedItemFixDataFPCBL = new global::System.ComponentModel.PropertyChangedEventArgs("ComboSelectedItemFixDataFPCBL");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboSelectedItemFixDataFPCBR = new global::System.ComponentModel.PropertyChangedEventArgs("ComboSelectedItemFixDataFPCBR");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboSelectedItemFixDataSensor = new global::System.ComponentModel.PropertyChangedEventArgs("ComboSelectedItemFixDataSensor");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboSelectedItemFixDataSensor2 = new global::System.ComponentModel.PropertyChangedEventArgs("ComboSelectedItemFixDataSensor2");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboSelectedItemFPCBLPCBWeek = new global::System.ComponentModel.PropertyChangedEventArgs("ComboSelectedItemFPCBLPCBWeek");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboSelectedItemFPCBRPCBWeek = new global::System.ComponentModel.PropertyChangedEventArgs("ComboSelectedItemFPCBRPCBWeek");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboSelectedItemMainPartWeek1 = new global::System.ComponentModel.PropertyChangedEventArgs("ComboSelectedItemMainPartWeek1");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboSelectedItemMainPartWeek2 = new global::System.ComponentModel.PropertyChangedEventArgs("ComboSelectedItemMainPartWeek2");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboSelectedItemMainPartWeek3 = new global::System.ComponentModel.PropertyChangedEventArgs("ComboSelectedItemMainPartWeek3");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboSelectedItemMainPartWeek4 = new global::System.ComponentModel.PropertyChangedEventArgs("ComboSelectedItemMainPartWeek4");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboSelectedItemMainPartWeek5 = new global::System.ComponentModel.PropertyChangedEventArgs("ComboSelectedItemMainPartWeek5");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboSelectedItemMainPCBWeek = new global::System.ComponentModel.PropertyChangedEventArgs("ComboSelectedItemMainPCBWeek");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboSelectedItemPartTypes = new global::System.ComponentModel.PropertyChangedEventArgs("ComboSelectedItemPartTypes");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboSelectedItemSensor1PartWeek1 = new global::System.ComponentModel.PropertyChangedEventArgs("ComboSelectedItemSensor1PartWeek1");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboSelectedItemSensor1PartWeek2 = new global::System.ComponentModel.PropertyChangedEventArgs("ComboSelectedItemSensor1PartWeek2");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboSelectedItemSensor1PartWeek3 = new global::System.ComponentModel.PropertyChangedEventArgs("ComboSelectedItemSensor1PartWeek3");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboSelectedItemSensor1PartWeek4 = new global::System.ComponentModel.PropertyChangedEventArgs("ComboSelectedItemSensor1PartWeek4");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboSelectedItemSensor1PartWeek5 = new global::System.ComponentModel.PropertyChangedEventArgs("ComboSelectedItemSensor1PartWeek5");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboSelectedItemSensor1PCBWeek = new global::System.ComponentModel.PropertyChangedEventArgs("ComboSelectedItemSensor1PCBWeek");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboSelectedItemSensor2PartWeek1 = new global::System.ComponentModel.PropertyChangedEventArgs("ComboSelectedItemSensor2PartWeek1");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboSelectedItemSensor2PartWeek2 = new global::System.ComponentModel.PropertyChangedEventArgs("ComboSelectedItemSensor2PartWeek2");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboSelectedItemSensor2PartWeek3 = new global::System.ComponentModel.PropertyChangedEventArgs("ComboSelectedItemSensor2PartWeek3");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboSelectedItemSensor2PartWeek4 = new global::System.ComponentModel.PropertyChangedEventArgs("ComboSelectedItemSensor2PartWeek4");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboSelectedItemSensor2PartWeek5 = new global::System.ComponentModel.PropertyChangedEventArgs("ComboSelectedItemSensor2PartWeek5");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComboSelectedItemSensor2PCBWeek = new global::System.ComponentModel.PropertyChangedEventArgs("ComboSelectedItemSensor2PCBWeek");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ComPortList = new global::System.ComponentModel.PropertyChangedEventArgs("ComPortList");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs CountALL = new global::System.ComponentModel.PropertyChangedEventArgs("CountALL");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs CountNG = new global::System.ComponentModel.PropertyChangedEventArgs("CountNG");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs CountOK = new global::System.ComponentModel.PropertyChangedEventArgs("CountOK");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs DBIsOffline = new global::System.ComponentModel.PropertyChangedEventArgs("DBIsOffline");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs DeviceVersion = new global::System.ComponentModel.PropertyChangedEventArgs("DeviceVersion");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ElectricCurrentFilePath = new global::System.ComponentModel.PropertyChangedEventArgs("ElectricCurrentFilePath");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs EndDate = new global::System.ComponentModel.PropertyChangedEventArgs("EndDate");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs EndFPCBLSN = new global::System.ComponentModel.PropertyChangedEventArgs("EndFPCBLSN");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs EndFPCBRSN = new global::System.ComponentModel.PropertyChangedEventArgs("EndFPCBRSN");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs EndMainSerialNumber = new global::System.ComponentModel.PropertyChangedEventArgs("EndMainSerialNumber");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs EndSensorSerialNumber = new global::System.ComponentModel.PropertyChangedEventArgs("EndSensorSerialNumber");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs EndSetMainSerialNumber = new global::System.ComponentModel.PropertyChangedEventArgs("EndSetMainSerialNumber");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ExposureTimeForHVFlip = new global::System.ComponentModel.PropertyChangedEventArgs("ExposureTimeForHVFlip");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs FAILButton = new global::System.ComponentModel.PropertyChangedEventArgs("FAILButton");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs FaultName = new global::System.ComponentModel.PropertyChangedEventArgs("FaultName");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs FeatureList_NotSelected = new global::System.ComponentModel.PropertyChangedEventArgs("FeatureList_NotSelected");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs FeatureList_Selected = new global::System.ComponentModel.PropertyChangedEventArgs("FeatureList_Selected");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs FixData = new global::System.ComponentModel.PropertyChangedEventArgs("FixData");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs FPCBLSerialNumber = new global::System.ComponentModel.PropertyChangedEventArgs("FPCBLSerialNumber");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs FPCBLSN = new global::System.ComponentModel.PropertyChangedEventArgs("FPCBLSN");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs FPCBLSNCheckBackground = new global::System.ComponentModel.PropertyChangedEventArgs("FPCBLSNCheckBackground");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs FPCBLSNCheckText = new global::System.ComponentModel.PropertyChangedEventArgs("FPCBLSNCheckText");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs FPCBRSerialNumber = new global::System.ComponentModel.PropertyChangedEventArgs("FPCBRSerialNumber");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs FPCBRSN = new global::System.ComponentModel.PropertyChangedEventArgs("FPCBRSN");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs FPCBRSNCheckBackground = new global::System.ComponentModel.PropertyChangedEventArgs("FPCBRSNCheckBackground");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs FPCBRSNCheckText = new global::System.ComponentModel.PropertyChangedEventArgs("FPCBRSNCheckText");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs FWDownloadButton = new global::System.ComponentModel.PropertyChangedEventArgs("FWDownloadButton");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs GetFormat = new global::System.ComponentModel.PropertyChangedEventArgs("GetFormat");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs GetValue = new global::System.ComponentModel.PropertyChangedEventArgs("GetValue");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs GetWhat = new global::System.ComponentModel.PropertyChangedEventArgs("GetWhat");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs GrabTestButton = new global::System.ComponentModel.PropertyChangedEventArgs("GrabTestButton");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs HFlipCmd = new global::System.ComponentModel.PropertyChangedEventArgs("HFlipCmd");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs IAPVER = new global::System.ComponentModel.PropertyChangedEventArgs("IAPVER");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ImgDialog = new global::System.ComponentModel.PropertyChangedEventArgs("ImgDialog");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspAutoBrightnessMax = new global::System.ComponentModel.PropertyChangedEventArgs("InspAutoBrightnessMax");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspAutoBrightnessMin = new global::System.ComponentModel.PropertyChangedEventArgs("InspAutoBrightnessMin");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspBrightMax = new global::System.ComponentModel.PropertyChangedEventArgs("InspBrightMax");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspBrightMin = new global::System.ComponentModel.PropertyChangedEventArgs("InspBrightMin");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspClusterAdjacentDefectPixelCount = new global::System.ComponentModel.PropertyChangedEventArgs("InspClusterAdjacentDefectPixelCount");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspClusterMax = new global::System.ComponentModel.PropertyChangedEventArgs("InspClusterMax");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspDefectGain = new global::System.ComponentModel.PropertyChangedEventArgs("InspDefectGain");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspDefectMax = new global::System.ComponentModel.PropertyChangedEventArgs("InspDefectMax");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspDefectMin = new global::System.ComponentModel.PropertyChangedEventArgs("InspDefectMin");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspDeviceInfo = new global::System.ComponentModel.PropertyChangedEventArgs("InspDeviceInfo");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspectionList = new global::System.ComponentModel.PropertyChangedEventArgs("InspectionList");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs Inspector = new global::System.ComponentModel.PropertyChangedEventArgs("Inspector");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspElectricCurrentRxMax = new global::System.ComponentModel.PropertyChangedEventArgs("InspElectricCurrentRxMax");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspElectricCurrentRxMin = new global::System.ComponentModel.PropertyChangedEventArgs("InspElectricCurrentRxMin");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspElectricCurrentTxMax = new global::System.ComponentModel.PropertyChangedEventArgs("InspElectricCurrentTxMax");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspElectricCurrentTxMin = new global::System.ComponentModel.PropertyChangedEventArgs("InspElectricCurrentTxMin");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspExposure1000Max = new global::System.ComponentModel.PropertyChangedEventArgs("InspExposure1000Max");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspExposure1000Min = new global::System.ComponentModel.PropertyChangedEventArgs("InspExposure1000Min");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspExposure1500Max = new global::System.ComponentModel.PropertyChangedEventArgs("InspExposure1500Max");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspExposure1500Min = new global::System.ComponentModel.PropertyChangedEventArgs("InspExposure1500Min");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspExposure2000Max = new global::System.ComponentModel.PropertyChangedEventArgs("InspExposure2000Max");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspExposure2000Min = new global::System.ComponentModel.PropertyChangedEventArgs("InspExposure2000Min");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspFrameMergeExposure0Max = new global::System.ComponentModel.PropertyChangedEventArgs("InspFrameMergeExposure0Max");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspFrameMergeExposure0Min = new global::System.ComponentModel.PropertyChangedEventArgs("InspFrameMergeExposure0Min");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspFrameMergeExposure10Max = new global::System.ComponentModel.PropertyChangedEventArgs("InspFrameMergeExposure10Max");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspFrameMergeExposure10Min = new global::System.ComponentModel.PropertyChangedEventArgs("InspFrameMergeExposure10Min");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspFrameMergeExposure11Max = new global::System.ComponentModel.PropertyChangedEventArgs("InspFrameMergeExposure11Max");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspFrameMergeExposure11Min = new global::System.ComponentModel.PropertyChangedEventArgs("InspFrameMergeExposure11Min");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspFrameMergeExposure12Max = new global::System.ComponentModel.PropertyChangedEventArgs("InspFrameMergeExposure12Max");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspFrameMergeExposure12Min = new global::System.ComponentModel.PropertyChangedEventArgs("InspFrameMergeExposure12Min");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspFrameMergeExposure13Max = new global::System.ComponentModel.PropertyChangedEventArgs("InspFrameMergeExposure13Max");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspFrameMergeExposure13Min = new global::System.ComponentModel.PropertyChangedEventArgs("InspFrameMergeExposure13Min");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspFrameMergeExposure14Max = new global::System.ComponentModel.PropertyChangedEventArgs("InspFrameMergeExposure14Max");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspFrameMergeExposure14Min = new global::System.ComponentModel.PropertyChangedEventArgs("InspFrameMergeExposure14Min");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspFrameMergeExposure15Max = new global::System.ComponentModel.PropertyChangedEventArgs("InspFrameMergeExposure15Max");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspFrameMergeExposure15Min = new global::System.ComponentModel.PropertyChangedEventArgs("InspFrameMergeExposure15Min");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspFrameMergeExposure1Max = new global::System.ComponentModel.PropertyChangedEventArgs("InspFrameMergeExposure1Max");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspFrameMergeExposure1Min = new global::System.ComponentModel.PropertyChangedEventArgs("InspFrameMergeExposure1Min");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspFrameMergeExposure2Max = new global::System.ComponentModel.PropertyChangedEventArgs("InspFrameMergeExposure2Max");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspFrameMergeExposure2Min = new global::System.ComponentModel.PropertyChangedEventArgs("InspFrameMergeExposure2Min");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspFrameMergeExposure3Max = new global::System.ComponentModel.PropertyChangedEventArgs("InspFrameMergeExposure3Max");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspFrameMergeExposure3Min = new global::System.ComponentModel.PropertyChangedEventArgs("InspFrameMergeExposure3Min");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspFrameMergeExposure4Max = new global::System.ComponentModel.PropertyChangedEventArgs("InspFrameMergeExposure4Max");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspFrameMergeExposure4Min = new global::System.ComponentModel.PropertyChangedEventArgs("InspFrameMergeExposure4Min");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspFrameMergeExposure5Max = new global::System.ComponentModel.PropertyChangedEventArgs("InspFrameMergeExposure5Max");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspFrameMergeExposure5Min = new global::System.ComponentModel.PropertyChangedEventArgs("InspFrameMergeExposure5Min");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspFrameMergeExposure6Max = new global::System.ComponentModel.PropertyChangedEventArgs("InspFrameMergeExposure6Max");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspFrameMergeExposure6Min = new global::System.ComponentModel.PropertyChangedEventArgs("InspFrameMergeExposure6Min");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspFrameMergeExposure7Max = new global::System.ComponentModel.PropertyChangedEventArgs("InspFrameMergeExposure7Max");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspFrameMergeExposure7Min = new global::System.ComponentModel.PropertyChangedEventArgs("InspFrameMergeExposure7Min");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspFrameMergeExposure8Max = new global::System.ComponentModel.PropertyChangedEventArgs("InspFrameMergeExposure8Max");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspFrameMergeExposure8Min = new global::System.ComponentModel.PropertyChangedEventArgs("InspFrameMergeExposure8Min");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspFrameMergeExposure9Max = new global::System.ComponentModel.PropertyChangedEventArgs("InspFrameMergeExposure9Max");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspFrameMergeExposure9Min = new global::System.ComponentModel.PropertyChangedEventArgs("InspFrameMergeExposure9Min");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspFrameMergeTRIGMax = new global::System.ComponentModel.PropertyChangedEventArgs("InspFrameMergeTRIGMax");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspFrameMergeTRIGMin = new global::System.ComponentModel.PropertyChangedEventArgs("InspFrameMergeTRIGMin");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspFWVersion = new global::System.ComponentModel.PropertyChangedEventArgs("InspFWVersion");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspGain0Max = new global::System.ComponentModel.PropertyChangedEventArgs("InspGain0Max");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspGain0Min = new global::System.ComponentModel.PropertyChangedEventArgs("InspGain0Min");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspGain35Max = new global::System.ComponentModel.PropertyChangedEventArgs("InspGain35Max");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspGain35Min = new global::System.ComponentModel.PropertyChangedEventArgs("InspGain35Min");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspGain60Max = new global::System.ComponentModel.PropertyChangedEventArgs("InspGain60Max");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspGain60Min = new global::System.ComponentModel.PropertyChangedEventArgs("InspGain60Min");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspHVFlipMax = new global::System.ComponentModel.PropertyChangedEventArgs("InspHVFlipMax");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspHVFlipMin = new global::System.ComponentModel.PropertyChangedEventArgs("InspHVFlipMin");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspResults = new global::System.ComponentModel.PropertyChangedEventArgs("InspResults");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspSerialCommunication = new global::System.ComponentModel.PropertyChangedEventArgs("InspSerialCommunication");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspTemperatureMainboardMax = new global::System.ComponentModel.PropertyChangedEventArgs("InspTemperatureMainboardMax");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspTemperatureMainboardMin = new global::System.ComponentModel.PropertyChangedEventArgs("InspTemperatureMainboardMin");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspTemperatureSensor0Max = new global::System.ComponentModel.PropertyChangedEventArgs("InspTemperatureSensor0Max");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspTemperatureSensor0Min = new global::System.ComponentModel.PropertyChangedEventArgs("InspTemperatureSensor0Min");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspTemperatureSensor1Max = new global::System.ComponentModel.PropertyChangedEventArgs("InspTemperatureSensor1Max");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs InspTemperatureSensor1Min = new global::System.ComponentModel.PropertyChangedEventArgs("InspTemperatureSensor1Min");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs IsAdmin = new global::System.ComponentModel.PropertyChangedEventArgs("IsAdmin");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs IsAllCheckBoxChecked = new global::System.ComponentModel.PropertyChangedEventArgs("IsAllCheckBoxChecked");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs IsAllInspectFinished = new global::System.ComponentModel.PropertyChangedEventArgs("IsAllInspectFinished");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs IsAutoWriteSensorSN = new global::System.ComponentModel.PropertyChangedEventArgs("IsAutoWriteSensorSN");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs IsCanSetting = new global::System.ComponentModel.PropertyChangedEventArgs("IsCanSetting");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs IsCanStart = new global::System.ComponentModel.PropertyChangedEventArgs("IsCanStart");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs IsCloseCamera = new global::System.ComponentModel.PropertyChangedEventArgs("IsCloseCamera");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs IsDebugMode = new global::System.ComponentModel.PropertyChangedEventArgs("IsDebugMode");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs IsEnableReport = new global::System.ComponentModel.PropertyChangedEventArgs("IsEnableReport");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs IsEnableToInit = new global::System.ComponentModel.PropertyChangedEventArgs("IsEnableToInit");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs IsFinalInspection = new global::System.ComponentModel.PropertyChangedEventArgs("IsFinalInspection");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs IsFirmwareDownloaded = new global::System.ComponentModel.PropertyChangedEventArgs("IsFirmwareDownloaded");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs IsForDALMEVIAUser = new global::System.ComponentModel.PropertyChangedEventArgs("IsForDALMEVIAUser");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs IsHandWork = new global::System.ComponentModel.PropertyChangedEventArgs("IsHandWork");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs IsHVFlipEnd = new global::System.ComponentModel.PropertyChangedEventArgs("IsHVFlipEnd");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs IsHVFlipInspectionManual = new global::System.ComponentModel.PropertyChangedEventArgs("IsHVFlipInspectionManual");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs IsInitCamera = new global::System.ComponentModel.PropertyChangedEventArgs("IsInitCamera");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs IsNecessaryInspectorName = new global::System.ComponentModel.PropertyChangedEventArgs("IsNecessaryInspectorName");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs IsRadioBtnEnalbled = new global::System.ComponentModel.PropertyChangedEventArgs("IsRadioBtnEnalbled");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs IsReportCoverOK = new global::System.ComponentModel.PropertyChangedEventArgs("IsReportCoverOK");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs IsReportWriteFPCBL = new global::System.ComponentModel.PropertyChangedEventArgs("IsReportWriteFPCBL");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs IsReportWriteFPCBR = new global::System.ComponentModel.PropertyChangedEventArgs("IsReportWriteFPCBR");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs IsReportWriteMain = new global::System.ComponentModel.PropertyChangedEventArgs("IsReportWriteMain");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs IsReportWriteSensor1 = new global::System.ComponentModel.PropertyChangedEventArgs("IsReportWriteSensor1");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs IsReportWriteSensor2 = new global::System.ComponentModel.PropertyChangedEventArgs("IsReportWriteSensor2");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs IsSnWriteFPCB = new global::System.ComponentModel.PropertyChangedEventArgs("IsSnWriteFPCB");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs IsSnWriteMain = new global::System.ComponentModel.PropertyChangedEventArgs("IsSnWriteMain");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs IsSnWriteSensor = new global::System.ComponentModel.PropertyChangedEventArgs("IsSnWriteSensor");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs IsTemperatureLogSave = new global::System.ComponentModel.PropertyChangedEventArgs("IsTemperatureLogSave");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs IsWriteSensorSNRow = new global::System.ComponentModel.PropertyChangedEventArgs("IsWriteSensorSNRow");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs JigBrightCh1 = new global::System.ComponentModel.PropertyChangedEventArgs("JigBrightCh1");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs JigBrightCh2 = new global::System.ComponentModel.PropertyChangedEventArgs("JigBrightCh2");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs JigNumber = new global::System.ComponentModel.PropertyChangedEventArgs("JigNumber");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs LastLogMsg = new global::System.ComponentModel.PropertyChangedEventArgs("LastLogMsg");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs LastTriggerTime = new global::System.ComponentModel.PropertyChangedEventArgs("LastTriggerTime");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs LEDCheckCurrent = new global::System.ComponentModel.PropertyChangedEventArgs("LEDCheckCurrent");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs Light1Sensor1 = new global::System.ComponentModel.PropertyChangedEventArgs("Light1Sensor1");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs Light1Sensor2 = new global::System.ComponentModel.PropertyChangedEventArgs("Light1Sensor2");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs Light2Sensor1 = new global::System.ComponentModel.PropertyChangedEventArgs("Light2Sensor1");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs Light2Sensor2 = new global::System.ComponentModel.PropertyChangedEventArgs("Light2Sensor2");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs LightSleepTime = new global::System.ComponentModel.PropertyChangedEventArgs("LightSleepTime");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ListViewModelHeader = new global::System.ComponentModel.PropertyChangedEventArgs("ListViewModelHeader");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ListViewNotSelHeader = new global::System.ComponentModel.PropertyChangedEventArgs("ListViewNotSelHeader");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ListViewSelHeader = new global::System.ComponentModel.PropertyChangedEventArgs("ListViewSelHeader");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs LogInOutStr = new global::System.ComponentModel.PropertyChangedEventArgs("LogInOutStr");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs LogMsg = new global::System.ComponentModel.PropertyChangedEventArgs("LogMsg");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs LogString = new global::System.ComponentModel.PropertyChangedEventArgs("LogString");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs MainPartName1 = new global::System.ComponentModel.PropertyChangedEventArgs("MainPartName1");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs MainPartName2 = new global::System.ComponentModel.PropertyChangedEventArgs("MainPartName2");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs MainPartName3 = new global::System.ComponentModel.PropertyChangedEventArgs("MainPartName3");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs MainPartName4 = new global::System.ComponentModel.PropertyChangedEventArgs("MainPartName4");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs MainPartName5 = new global::System.ComponentModel.PropertyChangedEventArgs("MainPartName5");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs MainSNFromCamera = new global::System.ComponentModel.PropertyChangedEventArgs("MainSNFromCamera");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs MinMaxValueLists = new global::System.ComponentModel.PropertyChangedEventArgs("MinMaxValueLists");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ModelList = new global::System.ComponentModel.PropertyChangedEventArgs("ModelList");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ModelListSelectedIndex = new global::System.ComponentModel.PropertyChangedEventArgs("ModelListSelectedIndex");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ModelName = new global::System.ComponentModel.PropertyChangedEventArgs("ModelName");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs OKButton = new global::System.ComponentModel.PropertyChangedEventArgs("OKButton");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs OKFailButton = new global::System.ComponentModel.PropertyChangedEventArgs("OKFailButton");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs Parent = new global::System.ComponentModel.PropertyChangedEventArgs("Parent");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PartMainWeek1 = new global::System.ComponentModel.PropertyChangedEventArgs("PartMainWeek1");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PartMainWeek2 = new global::System.ComponentModel.PropertyChangedEventArgs("PartMainWeek2");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PartMainWeek3 = new global::System.ComponentModel.PropertyChangedEventArgs("PartMainWeek3");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PartMainWeek4 = new global::System.ComponentModel.PropertyChangedEventArgs("PartMainWeek4");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PartMainWeek5 = new global::System.ComponentModel.PropertyChangedEventArgs("PartMainWeek5");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PartSensor1Week1 = new global::System.ComponentModel.PropertyChangedEventArgs("PartSensor1Week1");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PartSensor1Week2 = new global::System.ComponentModel.PropertyChangedEventArgs("PartSensor1Week2");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PartSensor1Week3 = new global::System.ComponentModel.PropertyChangedEventArgs("PartSensor1Week3");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PartSensor1Week4 = new global::System.ComponentModel.PropertyChangedEventArgs("PartSensor1Week4");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PartSensor1Week5 = new global::System.ComponentModel.PropertyChangedEventArgs("PartSensor1Week5");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PartSensor2Week1 = new global::System.ComponentModel.PropertyChangedEventArgs("PartSensor2Week1");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PartSensor2Week2 = new global::System.ComponentModel.PropertyChangedEventArgs("PartSensor2Week2");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PartSensor2Week3 = new global::System.ComponentModel.PropertyChangedEventArgs("PartSensor2Week3");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PartSensor2Week4 = new global::System.ComponentModel.PropertyChangedEventArgs("PartSensor2Week4");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PartSensor2Week5 = new global::System.ComponentModel.PropertyChangedEventArgs("PartSensor2Week5");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PartTypes = new global::System.ComponentModel.PropertyChangedEventArgs("PartTypes");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PartTypeSave = new global::System.ComponentModel.PropertyChangedEventArgs("PartTypeSave");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PCBFPCBLWeek1 = new global::System.ComponentModel.PropertyChangedEventArgs("PCBFPCBLWeek1");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PCBFPCBLWeek2 = new global::System.ComponentModel.PropertyChangedEventArgs("PCBFPCBLWeek2");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PCBFPCBLWeek3 = new global::System.ComponentModel.PropertyChangedEventArgs("PCBFPCBLWeek3");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PCBFPCBLWeek4 = new global::System.ComponentModel.PropertyChangedEventArgs("PCBFPCBLWeek4");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PCBFPCBLWeek5 = new global::System.ComponentModel.PropertyChangedEventArgs("PCBFPCBLWeek5");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PCBFPCBRWeek1 = new global::System.ComponentModel.PropertyChangedEventArgs("PCBFPCBRWeek1");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PCBFPCBRWeek2 = new global::System.ComponentModel.PropertyChangedEventArgs("PCBFPCBRWeek2");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PCBFPCBRWeek3 = new global::System.ComponentModel.PropertyChangedEventArgs("PCBFPCBRWeek3");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PCBFPCBRWeek4 = new global::System.ComponentModel.PropertyChangedEventArgs("PCBFPCBRWeek4");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PCBFPCBRWeek5 = new global::System.ComponentModel.PropertyChangedEventArgs("PCBFPCBRWeek5");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PCBMainWeek1 = new global::System.ComponentModel.PropertyChangedEventArgs("PCBMainWeek1");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PCBMainWeek2 = new global::System.ComponentModel.PropertyChangedEventArgs("PCBMainWeek2");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PCBMainWeek3 = new global::System.ComponentModel.PropertyChangedEventArgs("PCBMainWeek3");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PCBMainWeek4 = new global::System.ComponentModel.PropertyChangedEventArgs("PCBMainWeek4");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PCBMainWeek5 = new global::System.ComponentModel.PropertyChangedEventArgs("PCBMainWeek5");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PCBSensor1Week1 = new global::System.ComponentModel.PropertyChangedEventArgs("PCBSensor1Week1");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PCBSensor1Week2 = new global::System.ComponentModel.PropertyChangedEventArgs("PCBSensor1Week2");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PCBSensor1Week3 = new global::System.ComponentModel.PropertyChangedEventArgs("PCBSensor1Week3");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PCBSensor1Week4 = new global::System.ComponentModel.PropertyChangedEventArgs("PCBSensor1Week4");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PCBSensor1Week5 = new global::System.ComponentModel.PropertyChangedEventArgs("PCBSensor1Week5");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PCBSensor2Week1 = new global::System.ComponentModel.PropertyChangedEventArgs("PCBSensor2Week1");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PCBSensor2Week2 = new global::System.ComponentModel.PropertyChangedEventArgs("PCBSensor2Week2");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PCBSensor2Week3 = new global::System.ComponentModel.PropertyChangedEventArgs("PCBSensor2Week3");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PCBSensor2Week4 = new global::System.ComponentModel.PropertyChangedEventArgs("PCBSensor2Week4");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PCBSensor2Week5 = new global::System.ComponentModel.PropertyChangedEventArgs("PCBSensor2Week5");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PeripheralPort = new global::System.ComponentModel.PropertyChangedEventArgs("PeripheralPort");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PeripheralPortList = new global::System.ComponentModel.PropertyChangedEventArgs("PeripheralPortList");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs PeripheralPortSelectedIndex = new global::System.ComponentModel.PropertyChangedEventArgs("PeripheralPortSelectedIndex");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ProgramVersion = new global::System.ComponentModel.PropertyChangedEventArgs("ProgramVersion");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ReportExport = new global::System.ComponentModel.PropertyChangedEventArgs("ReportExport");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ResultString = new global::System.ComponentModel.PropertyChangedEventArgs("ResultString");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs SampleLightCheck = new global::System.ComponentModel.PropertyChangedEventArgs("SampleLightCheck");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs SaveAndClose = new global::System.ComponentModel.PropertyChangedEventArgs("SaveAndClose");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs SearchAll = new global::System.ComponentModel.PropertyChangedEventArgs("SearchAll");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs SearchModelName = new global::System.ComponentModel.PropertyChangedEventArgs("SearchModelName");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs SearchResult = new global::System.ComponentModel.PropertyChangedEventArgs("SearchResult");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs SearchResultDT = new global::System.ComponentModel.PropertyChangedEventArgs("SearchResultDT");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs SearchState = new global::System.ComponentModel.PropertyChangedEventArgs("SearchState");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs SelectedInspectionIndex = new global::System.ComponentModel.PropertyChangedEventArgs("SelectedInspectionIndex");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs Sensor0GainRawForLight1 = new global::System.ComponentModel.PropertyChangedEventArgs("Sensor0GainRawForLight1");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs Sensor0GainRawForLight2 = new global::System.ComponentModel.PropertyChangedEventArgs("Sensor0GainRawForLight2");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs Sensor1GainRawForLight1 = new global::System.ComponentModel.PropertyChangedEventArgs("Sensor1GainRawForLight1");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs Sensor1GainRawForLight2 = new global::System.ComponentModel.PropertyChangedEventArgs("Sensor1GainRawForLight2");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs Sensor1PartName1 = new global::System.ComponentModel.PropertyChangedEventArgs("Sensor1PartName1");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs Sensor1PartName2 = new global::System.ComponentModel.PropertyChangedEventArgs("Sensor1PartName2");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs Sensor1PartName3 = new global::System.ComponentModel.PropertyChangedEventArgs("Sensor1PartName3");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs Sensor1PartName4 = new global::System.ComponentModel.PropertyChangedEventArgs("Sensor1PartName4");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs Sensor1PartName5 = new global::System.ComponentModel.PropertyChangedEventArgs("Sensor1PartName5");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs Sensor1SerialNumber = new global::System.ComponentModel.PropertyChangedEventArgs("Sensor1SerialNumber");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs Sensor1SN = new global::System.ComponentModel.PropertyChangedEventArgs("Sensor1SN");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs Sensor1SNCheckBackground = new global::System.ComponentModel.PropertyChangedEventArgs("Sensor1SNCheckBackground");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs Sensor1SNCheckText = new global::System.ComponentModel.PropertyChangedEventArgs("Sensor1SNCheckText");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs Sensor2PartName1 = new global::System.ComponentModel.PropertyChangedEventArgs("Sensor2PartName1");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs Sensor2PartName2 = new global::System.ComponentModel.PropertyChangedEventArgs("Sensor2PartName2");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs Sensor2PartName3 = new global::System.ComponentModel.PropertyChangedEventArgs("Sensor2PartName3");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs Sensor2PartName4 = new global::System.ComponentModel.PropertyChangedEventArgs("Sensor2PartName4");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs Sensor2PartName5 = new global::System.ComponentModel.PropertyChangedEventArgs("Sensor2PartName5");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs Sensor2SerialNumber = new global::System.ComponentModel.PropertyChangedEventArgs("Sensor2SerialNumber");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs Sensor2SN = new global::System.ComponentModel.PropertyChangedEventArgs("Sensor2SN");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs Sensor2SNCheckBackground = new global::System.ComponentModel.PropertyChangedEventArgs("Sensor2SNCheckBackground");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs Sensor2SNCheckText = new global::System.ComponentModel.PropertyChangedEventArgs("Sensor2SNCheckText");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs SerialNumber = new global::System.ComponentModel.PropertyChangedEventArgs("SerialNumber");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs ServerCheckBackground = new global::System.ComponentModel.PropertyChangedEventArgs("ServerCheckBackground");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs SetFormat = new global::System.ComponentModel.PropertyChangedEventArgs("SetFormat");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs SetValue = new global::System.ComponentModel.PropertyChangedEventArgs("SetValue");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs SetWhat = new global::System.ComponentModel.PropertyChangedEventArgs("SetWhat");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs StartDate = new global::System.ComponentModel.PropertyChangedEventArgs("StartDate");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs StartFPCBLSN = new global::System.ComponentModel.PropertyChangedEventArgs("StartFPCBLSN");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs StartFPCBRSN = new global::System.ComponentModel.PropertyChangedEventArgs("StartFPCBRSN");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs StartMainSerialNumber = new global::System.ComponentModel.PropertyChangedEventArgs("StartMainSerialNumber");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs StartSensorSerialNumber = new global::System.ComponentModel.PropertyChangedEventArgs("StartSensorSerialNumber");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs StartSetMainSerialNumber = new global::System.ComponentModel.PropertyChangedEventArgs("StartSetMainSerialNumber");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs strBarcodeMainSN = new global::System.ComponentModel.PropertyChangedEventArgs("strBarcodeMainSN");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs strBgrPCBRevFPCB = new global::System.ComponentModel.PropertyChangedEventArgs("strBgrPCBRevFPCB");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs strBgrPCBRevMain = new global::System.ComponentModel.PropertyChangedEventArgs("strBgrPCBRevMain");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs strBgrPCBRevSensors = new global::System.ComponentModel.PropertyChangedEventArgs("strBgrPCBRevSensors");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs strDocumentNumber = new global::System.ComponentModel.PropertyChangedEventArgs("strDocumentNumber");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs StrFPCBLSN = new global::System.ComponentModel.PropertyChangedEventArgs("StrFPCBLSN");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs StrFPCBRSN = new global::System.ComponentModel.PropertyChangedEventArgs("StrFPCBRSN");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs strFWRev = new global::System.ComponentModel.PropertyChangedEventArgs("strFWRev");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs strHWRev = new global::System.ComponentModel.PropertyChangedEventArgs("strHWRev");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs strHWRevFPCB = new global::System.ComponentModel.PropertyChangedEventArgs("strHWRevFPCB");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs strHWRevSensors = new global::System.ComponentModel.PropertyChangedEventArgs("strHWRevSensors");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs strInspectorName = new global::System.ComponentModel.PropertyChangedEventArgs("strInspectorName");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs strInspMode = new global::System.ComponentModel.PropertyChangedEventArgs("strInspMode");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs strMainSN = new global::System.ComponentModel.PropertyChangedEventArgs("strMainSN");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs StrNowInspection = new global::System.ComponentModel.PropertyChangedEventArgs("StrNowInspection");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs strPartTypeCheckButton = new global::System.ComponentModel.PropertyChangedEventArgs("strPartTypeCheckButton");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs strPCBRev = new global::System.ComponentModel.PropertyChangedEventArgs("strPCBRev");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs strPCBRevCheckButton = new global::System.ComponentModel.PropertyChangedEventArgs("strPCBRevCheckButton");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs strPCBRevFPCB = new global::System.ComponentModel.PropertyChangedEventArgs("strPCBRevFPCB");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs strPCBRevFPCBCheckButton = new global::System.ComponentModel.PropertyChangedEventArgs("strPCBRevFPCBCheckButton");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs strPCBRevSensors = new global::System.ComponentModel.PropertyChangedEventArgs("strPCBRevSensors");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs strPCBRevSensorsCheckButton = new global::System.ComponentModel.PropertyChangedEventArgs("strPCBRevSensorsCheckButton");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs strPLRev = new global::System.ComponentModel.PropertyChangedEventArgs("strPLRev");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs strPLRevFPCB = new global::System.ComponentModel.PropertyChangedEventArgs("strPLRevFPCB");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs strPLRevSensors = new global::System.ComponentModel.PropertyChangedEventArgs("strPLRevSensors");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs strReadMainSN = new global::System.ComponentModel.PropertyChangedEventArgs("strReadMainSN");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs strSensor1SN = new global::System.ComponentModel.PropertyChangedEventArgs("strSensor1SN");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs strSensor2SN = new global::System.ComponentModel.PropertyChangedEventArgs("strSensor2SN");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs strToday = new global::System.ComponentModel.PropertyChangedEventArgs("strToday");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs SystemTime = new global::System.ComponentModel.PropertyChangedEventArgs("SystemTime");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs UDID = new global::System.ComponentModel.PropertyChangedEventArgs("UDID");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs VFlipCmd = new global::System.ComponentModel.PropertyChangedEventArgs("VFlipCmd");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs VisibilityForDalmeviaUser = new global::System.ComponentModel.PropertyChangedEventArgs("VisibilityForDalmeviaUser");

    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs WhoLogIn = new global::System.ComponentModel.PropertyChangedEventArgs("WhoLogIn");
    
    internal static readonly global::System.ComponentModel.PropertyChangedEventArgs WriteSNButton = new global::System.ComponentModel.PropertyChangedEventArgs("WriteSNButton");
}
#pragma warning restore 1591
