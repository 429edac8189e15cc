/*
 * Backs a settings window whose values all live in one INI file at
 * Inspector.Controler.FilePath.thresholdPath. The constructor first creates the part-type list and
 * then calls iniLoad. iniLoad creates the file if it is missing and passes every stored value
 * through the matching property setter. Each setter keeps the text and raises PropertyChanged for
 * itself and for SaveAndClose. The SaveAndClose command runs iniSave, which reloads the file,
 * overwrites every key from the current properties and rewrites the file, then closes the window
 * held in m_MyWindow. Picking a part type pulls three revision strings from that part type's own
 * section, and the PartTypeSave command writes those three back to that section.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Input;

namespace MO3Inspector.ViewModel
{
    /// <summary>
    /// Every setting is held as a raw string, with no parsing and no range check in this class.
    /// Whatever text the user enters, for example "abc" in a minimum field, iniSave writes to the
    /// file unchanged. The only link to the view is PropertyChanged plus the two command
    /// properties. The file is reopened on each load, each part-type selection and each save; no
    /// open handle is kept between them.
    /// </summary>
    internal class MinMaxSettingWindowViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Window that Excute_SaveAndClose closes. It is typed as Object and cast with as to
        /// MinMaxSettingWindow only at close time. If it holds any other object, the cast yields
        /// null and the Close call throws. The catch in Excute_SaveAndClose then shows that
        /// message, and by that point iniSave has already rewritten the file.
        /// </summary>
        public Object m_MyWindow;
       
        #region Pass기준
        /// <summary>
        /// Backing fields for the lower-bound values. Each one should be changed only through its
        /// property so the change notifications fire. iniLoad fills them from section "Pass 기준",
        /// using keys spelled exactly like the property names.
        /// </summary>
        string m_InspBrightMin;
        string m_InspExposure1000Min;
        string m_InspExposure1500Min;
        string m_InspExposure2000Min;
        string m_InspGain0Min;
        string m_InspGain35Min;
        string m_InspGain60Min;
        string m_InspFrameMergeTRIGMin;
        string m_InspFrameMergeExposure0Min;
        string m_InspFrameMergeExposure1Min;
        string m_InspFrameMergeExposure2Min;
        string m_InspFrameMergeExposure3Min;
        string m_InspFrameMergeExposure4Min;
        string m_InspFrameMergeExposure5Min;
        string m_InspFrameMergeExposure6Min;
        string m_InspFrameMergeExposure7Min;
        string m_InspFrameMergeExposure8Min;
        string m_InspFrameMergeExposure9Min;
        string m_InspFrameMergeExposure10Min;
        string m_InspFrameMergeExposure11Min;
        string m_InspFrameMergeExposure12Min;
        string m_InspFrameMergeExposure13Min;
        /// <summary>
        /// The 14 and 15 frame-merge fields drop the m_ prefix, but their properties and INI keys
        /// follow the same naming as indices 0 to 13, so lookups by key are unaffected.
        /// </summary>
        string inspFrameMergeExposure14Min;
        string inspFrameMergeExposure15Min;
        string m_InspAutoBrightnessMin;
        string m_InspTemperatureSensor0Min;
        string m_InspTemperatureSensor1Min;
        string m_InspTemperatureMainboardMin;
        string m_InspHVFlipMin;
        string m_InspDefectMin;
        /// <summary>
        /// Lower bound for the transmit-side current check, declared here with the other minimum
        /// fields; its receive-side partner inspElectricCurrentRxMin is declared next to its own
        /// property further down.
        /// </summary>
        string inspElectricCurrentTxMin;
        /// <summary>
        /// Every string property in this class follows this shape. The getter returns the field.
        /// The setter compares with ==, which for strings compares the text, so equal text (or null
        /// over null) returns before any event is raised. Otherwise it stores the value and raises
        /// PropertyChanged, first for SaveAndClose and then for itself. This one maps to key
        /// InspBrightMin in "Pass 기준".
        /// </summary>
        public string InspBrightMin
        {
            get
            {
                return m_InspBrightMin;
            }
            set
            {
                // The early return means iniLoad re-assigning text a property already holds raises
                // no events at all. Only real changes reach listeners.
                if (this.m_InspBrightMin == value)
                    return;
                m_InspBrightMin = value;
              
                // Announcing SaveAndClose makes any binding on that command read the property
                // again. The getter returns the same cached RelayCommand, so the command instance
                // does not change here.
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspBrightMin"));
            }
        }
        
        /// <summary>
        /// Lower bound paired with InspExposure1000Max. The two are separate keys in "Pass 기준" and
        /// nothing in this class compares them, so a Min larger than its Max is stored exactly as
        /// typed.
        /// </summary>
        public string InspExposure1000Min
        {
            get
            {
                return m_InspExposure1000Min;
            }
            set
            {
                if (this.m_InspExposure1000Min == value)
                    return;
                m_InspExposure1000Min = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspExposure1000Min"));
            }
        }
        /// <summary>
        /// Lower bound paired with InspExposure1500Max under the same section. Like every Min here,
        /// it is read by iniLoad and written by iniSave under its own property name.
        /// </summary>
        public string InspExposure1500Min
        {
            get
            {
                return m_InspExposure1500Min;
            }
            set
            {
                if (this.m_InspExposure1500Min == value)
                    return;
                m_InspExposure1500Min = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspExposure1500Min"));
            }
        }
        /// <summary>
        /// Lower bound paired with InspExposure2000Max. An empty string is stored and saved as
        /// empty text, since the setter only rejects text equal to what it already holds.
        /// </summary>
        public string InspExposure2000Min
        {
            get
            {
                return m_InspExposure2000Min;
            }
            set
            {
                if (this.m_InspExposure2000Min == value)
                    return;
                m_InspExposure2000Min = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspExposure2000Min"));
            }
        }
        /// <summary>
        /// Lower bound paired with InspGain0Max, key InspGain0Min in "Pass 기준". Changing it raises
        /// two PropertyChanged events, SaveAndClose and then InspGain0Min.
        /// </summary>
        public string InspGain0Min
        {
            get
            {
                return m_InspGain0Min;
            }
            set
            {
                if (this.m_InspGain0Min == value)
                    return;
                m_InspGain0Min = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspGain0Min"));
            }
        }
        /// <summary>
        /// Lower bound paired with InspGain35Max. It is stored as text, so any conversion to a
        /// number happens wherever the threshold file is read elsewhere, not in this view model.
        /// </summary>
        public string InspGain35Min
        {
            get
            {
                return m_InspGain35Min;
            }
            set
            {
                if (this.m_InspGain35Min == value)
                    return;
                m_InspGain35Min = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspGain35Min"));
            }
        }
        /// <summary>
        /// Lower bound paired with InspGain60Max, read and written under key InspGain60Min with no
        /// transformation in either direction.
        /// </summary>
        public string InspGain60Min
        {
            get
            {
                return m_InspGain60Min;
            }
            set
            {
                if (this.m_InspGain60Min == value)
                    return;
                m_InspGain60Min = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspGain60Min"));
            }
        }
        /// <summary>
        /// Lower bound paired with InspFrameMergeTRIGMax, kept apart from the sixteen indexed
        /// frame-merge exposure bounds that follow.
        /// </summary>
        public string InspFrameMergeTRIGMin
        {
            get
            {
                return m_InspFrameMergeTRIGMin;
            }
            set
            {
                if (this.m_InspFrameMergeTRIGMin == value)
                    return;
                m_InspFrameMergeTRIGMin = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspFrameMergeTRIGMin"));
            }
        }
        /// <summary>
        /// First of sixteen indexed frame-merge exposure lower bounds, numbered 0 through 15. Each
        /// index has its own field, property and INI key rather than an array, so adding an index
        /// means adding a field, a property, and one line each in iniLoad and iniSave.
        /// </summary>
        public string InspFrameMergeExposure0Min
        {
            get
            {
                return m_InspFrameMergeExposure0Min;
            }
            set
            {
                if (this.m_InspFrameMergeExposure0Min == value)
                    return;
                m_InspFrameMergeExposure0Min = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspFrameMergeExposure0Min"));
            }
        }
        /// <summary>
        /// Index 1 of the frame-merge exposure lower bounds, paired with
        /// InspFrameMergeExposure1Max.
        /// </summary>
        public string InspFrameMergeExposure1Min
        {
            get
            {
                return m_InspFrameMergeExposure1Min;
            }
            set
            {
                if (this.m_InspFrameMergeExposure1Min == value)
                    return;
                m_InspFrameMergeExposure1Min = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspFrameMergeExposure1Min"));
            }
        }
        /// <summary>
        /// Index 2 of the frame-merge exposure lower bounds, paired with
        /// InspFrameMergeExposure2Max.
        /// </summary>
        public string InspFrameMergeExposure2Min
        {
            get
            {
                return m_InspFrameMergeExposure2Min;
            }
            set
            {
                if (this.m_InspFrameMergeExposure2Min == value)
                    return;
                m_InspFrameMergeExposure2Min = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspFrameMergeExposure2Min"));
            }
        }
        /// <summary>
        /// Index 3 of the frame-merge exposure lower bounds, paired with
        /// InspFrameMergeExposure3Max.
        /// </summary>
        public string InspFrameMergeExposure3Min
        {
            get
            {
                return m_InspFrameMergeExposure3Min;
            }
            set
            {
                if (this.m_InspFrameMergeExposure3Min == value)
                    return;
                m_InspFrameMergeExposure3Min = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspFrameMergeExposure3Min"));
            }
        }
        /// <summary>
        /// Index 4 of the frame-merge exposure lower bounds, paired with
        /// InspFrameMergeExposure4Max.
        /// </summary>
        public string InspFrameMergeExposure4Min
        {
            get
            {
                return m_InspFrameMergeExposure4Min;
            }
            set
            {
                if (this.m_InspFrameMergeExposure4Min == value)
                    return;
                m_InspFrameMergeExposure4Min = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspFrameMergeExposure4Min"));
            }
        }
        /// <summary>
        /// Index 5 of the frame-merge exposure lower bounds, paired with
        /// InspFrameMergeExposure5Max.
        /// </summary>
        public string InspFrameMergeExposure5Min
        {
            get
            {
                return m_InspFrameMergeExposure5Min;
            }
            set
            {
                if (this.m_InspFrameMergeExposure5Min == value)
                    return;
                m_InspFrameMergeExposure5Min = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspFrameMergeExposure5Min"));
            }
        }
        /// <summary>
        /// Index 6 of the frame-merge exposure lower bounds, paired with
        /// InspFrameMergeExposure6Max.
        /// </summary>
        public string InspFrameMergeExposure6Min
        {
            get
            {
                return m_InspFrameMergeExposure6Min;
            }
            set
            {
                if (this.m_InspFrameMergeExposure6Min == value)
                    return;
                m_InspFrameMergeExposure6Min = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspFrameMergeExposure6Min"));
            }
        }
        /// <summary>
        /// Index 7 of the frame-merge exposure lower bounds, paired with
        /// InspFrameMergeExposure7Max.
        /// </summary>
        public string InspFrameMergeExposure7Min
        {
            get
            {
                return m_InspFrameMergeExposure7Min;
            }
            set
            {
                if (this.m_InspFrameMergeExposure7Min == value)
                    return;
                m_InspFrameMergeExposure7Min = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspFrameMergeExposure7Min"));
            }
        }
        /// <summary>
        /// Index 8 of the frame-merge exposure lower bounds, paired with
        /// InspFrameMergeExposure8Max.
        /// </summary>
        public string InspFrameMergeExposure8Min
        {
            get
            {
                return m_InspFrameMergeExposure8Min;
            }
            set
            {
                if (this.m_InspFrameMergeExposure8Min == value)
                    return;
                m_InspFrameMergeExposure8Min = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspFrameMergeExposure8Min"));
            }
        }
        /// <summary>
        /// Index 9 of the frame-merge exposure lower bounds, paired with
        /// InspFrameMergeExposure9Max.
        /// </summary>
        public string InspFrameMergeExposure9Min
        {
            get
            {
                return m_InspFrameMergeExposure9Min;
            }
            set
            {
                if (this.m_InspFrameMergeExposure9Min == value)
                    return;
                m_InspFrameMergeExposure9Min = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspFrameMergeExposure9Min"));
            }
        }
        /// <summary>
        /// Index 10 of the frame-merge exposure lower bounds, paired with
        /// InspFrameMergeExposure10Max.
        /// </summary>
        public string InspFrameMergeExposure10Min
        {
            get
            {
                return m_InspFrameMergeExposure10Min;
            }
            set
            {
                if (this.m_InspFrameMergeExposure10Min == value)
                    return;
                m_InspFrameMergeExposure10Min = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspFrameMergeExposure10Min"));
            }
        }
        /// <summary>
        /// Index 11 of the frame-merge exposure lower bounds, paired with
        /// InspFrameMergeExposure11Max.
        /// </summary>
        public string InspFrameMergeExposure11Min
        {
            get
            {
                return m_InspFrameMergeExposure11Min;
            }
            set
            {
                if (this.m_InspFrameMergeExposure11Min == value)
                    return;
                m_InspFrameMergeExposure11Min = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspFrameMergeExposure11Min"));
            }
        }
        /// <summary>
        /// Index 12 of the frame-merge exposure lower bounds, paired with
        /// InspFrameMergeExposure12Max.
        /// </summary>
        public string InspFrameMergeExposure12Min
        {
            get
            {
                return m_InspFrameMergeExposure12Min;
            }
            set
            {
                if (this.m_InspFrameMergeExposure12Min == value)
                    return;
                m_InspFrameMergeExposure12Min = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspFrameMergeExposure12Min"));
            }
        }
        /// <summary>
        /// Index 13 of the frame-merge exposure lower bounds, the last one backed by an m_-prefixed
        /// field.
        /// </summary>
        public string InspFrameMergeExposure13Min
        {
            get
            {
                return m_InspFrameMergeExposure13Min;
            }
            set
            {
                if (this.m_InspFrameMergeExposure13Min == value)
                    return;
                m_InspFrameMergeExposure13Min = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspFrameMergeExposure13Min"));
            }
        }
        /// <summary>
        /// Index 14 of the frame-merge exposure lower bounds. It is backed by
        /// inspFrameMergeExposure14Min, and the name it raises in PropertyChanged must stay
        /// InspFrameMergeExposure14Min so bindings by property name still update.
        /// </summary>
        public string InspFrameMergeExposure14Min
        {
            get
            {
                return inspFrameMergeExposure14Min;
            }
            set
            {
                if (this.inspFrameMergeExposure14Min == value)
                    return;
                inspFrameMergeExposure14Min = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspFrameMergeExposure14Min"));
            }
        }
        /// <summary>
        /// Index 15, the highest frame-merge exposure lower bound. Both iniLoad and iniSave stop
        /// the indexed run here.
        /// </summary>
        public string InspFrameMergeExposure15Min
        {
            get
            {
                return inspFrameMergeExposure15Min;
            }
            set
            {
                if (this.inspFrameMergeExposure15Min == value)
                    return;
                inspFrameMergeExposure15Min = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspFrameMergeExposure15Min"));
            }
        }
        /// <summary>
        /// Lower bound paired with InspAutoBrightnessMax, key InspAutoBrightnessMin.
        /// </summary>
        public string InspAutoBrightnessMin
        {
            get
            {
                return m_InspAutoBrightnessMin;
            }
            set
            {
                if (this.m_InspAutoBrightnessMin == value)
                    return;
                m_InspAutoBrightnessMin = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspAutoBrightnessMin"));
            }
        }
        /// <summary>
        /// Lower bound paired with InspTemperatureSensor0Max. Temperature bounds are plain text
        /// like the rest, with no unit or number check applied here.
        /// </summary>
        public string InspTemperatureSensor0Min
        {
            get
            {
                return m_InspTemperatureSensor0Min;
            }
            set
            {
                if (this.m_InspTemperatureSensor0Min == value)
                    return;
                m_InspTemperatureSensor0Min = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspTemperatureSensor0Min"));
            }
        }
        /// <summary>
        /// Lower bound paired with InspTemperatureSensor1Max, key InspTemperatureSensor1Min.
        /// </summary>
        public string InspTemperatureSensor1Min
        {
            get
            {
                return m_InspTemperatureSensor1Min;
            }
            set
            {
                if (this.m_InspTemperatureSensor1Min == value)
                    return;
                m_InspTemperatureSensor1Min = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspTemperatureSensor1Min"));
            }
        }
        /// <summary>
        /// Lower bound paired with InspTemperatureMainboardMax, key InspTemperatureMainboardMin.
        /// </summary>
        public string InspTemperatureMainboardMin
        {
            get
            {
                return m_InspTemperatureMainboardMin;
            }
            set
            {
                if (this.m_InspTemperatureMainboardMin == value)
                    return;
                m_InspTemperatureMainboardMin = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspTemperatureMainboardMin"));
            }
        }
        /// <summary>
        /// Lower bound paired with InspHVFlipMax. The exposure used for that check is the separate
        /// ExposureTimeForHVFlip setting further down.
        /// </summary>
        public string InspHVFlipMin
        {
            get
            {
                return m_InspHVFlipMin;
            }
            set
            {
                if (this.m_InspHVFlipMin == value)
                    return;
                m_InspHVFlipMin = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspHVFlipMin"));
            }
        }
        /// <summary>
        /// Lower bound paired with InspDefectMax. The defect-related InspDefectGain and the cluster
        /// settings have only a single value and sit with the maximum fields.
        /// </summary>
        public string InspDefectMin
        {
            get
            {
                return m_InspDefectMin;
            }
            set
            {
                if (this.m_InspDefectMin == value)
                    return;
                m_InspDefectMin = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspDefectMin"));
            }
        }
        /// <summary>
        /// Transmit-side current lower bound, paired with InspElectricCurrentTxMax, key
        /// InspElectricCurrentTxMin.
        /// </summary>
        public string InspElectricCurrentTxMin
        {
            get
            {
                return inspElectricCurrentTxMin;
            }
            set
            {
                if (this.inspElectricCurrentTxMin == value)
                    return;
                inspElectricCurrentTxMin = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspElectricCurrentTxMin"));
            }
        }
        /// <summary>
        /// Backing field for the receive-side current lower bound, declared next to its property
        /// rather than in the block of minimum fields above.
        /// </summary>
        string  inspElectricCurrentRxMin;
        /// <summary>
        /// Receive-side current lower bound, paired with InspElectricCurrentRxMax. iniLoad reads it
        /// straight after the transmit-side Min.
        /// </summary>
        public string InspElectricCurrentRxMin
        {
            get
            {
                return inspElectricCurrentRxMin;
            }
            set
            {
                if (this.inspElectricCurrentRxMin == value)
                    return;
                inspElectricCurrentRxMin = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspElectricCurrentRxMin"));
            }
        }

        /// <summary>
        /// Backing field for InspFWVersion, a single text setting with no Min or Max partner.
        /// </summary>
        string m_InspFWVersion;
        /// <summary>
        /// Single text value stored under key InspFWVersion in "Pass 기준". iniLoad reads it together
        /// with the minimum bounds, but it is compared against nothing in this class.
        /// </summary>
        public string InspFWVersion
        {
            get
            {
                return m_InspFWVersion;
            }
            set
            {
                if (this.m_InspFWVersion == value)
                    return;
                m_InspFWVersion = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspFWVersion"));
            }
        }

        /// <summary>
        /// Backing field for InspDeviceInfo.
        /// </summary>
        string inspDeviceInfo;
        /// <summary>
        /// Single text value under key InspDeviceInfo. It is loaded and saved like the bounds, with
        /// no splitting or parsing.
        /// </summary>
        public string InspDeviceInfo
        {
            get
            {
                return inspDeviceInfo;
            }
            set
            {
                if (this.inspDeviceInfo == value)
                    return;
                inspDeviceInfo = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspDeviceInfo"));
            }
        }

        /// <summary>
        /// Backing field for InspSerialCommunication.
        /// </summary>
        string  inspSerialCommunication;
        /// <summary>
        /// Single text value under key InspSerialCommunication. It is the last entry iniLoad reads
        /// in its Min group before it moves on to the general settings.
        /// </summary>
        public string InspSerialCommunication
        {
            get
            {
                return inspSerialCommunication;
            }
            set
            {
                if (this.inspSerialCommunication == value)
                    return;
                inspSerialCommunication = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspSerialCommunication"));
            }
        }

        /// <summary>
        /// Backing field for PartTypes, the slash-separated list of part-type names exactly as it
        /// is stored in the file.
        /// </summary>
        string partTypes;
        /// <summary>
        /// Part-type names joined by '/'. It is saved as one string under key PartTypes in "Pass
        /// 기준". Each change rebuilds ComboItemPartTypes from the new text, so the combo list is
        /// derived state and is never saved on its own.
        /// </summary>
        public string PartTypes
        {
            get
            {
                return partTypes;
            }
            set
            {
                if (this.partTypes == value)
                    return;
                // The field is updated and both notifications are raised before the list is
                // rebuilt. If the split below throws, the new text is already stored and
                // announced.
                partTypes = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("PartTypes"));
                // Clearing first makes the list mirror only the new string, with no leftovers from
                // the old one. This needs ComboItemPartTypes to be non-null, which the constructor
                // ensures by creating it before iniLoad. Collection listeners see a reset and then
                // one add per piece.
                ComboItemPartTypes.Clear();

                // For a string, ToString returns the same text. Split('/') keeps empty pieces:
                // "A/B" gives "A" and "B", "A//B" gives "A", "", "B", a trailing slash adds an
                // empty last item, and duplicates stay. A null value that differs from the current
                // text gets past the equality check and throws NullReferenceException here.
                foreach(var data in value.ToString().Split('/'))
                {
                    ComboItemPartTypes.Add(data);
                }
            }
        }
        /// <summary>
        /// Backing store for ComboItemPartTypes. It is set once in the constructor and afterwards
        /// only refilled by the PartTypes setter.
        /// </summary>
        ObservableCollection<string> br;
        /// <summary>
        /// Items shown in the part-type combo box, rebuilt from PartTypes. The setter uses
        /// Object.Equals, which for this collection type compares references, so assigning the same
        /// instance does nothing and a new instance raises ComboItemPartTypes.
        /// </summary>
        public ObservableCollection<string> ComboItemPartTypes
        {
            get
            {
                return br;
            }
            set
            {
                if (Object.Equals(br, value))
                    return;
                br = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("ComboItemPartTypes"));
            }
        }

        /// <summary>
        /// Backing field for ComboSelectedItemPartTypes. It is not written by iniSave, so the
        /// selection is not kept across window openings.
        /// </summary>
        string comboSelectedItemPartTypes;
        /// <summary>
        /// Currently chosen part type. Its text is used as an INI section name, both when reading
        /// revisions here and when writing them in Excute_PartTypeSave.
        /// </summary>
        public string ComboSelectedItemPartTypes
        {
            get
            {
                return comboSelectedItemPartTypes;
            }
            set
            {
                if (this.comboSelectedItemPartTypes == value)
                    return;
                // The field is stored before the file is read, so the lookups below use the new
                // selection's section, not the previous one.
                comboSelectedItemPartTypes = value;
                // It announces PartTypeSave and not SaveAndClose, unlike the plain settings, so
                // only bindings on the part-type command and the selection itself are told here.
                OnPropertyChanged(new PropertyChangedEventArgs("PartTypeSave"));
                OnPropertyChanged(new PropertyChangedEventArgs("ComboSelectedItemPartTypes"));
                // A new IniFile is loaded from disk on every selection change. The values come
                // from the file as last saved, not from any unsaved edits in this window.
                Inspector.Module.IniFile ini = new Inspector.Module.IniFile();
                ini.Load(Inspector.Controler.FilePath.thresholdPath, false);
                // It reads strPLRev, strPCBRev and strHWRev from the section named after the
                // selection and assigns them through their setters. This overwrites whatever the
                // revision fields held, which SaveAndClose would otherwise write into "Pass 기준".
                // For example, picking part type "A" copies section A's three revisions into the
                // editable fields.
                strPLRev = ini[ComboSelectedItemPartTypes]["strPLRev"].ToString();
                strPCBRev = ini[ComboSelectedItemPartTypes]["strPCBRev"].ToString();
                strHWRev = ini[ComboSelectedItemPartTypes]["strHWRev"].ToString();
            }

        }

        /// <summary>
        /// Backing field for strPLRev. It is filled from "Pass 기준" by iniLoad and from the selected
        /// part type's section by the ComboSelectedItemPartTypes setter.
        /// </summary>
        string m_strPLRev;
        /// <summary>
        /// PL revision text. It is written in two places: into "Pass 기준" by iniSave, and into the
        /// selected part type's section by Excute_PartTypeSave. Which section ends up with an edit
        /// depends on which command the user runs.
        /// </summary>
        public string strPLRev
        {
            get
            {
                return m_strPLRev;
            }
            set
            {
                if (this.m_strPLRev == value)
                    return;
                m_strPLRev = value;
             
                // Each revision setter announces both PartTypeSave and SaveAndClose, because
                // either command may write the value.
                OnPropertyChanged(new PropertyChangedEventArgs("PartTypeSave"));
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("strPLRev"));
            }
        }
        /// <summary>
        /// Backing field for strPCBRev, filled the same two ways as m_strPLRev.
        /// </summary>
        string m_strPCBRev;
        /// <summary>
        /// PCB revision text, handled exactly like strPLRev. It is copied from the selected
        /// part-type section and saved by both commands.
        /// </summary>
        public string strPCBRev
        {
            get
            {
                return m_strPCBRev;
            }
            set
            {
                if (this.m_strPCBRev == value)
                    return;
                m_strPCBRev = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("PartTypeSave"));
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("strPCBRev"));
            }
        }
        /// <summary>
        /// Backing field for strHWRev, filled the same two ways as m_strPLRev.
        /// </summary>
        string m_strHWRev;
        /// <summary>
        /// HW revision text, the third of the three values tied to a part-type section.
        /// Excute_PartTypeSave refuses to run if it is empty.
        /// </summary>
        public string strHWRev
        {
            get
            {
                return m_strHWRev;
            }
            set
            {
                if (this.m_strHWRev == value)
                    return;
                m_strHWRev = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("PartTypeSave"));
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("strHWRev"));
            }
        }
        /// <summary>
        /// Lazily created command instance for PartTypeSave. It stays null until the getter runs
        /// for the first time.
        /// </summary>
        ICommand m_PartTypeSave;
        /// <summary>
        /// Command that writes the three revision strings into the selected part type's own
        /// section. The getter builds the RelayCommand once and then returns the same object each
        /// time.
        /// </summary>
        public ICommand PartTypeSave
        {
            get
            {
                // The RelayCommand is bound to Excute_PartTypeSave and CanExcute_PartTypeSave
                // through lambdas that pass the command parameter through unchanged.
                if (m_PartTypeSave == null)
                    m_PartTypeSave = new RelayCommand(param => this.Excute_PartTypeSave(param), param => this.CanExcute_PartTypeSave(param));
                return m_PartTypeSave;
            }
            set
            {
                // Object.Equals returns true for the same reference or for two nulls, so
                // re-assigning the current command raises nothing.
                if (Object.Equals(m_PartTypeSave, value))
                    return;
                m_PartTypeSave = value;
               
                OnPropertyChanged(new PropertyChangedEventArgs("PartTypeSave"));
            }
        }
        /// <summary>
        /// Saves only the selected part type's revision strings, leaving every other property
        /// alone. It reloads the file from disk, sets strPLRev, strPCBRev and strHWRev under the
        /// section named by ComboSelectedItemPartTypes, and rewrites the whole file. Unsaved edits
        /// to other fields in the window are not written by this command.
        /// </summary>
        public void Excute_PartTypeSave(object obj)
        {
            try
            {
                // Returns silently if no part type is chosen or any of the three revisions is null
                // or empty. In that case the file is not touched and the user is not told.
                if (string.IsNullOrEmpty(ComboSelectedItemPartTypes) ||
                    string.IsNullOrEmpty(strPLRev) ||
                    string.IsNullOrEmpty(strPCBRev) ||
                    string.IsNullOrEmpty(strHWRev))
                    return;

                // A fresh IniFile is loaded, so the write starts from the file's current contents,
                // including anything iniSave wrote earlier, rather than from an empty document.
                Inspector.Module.IniFile ini = new Inspector.Module.IniFile();
                ini.Load(Inspector.Controler.FilePath.thresholdPath, false);
                // The section name is the selected text. Picking "A" writes A's strPLRev,
                // strPCBRev and strHWRev keys, and a name with no existing section becomes the
                // target section for these keys.
                ini[ComboSelectedItemPartTypes]["strPLRev"] = strPLRev;
                ini[ComboSelectedItemPartTypes]["strPCBRev"] = strPCBRev;
                ini[ComboSelectedItemPartTypes]["strHWRev"] = strHWRev;
                // FileMode.Create replaces any existing file, so the file as a whole is whatever
                // the loaded and updated IniFile holds.
                ini.Save(Inspector.Controler.FilePath.thresholdPath, System.IO.FileMode.Create);
            }
            catch (Exception E)
            {
                // Any load or save failure is shown in a WPF message box and swallowed. The
                // command returns normally and the window stays open.
                System.Windows.MessageBox.Show(E.Message);
            }
        }

        /// <summary>
        /// Always returns true. The empty-field checks live inside Excute_PartTypeSave, not in the
        /// command's enable state.
        /// </summary>
        public bool CanExcute_PartTypeSave(object obj)
        {
            return true;
        }


        /// <summary>
        /// Backing field for JigNumber, kept under its own name even though the property and INI
        /// key spell it JigNumber.
        /// </summary>
        string m_ZigNumber;
        /// <summary>
        /// Jig identifier text, stored under key JigNumber in "Pass 기준". It is the first value in
        /// iniLoad's general-settings block.
        /// </summary>
        public string JigNumber
        {
            get
            {
                return m_ZigNumber;
            }
            set
            {
                if (this.m_ZigNumber == value)
                    return;
                m_ZigNumber = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("JigNumber"));
            }
        }

        /// <summary>
        /// Backing field for UDID.
        /// </summary>
        string uDID;
        /// <summary>
        /// Text stored under key UDID in "Pass 기준"; it is passed through unchanged in both
        /// directions.
        /// </summary>
        public string UDID
        {
            get
            {
                return uDID;
            }
            set
            {
                if (this.uDID == value)
                    return;
                uDID = value;
               
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("UDID"));
            }
        }

        /// <summary>
        /// Backing field for IsReportCoverOK, held as text rather than bool.
        /// </summary>
        string m_IsReportCoverOK;
        /// <summary>
        /// Flag kept as a string. Whatever the file holds, such as "True" or any other text, is
        /// shown and saved back as-is; no conversion to bool happens here.
        /// </summary>
        public string IsReportCoverOK
        {
            get
            {
                return m_IsReportCoverOK;
            }
            set
            {
                if (this.m_IsReportCoverOK == value)
                    return;
                m_IsReportCoverOK = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("IsReportCoverOK"));
            }
        }

        /// <summary>
        /// Backing field for strDocumentNumber.
        /// </summary>
        string m_strDocumentNumber;
        /// <summary>
        /// Document number text under key strDocumentNumber in "Pass 기준".
        /// </summary>
        public string strDocumentNumber
        {
            get
            {
                return m_strDocumentNumber;
            }
            set
            {
                if (this.m_strDocumentNumber == value)
                    return;
                m_strDocumentNumber = value;
             
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("strDocumentNumber"));
            }
        }

        /// <summary>
        /// Backing field for strPLRevSensors.
        /// </summary>
        string m_strPLRevSensors;
        /// <summary>
        /// PL revision for the Sensors group. Unlike strPLRev, it has no per-part-type section and
        /// is kept only under "Pass 기준".
        /// </summary>
        public string strPLRevSensors
        {
            get
            {
                return m_strPLRevSensors;
            }
            set
            {
                if (this.m_strPLRevSensors == value)
                    return;
                m_strPLRevSensors = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("strPLRevSensors"));
            }
        }

        /// <summary>
        /// Backing field for strPCBRevSensors.
        /// </summary>
        string m_strPCBRevSensors;

        /// <summary>
        /// PCB revision for the Sensors group, saved only under "Pass 기준".
        /// </summary>
        public string strPCBRevSensors
        {
            get
            {
                return m_strPCBRevSensors;
            }
            set
            {
                if (this.m_strPCBRevSensors == value)
                    return;
                m_strPCBRevSensors = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("strPCBRevSensors"));
            }
        }

        /// <summary>
        /// Backing field for strHWRevSensors.
        /// </summary>
        string m_strHWRevSensors;
        /// <summary>
        /// HW revision for the Sensors group. It completes the second revision triple, which the
        /// part-type selection does not touch.
        /// </summary>
        public string strHWRevSensors
        {
            get
            {
                return m_strHWRevSensors;
            }
            set
            {
                if (this.m_strHWRevSensors == value)
                    return;
                m_strHWRevSensors = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("strHWRevSensors"));
            }
        }

        /// <summary>
        /// Backing field for strPLRevFPCB.
        /// </summary>
        string m_strPLRevFPCB;
        /// <summary>
        /// PL revision for the FPCB group. It is stored under "Pass 기준" and is not tied to the
        /// part-type combo.
        /// </summary>
        public string strPLRevFPCB
        {
            get
            {
                return m_strPLRevFPCB;
            }
            set
            {
                if (this.m_strPLRevFPCB == value)
                    return;
                m_strPLRevFPCB = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("strPLRevFPCB"));
            }
        }

        /// <summary>
        /// Backing field for strPCBRevFPCB.
        /// </summary>
        string m_strPCBRevFPCB;
        /// <summary>
        /// PCB revision for the FPCB group, under key strPCBRevFPCB.
        /// </summary>
        public string strPCBRevFPCB
        {
            get
            {
                return m_strPCBRevFPCB;
            }
            set
            {
                if (this.m_strPCBRevFPCB == value)
                    return;
                m_strPCBRevFPCB = value;
             
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("strPCBRevFPCB"));
            }
        }

        /// <summary>
        /// Backing field for strHWRevFPCB.
        /// </summary>
        string m_strHWRevFPCB;
        /// <summary>
        /// HW revision for the FPCB group, the last of the nine revision strings that iniSave
        /// writes.
        /// </summary>
        public string strHWRevFPCB
        {
            get
            {
                return m_strHWRevFPCB;
            }
            set
            {
                if (this.m_strHWRevFPCB == value)
                    return;
                m_strHWRevFPCB = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("strHWRevFPCB"));
            }
        }

        /// <summary>
        /// Backing field for JigBrightCh1.
        /// </summary>
        string m_JigBrightCh1;
        /// <summary>
        /// Channel 1 jig brightness, stored as text under JigBrightCh1 and paired by name with
        /// JigBrightCh2.
        /// </summary>
        public string JigBrightCh1
        {
            get
            {
                return m_JigBrightCh1;
            }
            set
            {
                if (this.m_JigBrightCh1 == value)
                    return;
                m_JigBrightCh1 = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("JigBrightCh1"));
            }
        }
        /// <summary>
        /// Backing field for JigBrightCh2.
        /// </summary>
        string m_JigBrightCh2;
        /// <summary>
        /// Channel 2 jig brightness, under key JigBrightCh2.
        /// </summary>
        public string JigBrightCh2
        {
            get
            {
                return m_JigBrightCh2;
            }
            set
            {
                if (this.m_JigBrightCh2 == value)
                    return;
                m_JigBrightCh2 = value;
               
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("JigBrightCh2"));
            }
        }
        /// <summary>
        /// Backing field for Sensor0GainRawForLight1.
        /// </summary>
        string m_Sensor0GainRawForLight1;
        /// <summary>
        /// First of four raw gain settings indexed by sensor (0 or 1) and light (1 or 2). Each
        /// combination has its own key in "Pass 기준".
        /// </summary>
        public string Sensor0GainRawForLight1
        {
            get
            {
                return m_Sensor0GainRawForLight1;
            }
            set
            {
                if (this.m_Sensor0GainRawForLight1 == value)
                    return;
                m_Sensor0GainRawForLight1 = value;
               
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("Sensor0GainRawForLight1"));
            }
        }
        /// <summary>
        /// Backing field for Sensor1GainRawForLight1.
        /// </summary>
        string m_Sensor1GainRawForLight1;
        /// <summary>
        /// Raw gain for sensor 1 with light 1, key Sensor1GainRawForLight1.
        /// </summary>
        public string Sensor1GainRawForLight1
        {
            get
            {
                return m_Sensor1GainRawForLight1;
            }
            set
            {
                if (this.m_Sensor1GainRawForLight1 == value)
                    return;
                m_Sensor1GainRawForLight1 = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("Sensor1GainRawForLight1"));
            }
        }
        /// <summary>
        /// Backing field for Sensor0GainRawForLight2.
        /// </summary>
        string m_Sensor0GainRawForLight2;
        /// <summary>
        /// Raw gain for sensor 0 with light 2, key Sensor0GainRawForLight2.
        /// </summary>
        public string Sensor0GainRawForLight2
        {
            get
            {
                return m_Sensor0GainRawForLight2;
            }
            set
            {
                if (this.m_Sensor0GainRawForLight2 == value)
                    return;
                m_Sensor0GainRawForLight2 = value;
               
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("Sensor0GainRawForLight2"));
            }
        }
        /// <summary>
        /// Backing field for Sensor1GainRawForLight2.
        /// </summary>
        string m_Sensor1GainRawForLight2;
        /// <summary>
        /// Raw gain for sensor 1 with light 2, the last of the four sensor and light combinations.
        /// </summary>
        public string Sensor1GainRawForLight2
        {
            get
            {
                return m_Sensor1GainRawForLight2;
            }
            set
            {
                if (this.m_Sensor1GainRawForLight2 == value)
                    return;
                m_Sensor1GainRawForLight2 = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("Sensor1GainRawForLight2"));
            }
        }
        /// <summary>
        /// Backing field for IsEnableReport, held as text.
        /// </summary>
        string m_IsEnableReport;
        /// <summary>
        /// Report on/off flag kept as a string. Any text is accepted and saved, so interpreting it
        /// as true or false is left to whatever reads the file.
        /// </summary>
        public string IsEnableReport
        {
            get
            {
                return m_IsEnableReport;
            }
            set
            {
                if (this.m_IsEnableReport == value)
                    return;
                m_IsEnableReport = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("IsEnableReport"));
            }
        }
        /// <summary>
        /// Backing field for CamOpenTimeout.
        /// </summary>
        string m_CamOpenTimeout;
        /// <summary>
        /// Camera-open timeout as text, under key CamOpenTimeout. No unit or numeric range is
        /// checked here.
        /// </summary>
        public string CamOpenTimeout
        {
            get
            {
                return m_CamOpenTimeout;
            }
            set
            {
                if (this.m_CamOpenTimeout == value)
                    return;
                m_CamOpenTimeout = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("CamOpenTimeout"));
            }
        }
        /// <summary>
        /// Backing field for ExposureTimeForHVFlip.
        /// </summary>
        string m_ExposureTimeForHVFlip;
        /// <summary>
        /// Exposure value used alongside the InspHVFlipMin and InspHVFlipMax bounds, stored as its
        /// own key.
        /// </summary>
        public string ExposureTimeForHVFlip
        {
            get
            {
                return m_ExposureTimeForHVFlip;
            }
            set
            {
                if (this.m_ExposureTimeForHVFlip == value)
                    return;
                m_ExposureTimeForHVFlip = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("ExposureTimeForHVFlip"));
            }
        }
        /// <summary>
        /// Backing field for LightSleepTime.
        /// </summary>
        string m_LightSleepTime;

        /// <summary>
        /// Light sleep duration as text under key LightSleepTime, with no conversion here.
        /// </summary>
        public string LightSleepTime
        {
            get
            {
                return m_LightSleepTime;
            }
            set
            {
                if (this.m_LightSleepTime == value)
                    return;
                m_LightSleepTime = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("LightSleepTime"));
            }
        }
        /// <summary>
        /// Backing field for DBIsOffline, held as text.
        /// </summary>
        string m_DBIsOffline;
        /// <summary>
        /// Database-offline flag as a string, saved verbatim under key DBIsOffline.
        /// </summary>
        public string DBIsOffline
        {
            get
            {
                return m_DBIsOffline;
            }
            set
            {
                if (this.m_DBIsOffline == value)
                    return;
                m_DBIsOffline = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("DBIsOffline"));
            }
        }
        /// <summary>
        /// Backing field for IsForDALMEVIAUser, held as text.
        /// </summary>
        string m_IsForDALMEVIAUser;
        /// <summary>
        /// Flag stored under key IsForDALMEVIAUser; the value is passed through unchanged.
        /// </summary>
        public string IsForDALMEVIAUser
        {
            get
            {
                return m_IsForDALMEVIAUser;
            }
            set
            {
                if (this.m_IsForDALMEVIAUser == value)
                    return;
                m_IsForDALMEVIAUser = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("IsForDALMEVIAUser"));
            }
        }

        /// <summary>
        /// Backing field for IsTemperatureLogSave.
        /// </summary>
        string isTemperatureLogSave;
        /// <summary>
        /// Temperature-log flag as text, under key IsTemperatureLogSave.
        /// </summary>
        public string IsTemperatureLogSave
        {
            get
            {
                return isTemperatureLogSave;
            }
            set
            {
                if (this.isTemperatureLogSave == value)
                    return;
                isTemperatureLogSave = value;
             
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("IsTemperatureLogSave"));
            }
        }

        /// <summary>
        /// Backing field for IsDebugMode.
        /// </summary>
        string isDebugMode;
        /// <summary>
        /// Debug-mode flag as text, under key IsDebugMode. This class does nothing different based
        /// on its value.
        /// </summary>
        public string IsDebugMode
        {
            get
            {
                return isDebugMode;
            }
            set
            {
                if (this.isDebugMode == value)
                    return;
                isDebugMode = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("IsDebugMode"));
            }
        }
        /// <summary>
        /// Backing field for CanDeleteDB.
        /// </summary>
        string m_CanDeleteDB;
        /// <summary>
        /// Flag under key CanDeleteDB. It is only stored and reloaded here; nothing in this class
        /// checks it.
        /// </summary>
        public string CanDeleteDB
        {
            get
            {
                return m_CanDeleteDB;
            }
            set
            {
                if (this.m_CanDeleteDB == value)
                    return;
                m_CanDeleteDB = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("CanDeleteDB"));
            }
        }
        /// <summary>
        /// Backing field for IsNecessaryInspectorName.
        /// </summary>
        string m_IsNecessaryInspectorName;
        /// <summary>
        /// Flag under key IsNecessaryInspectorName, the last of the general settings that iniLoad
        /// reads before FaultName.
        /// </summary>
        public string IsNecessaryInspectorName
        {
            get
            {
                return m_IsNecessaryInspectorName;
            }
            set
            {
                if (this.m_IsNecessaryInspectorName == value)
                    return;
                m_IsNecessaryInspectorName = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("IsNecessaryInspectorName"));
            }
        }
        /// <summary>
        /// Backing field for MainPartName1.
        /// </summary>
        string m_MainPartName1;
        /// <summary>
        /// First of five Main part names, numbered 1 to 5. Each has its own key, such as
        /// MainPartName1, in "Pass 기준".
        /// </summary>
        public string MainPartName1
        {
            get
            {
                return m_MainPartName1;
            }
            set
            {
                if (this.m_MainPartName1 == value)
                    return;
                m_MainPartName1 = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("MainPartName1"));
            }
        }
        /// <summary>
        /// Backing field for MainPartName2.
        /// </summary>
        string m_MainPartName2;
        /// <summary>
        /// Main part name 2, key MainPartName2.
        /// </summary>
        public string MainPartName2
        {
            get
            {
                return m_MainPartName2;
            }
            set
            {
                if (this.m_MainPartName2 == value)
                    return;
                m_MainPartName2 = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("MainPartName2"));
            }
        }
        /// <summary>
        /// Backing field for MainPartName3.
        /// </summary>
        string m_MainPartName3;
        /// <summary>
        /// Main part name 3, key MainPartName3.
        /// </summary>
        public string MainPartName3
        {
            get
            {
                return m_MainPartName3;
            }
            set
            {
                if (this.m_MainPartName3 == value)
                    return;
                m_MainPartName3 = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("MainPartName3"));
            }
        }
        /// <summary>
        /// Backing field for MainPartName4.
        /// </summary>
        string m_MainPartName4;
        /// <summary>
        /// Main part name 4, key MainPartName4.
        /// </summary>
        public string MainPartName4
        {
            get
            {
                return m_MainPartName4;
            }
            set
            {
                if (this.m_MainPartName4 == value)
                    return;
                m_MainPartName4 = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("MainPartName4"));
            }
        }
        /// <summary>
        /// Backing field for MainPartName5.
        /// </summary>
        string m_MainPartName5;
        /// <summary>
        /// Main part name 5, the last Main slot. A sixth name would need a new field, property and
        /// one line each in iniLoad and iniSave.
        /// </summary>
        public string MainPartName5
        {
            get
            {
                return m_MainPartName5;
            }
            set
            {
                if (this.m_MainPartName5 == value)
                    return;
                m_MainPartName5 = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("MainPartName5"));
            }
        }
        /// <summary>
        /// Backing field for Sensor1PartName1.
        /// </summary>
        string m_Sensor1PartName1;
        /// <summary>
        /// First of five Sensor1 part names, built like the Main set, with keys Sensor1PartName1
        /// through Sensor1PartName5.
        /// </summary>
        public string Sensor1PartName1
        {
            get
            {
                return m_Sensor1PartName1;
            }
            set
            {
                if (this.m_Sensor1PartName1 == value)
                    return;
                m_Sensor1PartName1 = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("Sensor1PartName1"));
            }
        }
        /// <summary>
        /// Backing field for Sensor1PartName2.
        /// </summary>
        string m_Sensor1PartName2;
        /// <summary>
        /// Sensor1 part name 2.
        /// </summary>
        public string Sensor1PartName2
        {
            get
            {
                return m_Sensor1PartName2;
            }
            set
            {
                if (this.m_Sensor1PartName2 == value)
                    return;
                m_Sensor1PartName2 = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("Sensor1PartName2"));
            }
        }
        /// <summary>
        /// Backing field for Sensor1PartName3.
        /// </summary>
        string m_Sensor1PartName3;
        /// <summary>
        /// Sensor1 part name 3.
        /// </summary>
        public string Sensor1PartName3
        {
            get
            {
                return m_Sensor1PartName3;
            }
            set
            {
                if (this.m_Sensor1PartName3 == value)
                    return;
                m_Sensor1PartName3 = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("Sensor1PartName3"));
            }
        }
        /// <summary>
        /// Backing field for Sensor1PartName4.
        /// </summary>
        string m_Sensor1PartName4;
        /// <summary>
        /// Sensor1 part name 4.
        /// </summary>
        public string Sensor1PartName4
        {
            get
            {
                return m_Sensor1PartName4;
            }
            set
            {
                if (this.m_Sensor1PartName4 == value)
                    return;
                m_Sensor1PartName4 = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("Sensor1PartName4"));
            }
        }
        /// <summary>
        /// Backing field for Sensor1PartName5.
        /// </summary>
        string m_Sensor1PartName5;
        /// <summary>
        /// Sensor1 part name 5, the last Sensor1 slot.
        /// </summary>
        public string Sensor1PartName5
        {
            get
            {
                return m_Sensor1PartName5;
            }
            set
            {
                if (this.m_Sensor1PartName5 == value)
                    return;
                m_Sensor1PartName5 = value;
             
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("Sensor1PartName5"));
            }
        }
        /// <summary>
        /// Backing field for Sensor2PartName1.
        /// </summary>
        string m_Sensor2PartName1;
        /// <summary>
        /// First of five Sensor2 part names, with keys Sensor2PartName1 through Sensor2PartName5.
        /// </summary>
        public string Sensor2PartName1
        {
            get
            {
                return m_Sensor2PartName1;
            }
            set
            {
                if (this.m_Sensor2PartName1 == value)
                    return;
                m_Sensor2PartName1 = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("Sensor2PartName1"));
            }
        }
        /// <summary>
        /// Backing field for Sensor2PartName2.
        /// </summary>
        string m_Sensor2PartName2;
        /// <summary>
        /// Sensor2 part name 2.
        /// </summary>
        public string Sensor2PartName2
        {
            get
            {
                return m_Sensor2PartName2;
            }
            set
            {
                if (this.m_Sensor2PartName2 == value)
                    return;
                m_Sensor2PartName2 = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("Sensor2PartName2"));
            }
        }
        /// <summary>
        /// Backing field for Sensor2PartName3.
        /// </summary>
        string m_Sensor2PartName3;
        /// <summary>
        /// Sensor2 part name 3.
        /// </summary>
        public string Sensor2PartName3
        {
            get
            {
                return m_Sensor2PartName3;
            }
            set
            {
                if (this.m_Sensor2PartName3 == value)
                    return;
                m_Sensor2PartName3 = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("Sensor2PartName3"));
            }
        }
        /// <summary>
        /// Backing field for Sensor2PartName4.
        /// </summary>
        string m_Sensor2PartName4;
        /// <summary>
        /// Sensor2 part name 4.
        /// </summary>
        public string Sensor2PartName4
        {
            get
            {
                return m_Sensor2PartName4;
            }
            set
            {
                if (this.m_Sensor2PartName4 == value)
                    return;
                m_Sensor2PartName4 = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("Sensor2PartName4"));
            }
        }
        /// <summary>
        /// Backing field for Sensor2PartName5.
        /// </summary>
        string m_Sensor2PartName5;
        #endregion

        /// <summary>
        /// Sensor2 part name 5. iniSave writes it just before PartTypes, and iniLoad reads it just
        /// before PartTypes.
        /// </summary>
        public string Sensor2PartName5
        {
            get
            {
                return m_Sensor2PartName5;
            }
            set
            {
                if (this.m_Sensor2PartName5 == value)
                    return;
                m_Sensor2PartName5 = value;
               
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("Sensor2PartName5"));
            }
        }
        /// <summary>
        /// Backing field for FaultName.
        /// </summary>
        string m_FaultName;
        /// <summary>
        /// Stored in its own section "불량명" under key FaultName, not in "Pass 기준". A renamed section
        /// here must also change in both iniLoad and iniSave.
        /// </summary>
        public string FaultName
        {
            get
            {
                return m_FaultName;
            }
            set
            {
                if (this.m_FaultName == value)
                    return;
                m_FaultName = value;
               
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("FaultName"));
            }
        }
        /// <summary>
        /// Backing field for FixData.
        /// </summary>
        string m_FixData;
        /// <summary>
        /// Stored in its own section "수리내용" under key FixData. Like FaultName, it is the only key
        /// this class reads or writes in that section.
        /// </summary>
        public string FixData
        {
            get
            {
                return m_FixData;
            }
            set
            {
                if (this.m_FixData == value)
                    return;
                m_FixData = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("FixData"));
            }
        }

        #region Pass기준
        /// <summary>
        /// Backing fields for the upper bounds and for the single-value defect, cluster and LED
        /// settings. iniLoad fills them from "Pass 기준" after the general settings.
        /// </summary>
        string m_InspBrightMax;
        string m_InspExposure1000Max;
        string m_InspExposure1500Max;
        string m_InspExposure2000Max;
        string m_InspGain0Max;
        string m_InspGain35Max;
        string m_InspGain60Max;
        string m_InspFrameMergeTRIGMax;
        string m_InspFrameMergeExposure0Max;
        string m_InspFrameMergeExposure1Max;
        string m_InspFrameMergeExposure2Max;
        string m_InspFrameMergeExposure3Max;
        string m_InspFrameMergeExposure4Max;
        string m_InspFrameMergeExposure5Max;
        string m_InspFrameMergeExposure6Max;
        string m_InspFrameMergeExposure7Max;
        string m_InspFrameMergeExposure8Max;
        string m_InspFrameMergeExposure9Max;
        string m_InspFrameMergeExposure10Max;
        string m_InspFrameMergeExposure11Max;
        string m_InspFrameMergeExposure12Max;
        string m_InspFrameMergeExposure13Max;
        string inspFrameMergeExposure14Max;
        string inspFrameMergeExposure15Max;
        string m_InspAutoBrightnessMax;
        string m_InspTemperatureSensor0Max;
        string m_InspTemperatureSensor1Max;
        string m_InspTemperatureMainboardMax;
        string m_InspHVFlipMax;
        string m_InspDefectMax;
        /// <summary>
        /// InspDefectGain, InspClusterMax, InspClusterAdjacentDefectPixelCount and lEDCheckCurrent
        /// have no Min counterpart. They sit in this group only because they are declared alongside
        /// the maximums.
        /// </summary>
        string m_InspDefectGain;
        string m_InspClusterMax;
        string m_InspClusterAdjacentDefectPixelCount;
        string  lEDCheckCurrent;

        /// <summary>
        /// Upper bound paired with InspBrightMin, key InspBrightMax. It follows the same setter
        /// pattern as the Min properties.
        /// </summary>
        public string InspBrightMax
        {
            get
            {
                return m_InspBrightMax;
            }
            set
            {
                if (this.m_InspBrightMax == value)
                    return;
                m_InspBrightMax = value;
               
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspBrightMax"));
            }
        }
        
        /// <summary>
        /// Upper bound paired with InspExposure1000Min. Min and Max are independent keys, and
        /// neither setter looks at the other.
        /// </summary>
        public string InspExposure1000Max
        {
            get
            {
                return m_InspExposure1000Max;
            }
            set
            {
                if (this.m_InspExposure1000Max == value)
                    return;
                m_InspExposure1000Max = value;
             
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspExposure1000Max"));
            }
        }
        /// <summary>
        /// Upper bound paired with InspExposure1500Min.
        /// </summary>
        public string InspExposure1500Max
        {
            get
            {
                return m_InspExposure1500Max;
            }
            set
            {
                if (this.m_InspExposure1500Max == value)
                    return;
                m_InspExposure1500Max = value;
             
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspExposure1500Max"));
            }
        }
        /// <summary>
        /// Upper bound paired with InspExposure2000Min.
        /// </summary>
        public string InspExposure2000Max
        {
            get
            {
                return m_InspExposure2000Max;
            }
            set
            {
                if (this.m_InspExposure2000Max == value)
                    return;
                m_InspExposure2000Max = value;
               
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspExposure2000Max"));
            }
        }
        /// <summary>
        /// Upper bound paired with InspGain0Min.
        /// </summary>
        public string InspGain0Max
        {
            get
            {
                return m_InspGain0Max;
            }
            set
            {
                if (this.m_InspGain0Max == value)
                    return;
                m_InspGain0Max = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspGain0Max"));
            }
        }
        /// <summary>
        /// Upper bound paired with InspGain35Min.
        /// </summary>
        public string InspGain35Max
        {
            get
            {
                return m_InspGain35Max;
            }
            set
            {
                if (this.m_InspGain35Max == value)
                    return;
                m_InspGain35Max = value;
               
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspGain35Max"));
            }
        }
        /// <summary>
        /// Upper bound paired with InspGain60Min.
        /// </summary>
        public string InspGain60Max
        {
            get
            {
                return m_InspGain60Max;
            }
            set
            {
                if (this.m_InspGain60Max == value)
                    return;
                m_InspGain60Max = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspGain60Max"));
            }
        }
        /// <summary>
        /// Upper bound paired with InspFrameMergeTRIGMin.
        /// </summary>
        public string InspFrameMergeTRIGMax
        {
            get
            {
                return m_InspFrameMergeTRIGMax;
            }
            set
            {
                if (this.m_InspFrameMergeTRIGMax == value)
                    return;
                m_InspFrameMergeTRIGMax = value;
               
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspFrameMergeTRIGMax"));
            }
        }
        /// <summary>
        /// Index 0 of the sixteen frame-merge exposure upper bounds, mirroring the Min set index by
        /// index.
        /// </summary>
        public string InspFrameMergeExposure0Max
        {
            get
            {
                return m_InspFrameMergeExposure0Max;
            }
            set
            {
                if (this.m_InspFrameMergeExposure0Max == value)
                    return;
                m_InspFrameMergeExposure0Max = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspFrameMergeExposure0Max"));
            }
        }
        /// <summary>
        /// Frame-merge exposure upper bound, index 1.
        /// </summary>
        public string InspFrameMergeExposure1Max
        {
            get
            {
                return m_InspFrameMergeExposure1Max;
            }
            set
            {
                if (this.m_InspFrameMergeExposure1Max == value)
                    return;
                m_InspFrameMergeExposure1Max = value;
               
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspFrameMergeExposure1Max"));
            }
        }
        /// <summary>
        /// Frame-merge exposure upper bound, index 2.
        /// </summary>
        public string InspFrameMergeExposure2Max
        {
            get
            {
                return m_InspFrameMergeExposure2Max;
            }
            set
            {
                if (this.m_InspFrameMergeExposure2Max == value)
                    return;
                m_InspFrameMergeExposure2Max = value;
             
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspFrameMergeExposure2Max"));
            }
        }
        /// <summary>
        /// Frame-merge exposure upper bound, index 3.
        /// </summary>
        public string InspFrameMergeExposure3Max
        {
            get
            {
                return m_InspFrameMergeExposure3Max;
            }
            set
            {
                if (this.m_InspFrameMergeExposure3Max == value)
                    return;
                m_InspFrameMergeExposure3Max = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspFrameMergeExposure3Max"));
            }
        }
        /// <summary>
        /// Frame-merge exposure upper bound, index 4.
        /// </summary>
        public string InspFrameMergeExposure4Max
        {
            get
            {
                return m_InspFrameMergeExposure4Max;
            }
            set
            {
                if (this.m_InspFrameMergeExposure4Max == value)
                    return;
                m_InspFrameMergeExposure4Max = value;
             
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspFrameMergeExposure4Max"));
            }
        }
        /// <summary>
        /// Frame-merge exposure upper bound, index 5.
        /// </summary>
        public string InspFrameMergeExposure5Max
        {
            get
            {
                return m_InspFrameMergeExposure5Max;
            }
            set
            {
                if (this.m_InspFrameMergeExposure5Max == value)
                    return;
                m_InspFrameMergeExposure5Max = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspFrameMergeExposure5Max"));
            }
        }
        /// <summary>
        /// Frame-merge exposure upper bound, index 6.
        /// </summary>
        public string InspFrameMergeExposure6Max
        {
            get
            {
                return m_InspFrameMergeExposure6Max;
            }
            set
            {
                if (this.m_InspFrameMergeExposure6Max == value)
                    return;
                m_InspFrameMergeExposure6Max = value;
               
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspFrameMergeExposure6Max"));
            }
        }
        /// <summary>
        /// Frame-merge exposure upper bound, index 7.
        /// </summary>
        public string InspFrameMergeExposure7Max
        {
            get
            {
                return m_InspFrameMergeExposure7Max;
            }
            set
            {
                if (this.m_InspFrameMergeExposure7Max == value)
                    return;
                m_InspFrameMergeExposure7Max = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspFrameMergeExposure7Max"));
            }
        }
        /// <summary>
        /// Frame-merge exposure upper bound, index 8.
        /// </summary>
        public string InspFrameMergeExposure8Max
        {
            get
            {
                return m_InspFrameMergeExposure8Max;
            }
            set
            {
                if (this.m_InspFrameMergeExposure8Max == value)
                    return;
                m_InspFrameMergeExposure8Max = value;
             
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspFrameMergeExposure8Max"));
            }
        }
        /// <summary>
        /// Frame-merge exposure upper bound, index 9.
        /// </summary>
        public string InspFrameMergeExposure9Max
        {
            get
            {
                return m_InspFrameMergeExposure9Max;
            }
            set
            {
                if (this.m_InspFrameMergeExposure9Max == value)
                    return;
                m_InspFrameMergeExposure9Max = value;
               
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspFrameMergeExposure9Max"));
            }
        }
        /// <summary>
        /// Frame-merge exposure upper bound, index 10.
        /// </summary>
        public string InspFrameMergeExposure10Max
        {
            get
            {
                return m_InspFrameMergeExposure10Max;
            }
            set
            {
                if (this.m_InspFrameMergeExposure10Max == value)
                    return;
                m_InspFrameMergeExposure10Max = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspFrameMergeExposure10Max"));
            }
        }
        /// <summary>
        /// Frame-merge exposure upper bound, index 11.
        /// </summary>
        public string InspFrameMergeExposure11Max
        {
            get
            {
                return m_InspFrameMergeExposure11Max;
            }
            set
            {
                if (this.m_InspFrameMergeExposure11Max == value)
                    return;
                m_InspFrameMergeExposure11Max = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspFrameMergeExposure11Max"));
            }
        }
        /// <summary>
        /// Frame-merge exposure upper bound, index 12.
        /// </summary>
        public string InspFrameMergeExposure12Max
        {
            get
            {
                return m_InspFrameMergeExposure12Max;
            }
            set
            {
                if (this.m_InspFrameMergeExposure12Max == value)
                    return;
                m_InspFrameMergeExposure12Max = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspFrameMergeExposure12Max"));
            }
        }
        /// <summary>
        /// Frame-merge exposure upper bound, index 13.
        /// </summary>
        public string InspFrameMergeExposure13Max
        {
            get
            {
                return m_InspFrameMergeExposure13Max;
            }
            set
            {
                if (this.m_InspFrameMergeExposure13Max == value)
                    return;
                m_InspFrameMergeExposure13Max = value;
             
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspFrameMergeExposure13Max"));
            }
        }
        /// <summary>
        /// Frame-merge exposure upper bound, index 14. It is backed by a field without the m_
        /// prefix, like its Min counterpart.
        /// </summary>
        public string InspFrameMergeExposure14Max
        {
            get
            {
                return inspFrameMergeExposure14Max;
            }
            set
            {
                if (this.inspFrameMergeExposure14Max == value)
                    return;
                inspFrameMergeExposure14Max = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspFrameMergeExposure14Max"));
            }
        }
        /// <summary>
        /// Frame-merge exposure upper bound, index 15, the last of the indexed run.
        /// </summary>
        public string InspFrameMergeExposure15Max
        {
            get
            {
                return inspFrameMergeExposure15Max;
            }
            set
            {
                if (this.inspFrameMergeExposure15Max == value)
                    return;
                inspFrameMergeExposure15Max = value;
               
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspFrameMergeExposure15Max"));
            }
        }
        /// <summary>
        /// Upper bound paired with InspAutoBrightnessMin.
        /// </summary>
        public string InspAutoBrightnessMax
        {
            get
            {
                return m_InspAutoBrightnessMax;
            }
            set
            {
                if (this.m_InspAutoBrightnessMax == value)
                    return;
                m_InspAutoBrightnessMax = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspAutoBrightnessMax"));
            }
        }
        /// <summary>
        /// Upper bound paired with InspTemperatureSensor0Min.
        /// </summary>
        public string InspTemperatureSensor0Max
        {
            get
            {
                return m_InspTemperatureSensor0Max;
            }
            set
            {
                if (this.m_InspTemperatureSensor0Max == value)
                    return;
                m_InspTemperatureSensor0Max = value;
             
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspTemperatureSensor0Max"));
            }
        }
        /// <summary>
        /// Upper bound paired with InspTemperatureSensor1Min.
        /// </summary>
        public string InspTemperatureSensor1Max
        {
            get
            {
                return m_InspTemperatureSensor1Max;
            }
            set
            {
                if (this.m_InspTemperatureSensor1Max == value)
                    return;
                m_InspTemperatureSensor1Max = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspTemperatureSensor1Max"));
            }
        }
        /// <summary>
        /// Upper bound paired with InspTemperatureMainboardMin.
        /// </summary>
        public string InspTemperatureMainboardMax
        {
            get
            {
                return m_InspTemperatureMainboardMax;
            }
            set
            {
                if (this.m_InspTemperatureMainboardMax == value)
                    return;
                m_InspTemperatureMainboardMax = value;
             
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspTemperatureMainboardMax"));
            }
        }
        /// <summary>
        /// Upper bound paired with InspHVFlipMin.
        /// </summary>
        public string InspHVFlipMax
        {
            get
            {
                return m_InspHVFlipMax;
            }
            set
            {
                if (this.m_InspHVFlipMax == value)
                    return;
                m_InspHVFlipMax = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspHVFlipMax"));
            }
        }
        /// <summary>
        /// Upper bound paired with InspDefectMin.
        /// </summary>
        public string InspDefectMax
        {
            get
            {
                return m_InspDefectMax;
            }
            set
            {
                if (this.m_InspDefectMax == value)
                    return;
                m_InspDefectMax = value;
               
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspDefectMax"));
            }
        }
        /// <summary>
        /// Single defect-related gain value with no Min or Max partner, key InspDefectGain.
        /// </summary>
        public string InspDefectGain
        {
            get
            {
                return m_InspDefectGain;
            }
            set
            {
                if (this.m_InspDefectGain == value)
                    return;
                m_InspDefectGain = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspDefectGain"));
            }
        }


        /// <summary>
        /// Single cluster limit, key InspClusterMax. There is no InspClusterMin property in this
        /// class.
        /// </summary>
        public string InspClusterMax
        {
            get
            {
                return m_InspClusterMax;
            }
            set
            {
                if (this.m_InspClusterMax == value)
                    return;
                m_InspClusterMax = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspClusterMax"));
            }
        }
        /// <summary>
        /// Cluster setting stored under the long key InspClusterAdjacentDefectPixelCount. It is
        /// read and written in the same way as InspClusterMax.
        /// </summary>
        public string InspClusterAdjacentDefectPixelCount
        {
            get
            {
                return m_InspClusterAdjacentDefectPixelCount;
            }
            set
            {
                if (this.m_InspClusterAdjacentDefectPixelCount == value)
                    return;
                m_InspClusterAdjacentDefectPixelCount = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspClusterAdjacentDefectPixelCount"));
            }
        }
        /// <summary>
        /// Single LED current setting, key LEDCheckCurrent, backed by lEDCheckCurrent.
        /// </summary>
        public string LEDCheckCurrent
        {
            get
            {
                return lEDCheckCurrent;
            }
            set
            {
                if (this.lEDCheckCurrent == value)
                    return;
                lEDCheckCurrent = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("LEDCheckCurrent"));
            }
        }

        /// <summary>
        /// Backing field for Baudrate.
        /// </summary>
        string baudrate;
        /// <summary>
        /// Baud rate as text under key Baudrate. It is not parsed, so a non-numeric entry is saved
        /// as typed.
        /// </summary>
        public string Baudrate
        {
            get
            {
                return baudrate;
            }
            set
            {
                if (this.baudrate == value)
                    return;
                baudrate = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("Baudrate"));
            }
        }
        /// <summary>
        /// Backing field for the transmit-side current upper bound.
        /// </summary>
        string inspElectricCurrentTxMax;
        /// <summary>
        /// Transmit-side current upper bound, paired with InspElectricCurrentTxMin.
        /// </summary>
        public string InspElectricCurrentTxMax
        {
            get
            {
                return inspElectricCurrentTxMax;
            }
            set
            {
                if (this.inspElectricCurrentTxMax == value)
                    return;
                inspElectricCurrentTxMax = value;
               
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspElectricCurrentTxMax"));
            }
        }

        /// <summary>
        /// Backing field for the receive-side current upper bound.
        /// </summary>
        string inspElectricCurrentRxMax;
        /// <summary>
        /// Receive-side current upper bound, paired with InspElectricCurrentRxMin. It is the last
        /// threshold that iniLoad reads before the part names.
        /// </summary>
        public string InspElectricCurrentRxMax
        {
            get
            {
                return inspElectricCurrentRxMax;
            }
            set
            {
                if (this.inspElectricCurrentRxMax == value)
                    return;
                inspElectricCurrentRxMax = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
                OnPropertyChanged(new PropertyChangedEventArgs("InspElectricCurrentRxMax"));
            }
        }
        #endregion
        /// <summary>
        /// Lazily created command instance for SaveAndClose. Every string setter raises a change
        /// notification under this property's name.
        /// </summary>
        ICommand m_SaveAndClose;
        /// <summary>
        /// Command that saves every setting and closes the window. The getter builds the
        /// RelayCommand on first access and returns that same instance afterwards.
        /// </summary>
        public ICommand SaveAndClose
        {
            get
            {
                // Both delegates forward the command parameter to Excute_SaveAndClose and
                // CanExcute_SaveAndClose, which ignore it.
                if (m_SaveAndClose == null)
                    m_SaveAndClose = new RelayCommand(param => this.Excute_SaveAndClose(param), param => this.CanExcute_SaveAndClose(param));
                return m_SaveAndClose;
            }
            set
            {
                // Reference-or-equal check through Object.Equals, so only assigning a different
                // command raises the SaveAndClose notification.
                if (Object.Equals(m_SaveAndClose, value))
                    return;
                m_SaveAndClose = value;
              
                OnPropertyChanged(new PropertyChangedEventArgs("SaveAndClose"));
            }
        }
        /// <summary>
        /// The order is save, then close. If iniSave throws, the rethrown exception lands in this
        /// catch before Close runs, so the window stays open with the user's edits intact.
        /// </summary>
        public void Excute_SaveAndClose(object obj)
        {
            try
            {
                // iniSave writes the whole file before the window is touched. A failure after this
                // line, in the cast or in Close, leaves the saved file as it is.
                this.iniSave();
                (m_MyWindow as MinMaxSettingWindow).Close();
            }
            catch (Exception ex)
            {
                // Reports the failure with a Windows Forms message box, while Excute_PartTypeSave
                // uses the WPF one. Either way the exception is swallowed and the command returns
                // normally.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Always returns true, so the save command is never disabled by this class.
        /// </summary>
        public bool CanExcute_SaveAndClose(object obj)
        {

            return true;
        }

        #region Constructor
        /// <summary>
        /// Runs the load immediately. A missing or unreadable threshold file surfaces as an
        /// exception from this constructor, because iniLoad rethrows.
        /// </summary>
        public MinMaxSettingWindowViewModel(object m_MyWindow)
        {
            // Must come before iniLoad. iniLoad's last step assigns PartTypes, whose setter calls
            // Clear and Add on this collection and would throw if it were still null.
            ComboItemPartTypes = new ObservableCollection<string>();
            // The parameter shares the field's name, so this. is needed to store it in the field.
            this.m_MyWindow = m_MyWindow;
            // Every value goes through its setter, each raising PropertyChanged. At this point
            // nothing can have subscribed yet, and the null check in OnPropertyChanged keeps those
            // calls harmless.
            iniLoad();
        }
        #endregion

        /// <summary>
        /// Writes every property into the threshold file: most under "Pass 기준", FaultName under
        /// "불량명" and FixData under "수리내용". The key is always the property's name.
        /// ComboItemPartTypes and ComboSelectedItemPartTypes are not saved; PartTypes carries the
        /// list as one slash-joined string.
        /// </summary>
        public void iniSave()
        {
            try
            {
               

                // A new IniFile per save, loaded from disk first. The write starts from the file's
                // current contents rather than an empty document, and that includes part-type
                // sections written by Excute_PartTypeSave.
                Inspector.Module.IniFile ini = new Inspector.Module.IniFile();
                ini.Load(Inspector.Controler.FilePath.thresholdPath, false);
                #region Pass기준
                // Keys are the property names spelled exactly. Renaming a property without
                // changing the key here and in iniLoad breaks the round trip with the existing
                // file.
                ini["Pass 기준"]["InspBrightMin"] = InspBrightMin;
                ini["Pass 기준"]["InspExposure1000Min"] = InspExposure1000Min;
                ini["Pass 기준"]["InspExposure1500Min"] = InspExposure1500Min;
                ini["Pass 기준"]["InspExposure2000Min"] = InspExposure2000Min;
                ini["Pass 기준"]["InspGain0Min"] = InspGain0Min;
                ini["Pass 기준"]["InspGain35Min"] = InspGain35Min;
                ini["Pass 기준"]["InspGain60Min"] = InspGain60Min;
                ini["Pass 기준"]["InspFrameMergeTRIGMin"] = InspFrameMergeTRIGMin;
                ini["Pass 기준"]["InspFrameMergeExposure0Min"] = InspFrameMergeExposure0Min;
                ini["Pass 기준"]["InspFrameMergeExposure1Min"] = InspFrameMergeExposure1Min;
                ini["Pass 기준"]["InspFrameMergeExposure2Min"] = InspFrameMergeExposure2Min;
                ini["Pass 기준"]["InspFrameMergeExposure3Min"] = InspFrameMergeExposure3Min;
                ini["Pass 기준"]["InspFrameMergeExposure4Min"] = InspFrameMergeExposure4Min;
                ini["Pass 기준"]["InspFrameMergeExposure5Min"] = InspFrameMergeExposure5Min;
                ini["Pass 기준"]["InspFrameMergeExposure6Min"] = InspFrameMergeExposure6Min;
                ini["Pass 기준"]["InspFrameMergeExposure7Min"] = InspFrameMergeExposure7Min;
                ini["Pass 기준"]["InspFrameMergeExposure8Min"] = InspFrameMergeExposure8Min;
                ini["Pass 기준"]["InspFrameMergeExposure9Min"] = InspFrameMergeExposure9Min;
                ini["Pass 기준"]["InspFrameMergeExposure10Min"] = InspFrameMergeExposure10Min;
                ini["Pass 기준"]["InspFrameMergeExposure11Min"] = InspFrameMergeExposure11Min;
                ini["Pass 기준"]["InspFrameMergeExposure12Min"] = InspFrameMergeExposure12Min;
                ini["Pass 기준"]["InspFrameMergeExposure13Min"] = InspFrameMergeExposure13Min;
                ini["Pass 기준"]["InspFrameMergeExposure14Min"] = InspFrameMergeExposure14Min;
                ini["Pass 기준"]["InspFrameMergeExposure15Min"] = InspFrameMergeExposure15Min;
                ini["Pass 기준"]["InspAutoBrightnessMin"] = InspAutoBrightnessMin;
                ini["Pass 기준"]["InspTemperatureSensor0Min"] = InspTemperatureSensor0Min;
                ini["Pass 기준"]["InspTemperatureSensor1Min"] = InspTemperatureSensor1Min;
                ini["Pass 기준"]["InspTemperatureMainboardMin"] = InspTemperatureMainboardMin;
                ini["Pass 기준"]["InspHVFlipMin"] = InspHVFlipMin;
                ini["Pass 기준"]["InspDefectMin"] = InspDefectMin;
                ini["Pass 기준"]["InspElectricCurrentTxMin"] = InspElectricCurrentTxMin;
                ini["Pass 기준"]["InspElectricCurrentRxMin"] = InspElectricCurrentRxMin;
                // The single-value settings InspFWVersion, InspDeviceInfo and
                // InspSerialCommunication are saved straight after the Min bounds, in the same
                // order iniLoad reads them.
                ini["Pass 기준"]["InspFWVersion"] = InspFWVersion;
                ini["Pass 기준"]["InspDeviceInfo"] = InspDeviceInfo;
                ini["Pass 기준"]["InspSerialCommunication"] = InspSerialCommunication;
                ini["Pass 기준"]["JigNumber"] = JigNumber;
                ini["Pass 기준"]["UDID"] = UDID;
                ini["Pass 기준"]["IsReportCoverOK"] = IsReportCoverOK;
                ini["Pass 기준"]["strDocumentNumber"] = strDocumentNumber;
                // The three revisions go into "Pass 기준" here. If a part type was just picked,
                // these are the values copied from that part type's section, not the ones iniLoad
                // originally read.
                ini["Pass 기준"]["strPLRev"] = strPLRev;
                ini["Pass 기준"]["strPCBRev"] = strPCBRev;
                ini["Pass 기준"]["strHWRev"] = strHWRev;
                ini["Pass 기준"]["strPLRevSensors"] = strPLRevSensors;
                ini["Pass 기준"]["strPCBRevSensors"] = strPCBRevSensors;
                ini["Pass 기준"]["strHWRevSensors"] = strHWRevSensors;
                ini["Pass 기준"]["strPLRevFPCB"] = strPLRevFPCB;
                ini["Pass 기준"]["strPCBRevFPCB"] = strPCBRevFPCB;
                ini["Pass 기준"]["strHWRevFPCB"] = strHWRevFPCB;

                ini["Pass 기준"]["JigBrightCh1"] = JigBrightCh1;
                ini["Pass 기준"]["JigBrightCh2"] = JigBrightCh2;
                ini["Pass 기준"]["Sensor0GainRawForLight1"] = Sensor0GainRawForLight1;
                ini["Pass 기준"]["Sensor1GainRawForLight1"] = Sensor1GainRawForLight1;
                ini["Pass 기준"]["Sensor0GainRawForLight2"] = Sensor0GainRawForLight2;
                ini["Pass 기준"]["Sensor1GainRawForLight2"] = Sensor1GainRawForLight2;
                ini["Pass 기준"]["IsEnableReport"] = IsEnableReport;
                ini["Pass 기준"]["CamOpenTimeout"] = CamOpenTimeout;
                ini["Pass 기준"]["ExposureTimeForHVFlip"] = ExposureTimeForHVFlip;
                ini["Pass 기준"]["LightSleepTime"] = LightSleepTime;
                ini["Pass 기준"]["DBIsOffline"] = DBIsOffline;
              
                ini["Pass 기준"]["IsForDALMEVIAUser"] = IsForDALMEVIAUser;
                ini["Pass 기준"]["IsTemperatureLogSave"] = IsTemperatureLogSave;
                ini["Pass 기준"]["IsDebugMode"] = IsDebugMode;
                ini["Pass 기준"]["CanDeleteDB"] = CanDeleteDB;
                ini["Pass 기준"]["IsNecessaryInspectorName"] = IsNecessaryInspectorName;
                
                // FaultName goes to its own section rather than "Pass 기준"; the next line does the
                // same for FixData.
                ini["불량명"]["FaultName"] = FaultName;
                ini["수리내용"]["FixData"] = FixData;
                // The upper bounds are written after the general settings and the two separate
                // sections, matching the order iniLoad reads them.
                ini["Pass 기준"]["InspBrightMax"] = InspBrightMax;
                ini["Pass 기준"]["InspExposure1000Max"] = InspExposure1000Max;
                ini["Pass 기준"]["InspExposure1500Max"] = InspExposure1500Max;
                ini["Pass 기준"]["InspExposure2000Max"] = InspExposure2000Max;
                ini["Pass 기준"]["InspGain0Max"] = InspGain0Max;
                ini["Pass 기준"]["InspGain35Max"] = InspGain35Max;
                ini["Pass 기준"]["InspGain60Max"] = InspGain60Max;
                ini["Pass 기준"]["InspFrameMergeTRIGMax"] = InspFrameMergeTRIGMax;
                ini["Pass 기준"]["InspFrameMergeExposure0Max"] = InspFrameMergeExposure0Max;
                ini["Pass 기준"]["InspFrameMergeExposure1Max"] = InspFrameMergeExposure1Max;
                ini["Pass 기준"]["InspFrameMergeExposure2Max"] = InspFrameMergeExposure2Max;
                ini["Pass 기준"]["InspFrameMergeExposure3Max"] = InspFrameMergeExposure3Max;
                ini["Pass 기준"]["InspFrameMergeExposure4Max"] = InspFrameMergeExposure4Max;
                ini["Pass 기준"]["InspFrameMergeExposure5Max"] = InspFrameMergeExposure5Max;
                ini["Pass 기준"]["InspFrameMergeExposure6Max"] = InspFrameMergeExposure6Max;
                ini["Pass 기준"]["InspFrameMergeExposure7Max"] = InspFrameMergeExposure7Max;
                ini["Pass 기준"]["InspFrameMergeExposure8Max"] = InspFrameMergeExposure8Max;
                ini["Pass 기준"]["InspFrameMergeExposure9Max"] = InspFrameMergeExposure9Max;
                ini["Pass 기준"]["InspFrameMergeExposure10Max"] = InspFrameMergeExposure10Max;
                ini["Pass 기준"]["InspFrameMergeExposure11Max"] = InspFrameMergeExposure11Max;
                ini["Pass 기준"]["InspFrameMergeExposure12Max"] = InspFrameMergeExposure12Max;
                ini["Pass 기준"]["InspFrameMergeExposure13Max"] = InspFrameMergeExposure13Max;
                ini["Pass 기준"]["InspFrameMergeExposure14Max"] = InspFrameMergeExposure14Max;
                ini["Pass 기준"]["InspFrameMergeExposure15Max"] = InspFrameMergeExposure15Max;
                ini["Pass 기준"]["InspAutoBrightnessMax"] = InspAutoBrightnessMax;
                ini["Pass 기준"]["InspTemperatureSensor0Max"] = InspTemperatureSensor0Max;
                ini["Pass 기준"]["InspTemperatureSensor1Max"] = InspTemperatureSensor1Max;
                ini["Pass 기준"]["InspTemperatureMainboardMax"] = InspTemperatureMainboardMax;
                ini["Pass 기준"]["InspHVFlipMax"] = InspHVFlipMax;
                ini["Pass 기준"]["InspDefectMax"] = InspDefectMax;
                ini["Pass 기준"]["InspDefectGain"] = InspDefectGain;
                ini["Pass 기준"]["InspClusterMax"] = InspClusterMax;
                ini["Pass 기준"]["InspClusterAdjacentDefectPixelCount"] = InspClusterAdjacentDefectPixelCount;
                ini["Pass 기준"]["LEDCheckCurrent"] = LEDCheckCurrent;
                ini["Pass 기준"]["Baudrate"] = Baudrate;
                ini["Pass 기준"]["InspElectricCurrentTxMax"] = InspElectricCurrentTxMax;
                ini["Pass 기준"]["InspElectricCurrentRxMax"] = InspElectricCurrentRxMax;
                ini["Pass 기준"]["MainPartName1"] = MainPartName1;
                ini["Pass 기준"]["MainPartName2"] = MainPartName2;
                ini["Pass 기준"]["MainPartName3"] = MainPartName3;
                ini["Pass 기준"]["MainPartName4"] = MainPartName4;
                ini["Pass 기준"]["MainPartName5"] = MainPartName5;
                ini["Pass 기준"]["Sensor1PartName1"] = Sensor1PartName1;
                ini["Pass 기준"]["Sensor1PartName2"] = Sensor1PartName2;
                ini["Pass 기준"]["Sensor1PartName3"] = Sensor1PartName3;
                ini["Pass 기준"]["Sensor1PartName4"] = Sensor1PartName4;
                ini["Pass 기준"]["Sensor1PartName5"] = Sensor1PartName5;
                ini["Pass 기준"]["Sensor2PartName1"] = Sensor2PartName1;
                ini["Pass 기준"]["Sensor2PartName2"] = Sensor2PartName2;
                ini["Pass 기준"]["Sensor2PartName3"] = Sensor2PartName3;
                ini["Pass 기준"]["Sensor2PartName4"] = Sensor2PartName4;
                ini["Pass 기준"]["Sensor2PartName5"] = Sensor2PartName5;
                // Saved as the original slash-joined text, for example "A/B/C". Edits made
                // straight to ComboItemPartTypes would not show up here, because only the
                // PartTypes string is written.
                ini["Pass 기준"]["PartTypes"] = PartTypes;
                #endregion
                // FileMode.Create overwrites any existing file with the in-memory document.
                ini.Save(Inspector.Controler.FilePath.thresholdPath, FileMode.Create);
            }

            catch (Exception)
            {
                // Rethrows unchanged with its original stack trace. The caller decides how to
                // report it: Excute_SaveAndClose shows a message, and any other caller receives
                // the exception.
                throw;
            }

        }

        /// <summary>
        /// Called only from the constructor in this class. It creates the threshold file if it is
        /// missing, loads it, and assigns every property from it in a fixed order that ends with
        /// PartTypes so the combo list is built last.
        /// </summary>
        public void iniLoad()
        {
            try
            {
                // The IniFile is created before the existence check so that the same empty
                // instance can be saved to create the file.
                Inspector.Module.IniFile ini = new Inspector.Module.IniFile();


                // When the file is missing, an empty IniFile is saved first so the Load below has
                // a file to open. A first run therefore reads from an empty document.
                if (!File.Exists(Inspector.Controler.FilePath.thresholdPath))
                {
                    ini.Save(Inspector.Controler.FilePath.thresholdPath, FileMode.Create);
                }

                // All reads below come from this one loaded document, so the values form a single
                // consistent snapshot of the file.
                ini.Load(Inspector.Controler.FilePath.thresholdPath, false);
                #region Pass Min기준
                // Each assignment goes through the property setter, raising two PropertyChanged
                // events unless the text matches the current field. Every field starts as null, so
                // a first load assigns each non-null value.
                InspBrightMin = ini["Pass 기준"]["InspBrightMin"].ToString();
                InspExposure1000Min = ini["Pass 기준"]["InspExposure1000Min"].ToString();
                InspExposure1500Min = ini["Pass 기준"]["InspExposure1500Min"].ToString();
                InspExposure2000Min = ini["Pass 기준"]["InspExposure2000Min"].ToString();
                InspGain0Min = ini["Pass 기준"]["InspGain0Min"].ToString();
                InspGain35Min = ini["Pass 기준"]["InspGain35Min"].ToString();
                InspGain60Min = ini["Pass 기준"]["InspGain60Min"].ToString();
                InspFrameMergeTRIGMin = ini["Pass 기준"]["InspFrameMergeTRIGMin"].ToString();
                InspFrameMergeExposure0Min = ini["Pass 기준"]["InspFrameMergeExposure0Min"].ToString();
                InspFrameMergeExposure1Min = ini["Pass 기준"]["InspFrameMergeExposure1Min"].ToString();
                InspFrameMergeExposure2Min = ini["Pass 기준"]["InspFrameMergeExposure2Min"].ToString();
                InspFrameMergeExposure3Min = ini["Pass 기준"]["InspFrameMergeExposure3Min"].ToString();
                InspFrameMergeExposure4Min = ini["Pass 기준"]["InspFrameMergeExposure4Min"].ToString();
                InspFrameMergeExposure5Min = ini["Pass 기준"]["InspFrameMergeExposure5Min"].ToString();
                InspFrameMergeExposure6Min = ini["Pass 기준"]["InspFrameMergeExposure6Min"].ToString();
                InspFrameMergeExposure7Min = ini["Pass 기준"]["InspFrameMergeExposure7Min"].ToString();
                InspFrameMergeExposure8Min = ini["Pass 기준"]["InspFrameMergeExposure8Min"].ToString();
                InspFrameMergeExposure9Min = ini["Pass 기준"]["InspFrameMergeExposure9Min"].ToString();
                InspFrameMergeExposure10Min = ini["Pass 기준"]["InspFrameMergeExposure10Min"].ToString();
                InspFrameMergeExposure11Min = ini["Pass 기준"]["InspFrameMergeExposure11Min"].ToString();
                InspFrameMergeExposure12Min = ini["Pass 기준"]["InspFrameMergeExposure12Min"].ToString();
                InspFrameMergeExposure13Min = ini["Pass 기준"]["InspFrameMergeExposure13Min"].ToString();
                InspFrameMergeExposure14Min = ini["Pass 기준"]["InspFrameMergeExposure14Min"].ToString();
                InspFrameMergeExposure15Min = ini["Pass 기준"]["InspFrameMergeExposure15Min"].ToString();
                InspAutoBrightnessMin = ini["Pass 기준"]["InspAutoBrightnessMin"].ToString();
                InspTemperatureSensor0Min = ini["Pass 기준"]["InspTemperatureSensor0Min"].ToString();
                InspTemperatureSensor1Min = ini["Pass 기준"]["InspTemperatureSensor1Min"].ToString();
                InspTemperatureMainboardMin = ini["Pass 기준"]["InspTemperatureMainboardMin"].ToString();
                InspHVFlipMin = ini["Pass 기준"]["InspHVFlipMin"].ToString();
                InspDefectMin = ini["Pass 기준"]["InspDefectMin"].ToString();

                InspElectricCurrentTxMin = ini["Pass 기준"]["InspElectricCurrentTxMin"].ToString();
                InspElectricCurrentRxMin = ini["Pass 기준"]["InspElectricCurrentRxMin"].ToString();

                InspFWVersion = ini["Pass 기준"]["InspFWVersion"].ToString();
                InspDeviceInfo = ini["Pass 기준"]["InspDeviceInfo"].ToString();
                InspSerialCommunication = ini["Pass 기준"]["InspSerialCommunication"].ToString();
                #endregion

                #region 설정 Setting


                // The general settings come next, still from "Pass 기준". They include the nine
                // revision strings, the jig and gain values and the text flags.
                JigNumber = ini["Pass 기준"]["JigNumber"].ToString();
                UDID = ini["Pass 기준"]["UDID"].ToString();
                IsReportCoverOK = ini["Pass 기준"]["IsReportCoverOK"].ToString();
                strDocumentNumber = ini["Pass 기준"]["strDocumentNumber"].ToString();
                // The three revisions are read from "Pass 기준" here. Later choosing a part type
                // overwrites them with that part type's section values.
                strPLRev = ini["Pass 기준"]["strPLRev"].ToString();
                strPCBRev = ini["Pass 기준"]["strPCBRev"].ToString();
                strHWRev = ini["Pass 기준"]["strHWRev"].ToString();
                strPLRevSensors = ini["Pass 기준"]["strPLRevSensors"].ToString();
                strPCBRevSensors = ini["Pass 기준"]["strPCBRevSensors"].ToString();
                strHWRevSensors = ini["Pass 기준"]["strHWRevSensors"].ToString();
                strPLRevFPCB = ini["Pass 기준"]["strPLRevFPCB"].ToString();
                strPCBRevFPCB = ini["Pass 기준"]["strPCBRevFPCB"].ToString();
                strHWRevFPCB = ini["Pass 기준"]["strHWRevFPCB"].ToString();

                JigBrightCh1 = ini["Pass 기준"]["JigBrightCh1"].ToString();
                JigBrightCh2 = ini["Pass 기준"]["JigBrightCh2"].ToString();
                Sensor0GainRawForLight1 = ini["Pass 기준"]["Sensor0GainRawForLight1"].ToString();
                Sensor1GainRawForLight1 = ini["Pass 기준"]["Sensor1GainRawForLight1"].ToString();
                Sensor0GainRawForLight2 = ini["Pass 기준"]["Sensor0GainRawForLight2"].ToString();
                Sensor1GainRawForLight2 = ini["Pass 기준"]["Sensor1GainRawForLight2"].ToString();
                IsEnableReport = ini["Pass 기준"]["IsEnableReport"].ToString();
                CamOpenTimeout = ini["Pass 기준"]["CamOpenTimeout"].ToString();
                ExposureTimeForHVFlip = ini["Pass 기준"]["ExposureTimeForHVFlip"].ToString();
                LightSleepTime = ini["Pass 기준"]["LightSleepTime"].ToString();
                DBIsOffline = ini["Pass 기준"]["DBIsOffline"].ToString();
              
                IsForDALMEVIAUser = ini["Pass 기준"]["IsForDALMEVIAUser"].ToString();
                IsTemperatureLogSave = ini["Pass 기준"]["IsTemperatureLogSave"].ToString();
                IsDebugMode = ini["Pass 기준"]["IsDebugMode"].ToString();
                CanDeleteDB = ini["Pass 기준"]["CanDeleteDB"].ToString();
                IsNecessaryInspectorName = ini["Pass 기준"]["IsNecessaryInspectorName"].ToString();
                
                // The only two values read from sections other than "Pass 기준", matching where
                // iniSave writes them.
                FaultName = ini["불량명"]["FaultName"].ToString();
                FixData = ini["수리내용"]["FixData"].ToString();

                // Upper bounds and the single-value defect, cluster, LED, baud rate and current
                // settings, all from "Pass 기준".
                InspBrightMax = ini["Pass 기준"]["InspBrightMax"].ToString();
                InspExposure1000Max = ini["Pass 기준"]["InspExposure1000Max"].ToString();
                InspExposure1500Max = ini["Pass 기준"]["InspExposure1500Max"].ToString();
                InspExposure2000Max = ini["Pass 기준"]["InspExposure2000Max"].ToString();
                InspGain0Max = ini["Pass 기준"]["InspGain0Max"].ToString();
                InspGain35Max = ini["Pass 기준"]["InspGain35Max"].ToString();
                InspGain60Max = ini["Pass 기준"]["InspGain60Max"].ToString();
                InspFrameMergeTRIGMax = ini["Pass 기준"]["InspFrameMergeTRIGMax"].ToString();
                InspFrameMergeExposure0Max = ini["Pass 기준"]["InspFrameMergeExposure0Max"].ToString();
                InspFrameMergeExposure1Max = ini["Pass 기준"]["InspFrameMergeExposure1Max"].ToString();
                InspFrameMergeExposure2Max = ini["Pass 기준"]["InspFrameMergeExposure2Max"].ToString();
                InspFrameMergeExposure3Max = ini["Pass 기준"]["InspFrameMergeExposure3Max"].ToString();
                InspFrameMergeExposure4Max = ini["Pass 기준"]["InspFrameMergeExposure4Max"].ToString();
                InspFrameMergeExposure5Max = ini["Pass 기준"]["InspFrameMergeExposure5Max"].ToString();
                InspFrameMergeExposure6Max = ini["Pass 기준"]["InspFrameMergeExposure6Max"].ToString();
                InspFrameMergeExposure7Max = ini["Pass 기준"]["InspFrameMergeExposure7Max"].ToString();
                InspFrameMergeExposure8Max = ini["Pass 기준"]["InspFrameMergeExposure8Max"].ToString();
                InspFrameMergeExposure9Max = ini["Pass 기준"]["InspFrameMergeExposure9Max"].ToString();
                InspFrameMergeExposure10Max = ini["Pass 기준"]["InspFrameMergeExposure10Max"].ToString();
                InspFrameMergeExposure11Max = ini["Pass 기준"]["InspFrameMergeExposure11Max"].ToString();
                InspFrameMergeExposure12Max = ini["Pass 기준"]["InspFrameMergeExposure12Max"].ToString();
                InspFrameMergeExposure13Max = ini["Pass 기준"]["InspFrameMergeExposure13Max"].ToString();
                InspFrameMergeExposure14Max = ini["Pass 기준"]["InspFrameMergeExposure14Max"].ToString();
                InspFrameMergeExposure15Max = ini["Pass 기준"]["InspFrameMergeExposure15Max"].ToString();
                InspAutoBrightnessMax = ini["Pass 기준"]["InspAutoBrightnessMax"].ToString();
                InspTemperatureSensor0Max = ini["Pass 기준"]["InspTemperatureSensor0Max"].ToString();
                InspTemperatureSensor1Max = ini["Pass 기준"]["InspTemperatureSensor1Max"].ToString();
                InspTemperatureMainboardMax = ini["Pass 기준"]["InspTemperatureMainboardMax"].ToString();
                InspHVFlipMax = ini["Pass 기준"]["InspHVFlipMax"].ToString();
                InspDefectMax = ini["Pass 기준"]["InspDefectMax"].ToString();
                InspDefectGain = ini["Pass 기준"]["InspDefectGain"].ToString();


                InspClusterMax = ini["Pass 기준"]["InspClusterMax"].ToString();
                InspClusterAdjacentDefectPixelCount = ini["Pass 기준"]["InspClusterAdjacentDefectPixelCount"].ToString();
                LEDCheckCurrent = ini["Pass 기준"]["LEDCheckCurrent"].ToString();
                Baudrate = ini["Pass 기준"]["Baudrate"].ToString();
                InspElectricCurrentTxMax = ini["Pass 기준"]["InspElectricCurrentTxMax"].ToString();
                InspElectricCurrentRxMax = ini["Pass 기준"]["InspElectricCurrentRxMax"].ToString();

                // Five names each for Main, Sensor1 and Sensor2, read in slot order 1 to 5.
                MainPartName1 = ini["Pass 기준"]["MainPartName1"].ToString();
                MainPartName2 = ini["Pass 기준"]["MainPartName2"].ToString();
                MainPartName3 = ini["Pass 기준"]["MainPartName3"].ToString();
                MainPartName4 = ini["Pass 기준"]["MainPartName4"].ToString();
                MainPartName5 = ini["Pass 기준"]["MainPartName5"].ToString();
                Sensor1PartName1 = ini["Pass 기준"]["Sensor1PartName1"].ToString();
                Sensor1PartName2 = ini["Pass 기준"]["Sensor1PartName2"].ToString();
                Sensor1PartName3 = ini["Pass 기준"]["Sensor1PartName3"].ToString();
                Sensor1PartName4 = ini["Pass 기준"]["Sensor1PartName4"].ToString();
                Sensor1PartName5 = ini["Pass 기준"]["Sensor1PartName5"].ToString();
                Sensor2PartName1 = ini["Pass 기준"]["Sensor2PartName1"].ToString();
                Sensor2PartName2 = ini["Pass 기준"]["Sensor2PartName2"].ToString();
                Sensor2PartName3 = ini["Pass 기준"]["Sensor2PartName3"].ToString();
                Sensor2PartName4 = ini["Pass 기준"]["Sensor2PartName4"].ToString();
                Sensor2PartName5 = ini["Pass 기준"]["Sensor2PartName5"].ToString();
                // Assigned last. Its setter clears and refills ComboItemPartTypes by splitting on
                // '/', so a stored value "A/B" gives the combo two items, "A" and "B".
                PartTypes = ini["Pass 기준"]["PartTypes"].ToString();
                #endregion
            }

            catch (Exception)
            {
                // Rethrows to the constructor, so an unreadable file makes creating the view model
                // fail instead of leaving some properties unset.
                throw;
            }

        }

        #region INotifyPropertyChanged Members
        /// <summary>
        /// The attribute targets the compiler-generated delegate field behind the event, so
        /// serializers that honour NonSerialized skip the subscriber list.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Single point through which every setter raises its notifications. It passes this object
        /// as the sender, and the supplied args name the property.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local means a handler that unsubscribes between the null
            // check and the call cannot leave a null to be invoked.
            PropertyChangedEventHandler handler = this.PropertyChanged;

            // No subscribers during construction is the normal case. The check skips the call
            // rather than throwing NullReferenceException while iniLoad assigns values.
            if (handler != null)
                handler(this, eventArgs);
        }
        #endregion
    }

}
