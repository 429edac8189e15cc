/*
 * Backs a window where the user edits forty week strings and stores them in the INI file at
 * FilePath.thresholdPath. There are twenty-five PCB values (Main, Sensor1, Sensor2, FPCB L and
 * FPCB R, five each) and fifteen Part values (Main, Sensor1 and Sensor2, five each). The
 * constructor fills every property from that file through iniLoad, and creates the file first if
 * it is absent. Each property setter ignores a value that has not changed; otherwise it stores the
 * value and raises PropertyChanged, first for SaveAndClose and then for itself. The SaveAndClose
 * command writes all forty values back through iniSave and closes the window passed to the
 * constructor; if anything throws, it shows the exception message instead of closing.
 */
using Inspector.Controler;
using Inspector.Module;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

using MessageBox = System.Windows.Forms.MessageBox;

namespace MO3Inspector
{
    /// <summary>
    /// Implements INotifyPropertyChanged so that listeners such as data bindings see the values
    /// iniLoad assigns and the edits the user makes.
    /// </summary>
    class PCBWeekViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// The window this view model serves. The constructor sets it from its argument, and
        /// Excute_SaveAndClose closes it after a successful save, so it must be non-null by then.
        /// </summary>
        public PCBWeekWindow m_MyWindow;

        //#################################################### PCB 

        //Main
        private string m_PCBMainWeek1;

        /// <summary>
        /// First of the five PCB Main week values, read from and written to key PCBMainWeek1 of
        /// section "PCB 주차". Every week property below follows the same guard, store and notify
        /// steps as this one.
        /// </summary>
        public string PCBMainWeek1
        {
            get { return m_PCBMainWeek1; }
            set
            {
                // The ordinal comparison is case-sensitive and culture-insensitive, so "W1" and
                // "w1" count as a change. Two nulls compare equal, so assigning null over null
                // raises nothing.
                if (string.Equals(m_PCBMainWeek1, value, StringComparison.Ordinal))
                    return;

                // The field is written before either notification, so a listener that reads the
                // property during the event sees the new value.
                m_PCBMainWeek1 = value;
                // Raises PropertyChanged for the command property on every real edit. The getter
                // hands back the same cached RelayCommand, so listeners re-read an unchanged
                // command object; the property's own notification follows.
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PCBMainWeek1));
            }
        }
        /// <summary>
        /// Each week value has its own backing field. The fields start null and stay null until
        /// iniLoad or the user assigns them.
        /// </summary>
        private string m_PCBMainWeek2;

        public string PCBMainWeek2
        {
            get { return m_PCBMainWeek2; }
            set
            {
                if (string.Equals(m_PCBMainWeek2, value, StringComparison.Ordinal))
                    return;

                m_PCBMainWeek2 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PCBMainWeek2));
            }
        }
        private string m_PCBMainWeek3;

        public string PCBMainWeek3
        {
            get { return m_PCBMainWeek3; }
            set
            {
                if (string.Equals(m_PCBMainWeek3, value, StringComparison.Ordinal))
                    return;

                m_PCBMainWeek3 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PCBMainWeek3));
            }
        }
        private string m_PCBMainWeek4;

        public string PCBMainWeek4
        {
            get { return m_PCBMainWeek4; }
            set
            {
                if (string.Equals(m_PCBMainWeek4, value, StringComparison.Ordinal))
                    return;

                m_PCBMainWeek4 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PCBMainWeek4));
            }
        }
        private string m_PCBMainWeek5;

        public string PCBMainWeek5
        {
            get { return m_PCBMainWeek5; }
            set
            {
                if (string.Equals(m_PCBMainWeek5, value, StringComparison.Ordinal))
                    return;

                m_PCBMainWeek5 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PCBMainWeek5));
            }
        }

        //Sensor1
        private string m_PCBSensor1Week1;

        /// <summary>
        /// PCB Sensor1 group, keys PCBSensor1Week1 to PCBSensor1Week5 in the PCB section. Like
        /// every week property, it holds raw text with no format or range check, so iniSave writes
        /// whatever the user typed.
        /// </summary>
        public string PCBSensor1Week1
        {
            get { return m_PCBSensor1Week1; }
            set
            {
                if (string.Equals(m_PCBSensor1Week1, value, StringComparison.Ordinal))
                    return;

                m_PCBSensor1Week1 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PCBSensor1Week1));
            }
        }
        private string m_PCBSensor1Week2;

        public string PCBSensor1Week2
        {
            get { return m_PCBSensor1Week2; }
            set
            {
                if (string.Equals(m_PCBSensor1Week2, value, StringComparison.Ordinal))
                    return;

                m_PCBSensor1Week2 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PCBSensor1Week2));
            }
        }
        private string m_PCBSensor1Week3;

        public string PCBSensor1Week3
        {
            get { return m_PCBSensor1Week3; }
            set
            {
                if (string.Equals(m_PCBSensor1Week3, value, StringComparison.Ordinal))
                    return;

                m_PCBSensor1Week3 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PCBSensor1Week3));
            }
        }
        private string m_PCBSensor1Week4;

        public string PCBSensor1Week4
        {
            get { return m_PCBSensor1Week4; }
            set
            {
                if (string.Equals(m_PCBSensor1Week4, value, StringComparison.Ordinal))
                    return;

                m_PCBSensor1Week4 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PCBSensor1Week4));
            }
        }
        private string m_PCBSensor1Week5;

        public string PCBSensor1Week5
        {
            get { return m_PCBSensor1Week5; }
            set
            {
                if (string.Equals(m_PCBSensor1Week5, value, StringComparison.Ordinal))
                    return;

                m_PCBSensor1Week5 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PCBSensor1Week5));
            }
        }

        //Sensor2
        private string m_PCBSensor2Week1;

        /// <summary>
        /// PCB Sensor2 group, five properties mapped to keys PCBSensor2Week1 to PCBSensor2Week5. A
        /// setter called with a value that is equal by ordinal comparison returns before touching
        /// the field or raising events.
        /// </summary>
        public string PCBSensor2Week1
        {
            get { return m_PCBSensor2Week1; }
            set
            {
                if (string.Equals(m_PCBSensor2Week1, value, StringComparison.Ordinal))
                    return;

                m_PCBSensor2Week1 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PCBSensor2Week1));
            }
        }
        private string m_PCBSensor2Week2;

        public string PCBSensor2Week2
        {
            get { return m_PCBSensor2Week2; }
            set
            {
                if (string.Equals(m_PCBSensor2Week2, value, StringComparison.Ordinal))
                    return;

                m_PCBSensor2Week2 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PCBSensor2Week2));
            }
        }
        private string m_PCBSensor2Week3;

        public string PCBSensor2Week3
        {
            get { return m_PCBSensor2Week3; }
            set
            {
                if (string.Equals(m_PCBSensor2Week3, value, StringComparison.Ordinal))
                    return;

                m_PCBSensor2Week3 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PCBSensor2Week3));
            }
        }
        private string m_PCBSensor2Week4;

        public string PCBSensor2Week4
        {
            get { return m_PCBSensor2Week4; }
            set
            {
                if (string.Equals(m_PCBSensor2Week4, value, StringComparison.Ordinal))
                    return;

                m_PCBSensor2Week4 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PCBSensor2Week4));
            }
        }
        private string m_PCBSensor2Week5;

        public string PCBSensor2Week5
        {
            get { return m_PCBSensor2Week5; }
            set
            {
                if (string.Equals(m_PCBSensor2Week5, value, StringComparison.Ordinal))
                    return;

                m_PCBSensor2Week5 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PCBSensor2Week5));
            }
        }

        //FPCB L
        private string pCBFPCBLWeek1;

        /// <summary>
        /// FPCB L group. The backing fields here use a pCB prefix instead of m_, but the INI keys
        /// still match the property names, PCBFPCBLWeek1 to PCBFPCBLWeek5.
        /// </summary>
        public string PCBFPCBLWeek1
        {
            get { return pCBFPCBLWeek1; }
            set
            {
                if (string.Equals(pCBFPCBLWeek1, value, StringComparison.Ordinal))
                    return;

                pCBFPCBLWeek1 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PCBFPCBLWeek1));
            }
        }
        private string pCBFPCBLWeek2;

        public string PCBFPCBLWeek2
        {
            get { return pCBFPCBLWeek2; }
            set
            {
                if (string.Equals(pCBFPCBLWeek2, value, StringComparison.Ordinal))
                    return;

                pCBFPCBLWeek2 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PCBFPCBLWeek2));
            }
        }
        private string pCBFPCBLWeek3;

        public string PCBFPCBLWeek3
        {
            get { return pCBFPCBLWeek3; }
            set
            {
                if (string.Equals(pCBFPCBLWeek3, value, StringComparison.Ordinal))
                    return;

                pCBFPCBLWeek3 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PCBFPCBLWeek3));
            }
        }
        private string pCBFPCBLWeek4;

        public string PCBFPCBLWeek4
        {
            get { return pCBFPCBLWeek4; }
            set
            {
                if (string.Equals(pCBFPCBLWeek4, value, StringComparison.Ordinal))
                    return;

                pCBFPCBLWeek4 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PCBFPCBLWeek4));
            }
        }
        private string pCBFPCBLWeek5;

        public string PCBFPCBLWeek5
        {
            get { return pCBFPCBLWeek5; }
            set
            {
                if (string.Equals(pCBFPCBLWeek5, value, StringComparison.Ordinal))
                    return;

                pCBFPCBLWeek5 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PCBFPCBLWeek5));
            }
        }

        //FPCB R
        private string pCBFPCBRWeek1;

        /// <summary>
        /// FPCB R group, the last five of the twenty-five values stored under the PCB section.
        /// </summary>
        public string PCBFPCBRWeek1
        {
            get { return pCBFPCBRWeek1; }
            set
            {
                if (string.Equals(pCBFPCBRWeek1, value, StringComparison.Ordinal))
                    return;

                pCBFPCBRWeek1 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PCBFPCBRWeek1));
            }
        }
        private string pCBFPCBRWeek2;

        public string PCBFPCBRWeek2
        {
            get { return pCBFPCBRWeek2; }
            set
            {
                if (string.Equals(pCBFPCBRWeek2, value, StringComparison.Ordinal))
                    return;

                pCBFPCBRWeek2 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PCBFPCBRWeek2));
            }
        }
        private string pCBFPCBRWeek3;

        public string PCBFPCBRWeek3
        {
            get { return pCBFPCBRWeek3; }
            set
            {
                if (string.Equals(pCBFPCBRWeek3, value, StringComparison.Ordinal))
                    return;

                pCBFPCBRWeek3 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PCBFPCBRWeek3));
            }
        }
        private string pCBFPCBRWeek4;

        public string PCBFPCBRWeek4
        {
            get { return pCBFPCBRWeek4; }
            set
            {
                if (string.Equals(pCBFPCBRWeek4, value, StringComparison.Ordinal))
                    return;

                pCBFPCBRWeek4 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PCBFPCBRWeek4));
            }
        }
        private string pCBFPCBRWeek5;

        public string PCBFPCBRWeek5
        {
            get { return pCBFPCBRWeek5; }
            set
            {
                if (string.Equals(pCBFPCBRWeek5, value, StringComparison.Ordinal))
                    return;

                pCBFPCBRWeek5 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PCBFPCBRWeek5));
            }
        }

        //#################################################### Part 

        //Main
        private string m_PartMainWeek1;

        /// <summary>
        /// The Part Main group opens the Part section. These fifteen properties map to keys of the
        /// same names under section "Part 주차" in both iniLoad and iniSave. Renaming a property
        /// without changing its key string leaves the file format intact, but changing a key string
        /// strands any value already saved under the old key.
        /// </summary>
        public string PartMainWeek1
        {
            get { return m_PartMainWeek1; }
            set
            {
                if (string.Equals(m_PartMainWeek1, value, StringComparison.Ordinal))
                    return;

                m_PartMainWeek1 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PartMainWeek1));
            }
        }
        private string m_PartMainWeek2;

        public string PartMainWeek2
        {
            get { return m_PartMainWeek2; }
            set
            {
                if (string.Equals(m_PartMainWeek2, value, StringComparison.Ordinal))
                    return;

                m_PartMainWeek2 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PartMainWeek2));
            }
        }
        private string m_PartMainWeek3;

        public string PartMainWeek3
        {
            get { return m_PartMainWeek3; }
            set
            {
                if (string.Equals(m_PartMainWeek3, value, StringComparison.Ordinal))
                    return;

                m_PartMainWeek3 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PartMainWeek3));
            }
        }
        private string m_PartMainWeek4;

        public string PartMainWeek4
        {
            get { return m_PartMainWeek4; }
            set
            {
                if (string.Equals(m_PartMainWeek4, value, StringComparison.Ordinal))
                    return;

                m_PartMainWeek4 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PartMainWeek4));
            }
        }
        private string m_PartMainWeek5;

        public string PartMainWeek5
        {
            get { return m_PartMainWeek5; }
            set
            {
                if (string.Equals(m_PartMainWeek5, value, StringComparison.Ordinal))
                    return;

                m_PartMainWeek5 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PartMainWeek5));
            }
        }

        //Sensor1
        private string m_PartSensor1Week1;

        /// <summary>
        /// Part Sensor1 group, keys PartSensor1Week1 to PartSensor1Week5.
        /// </summary>
        public string PartSensor1Week1
        {
            get { return m_PartSensor1Week1; }
            set
            {
                if (string.Equals(m_PartSensor1Week1, value, StringComparison.Ordinal))
                    return;

                m_PartSensor1Week1 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PartSensor1Week1));
            }
        }
        private string m_PartSensor1Week2;

        public string PartSensor1Week2
        {
            get { return m_PartSensor1Week2; }
            set
            {
                if (string.Equals(m_PartSensor1Week2, value, StringComparison.Ordinal))
                    return;

                m_PartSensor1Week2 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PartSensor1Week2));
            }
        }
        private string m_PartSensor1Week3;

        public string PartSensor1Week3
        {
            get { return m_PartSensor1Week3; }
            set
            {
                if (string.Equals(m_PartSensor1Week3, value, StringComparison.Ordinal))
                    return;

                m_PartSensor1Week3 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PartSensor1Week3));
            }
        }
        private string m_PartSensor1Week4;

        public string PartSensor1Week4
        {
            get { return m_PartSensor1Week4; }
            set
            {
                if (string.Equals(m_PartSensor1Week4, value, StringComparison.Ordinal))
                    return;

                m_PartSensor1Week4 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PartSensor1Week4));
            }
        }
        private string m_PartSensor1Week5;

        public string PartSensor1Week5
        {
            get { return m_PartSensor1Week5; }
            set
            {
                if (string.Equals(m_PartSensor1Week5, value, StringComparison.Ordinal))
                    return;

                m_PartSensor1Week5 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PartSensor1Week5));
            }
        }

        //Sensor2
        private string m_PartSensor2Week1;

        /// <summary>
        /// Part Sensor2 group, keys PartSensor2Week1 to PartSensor2Week5. Unlike the PCB section,
        /// the Part section has no FPCB groups.
        /// </summary>
        public string PartSensor2Week1
        {
            get { return m_PartSensor2Week1; }
            set
            {
                if (string.Equals(m_PartSensor2Week1, value, StringComparison.Ordinal))
                    return;

                m_PartSensor2Week1 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PartSensor2Week1));
            }
        }
        private string m_PartSensor2Week2;

        public string PartSensor2Week2
        {
            get { return m_PartSensor2Week2; }
            set
            {
                if (string.Equals(m_PartSensor2Week2, value, StringComparison.Ordinal))
                    return;

                m_PartSensor2Week2 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PartSensor2Week2));
            }
        }
        private string m_PartSensor2Week3;

        public string PartSensor2Week3
        {
            get { return m_PartSensor2Week3; }
            set
            {
                if (string.Equals(m_PartSensor2Week3, value, StringComparison.Ordinal))
                    return;

                m_PartSensor2Week3 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PartSensor2Week3));
            }
        }
        private string m_PartSensor2Week4;

        public string PartSensor2Week4
        {
            get { return m_PartSensor2Week4; }
            set
            {
                if (string.Equals(m_PartSensor2Week4, value, StringComparison.Ordinal))
                    return;

                m_PartSensor2Week4 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PartSensor2Week4));
            }
        }
        private string m_PartSensor2Week5;

        public string PartSensor2Week5
        {
            get { return m_PartSensor2Week5; }
            set
            {
                if (string.Equals(m_PartSensor2Week5, value, StringComparison.Ordinal))
                    return;

                m_PartSensor2Week5 = value;
                OnPropertyChanged(nameof(SaveAndClose));
                OnPropertyChanged(nameof(PartSensor2Week5));
            }
        }

        ////////////////////////////////////////////////
        private ICommand m_SaveAndClose;

        /// <summary>
        /// The command for the save action. The getter creates the RelayCommand on first read and
        /// caches it in m_SaveAndClose, so later reads return the same instance unless the setter
        /// replaces it.
        /// </summary>
        public ICommand SaveAndClose
        {
            get { return m_SaveAndClose ?? (m_SaveAndClose = new RelayCommand(Excute_SaveAndClose, CanExcute_SaveAndClose)); }

            set
            {
                // The static object.Equals accepts a null on either side. Re-assigning the current
                // command returns without raising a notification.
                if (Equals(m_SaveAndClose, value))
                    return;

                m_SaveAndClose = value;
                OnPropertyChanged(nameof(SaveAndClose));
            }
        }

        /// <summary>
        /// Saves all forty values, then closes the window; the parameter is ignored. Close comes
        /// after iniSave inside the try, so an exception from iniSave skips the close. The user
        /// then sees the message, and the edits stay in the open window.
        /// </summary>
        public void Excute_SaveAndClose(object obj)
        {

            try
            {

                iniSave();
                // Reached only when iniSave returned without throwing.
                m_MyWindow.Close();
            }
            catch (Exception e)
            {
                // Shows the Windows Forms MessageBox through the alias above, with only the
                // message text and not the exception type or stack.
                MessageBox.Show(e.Message);
            }

        }
        /// <summary>
        /// Always returns true, so the command is enabled in every state, including when all values
        /// are empty.
        /// </summary>
        public bool CanExcute_SaveAndClose(object obj) { return true; }

        /// <summary>
        /// The parameter shadows the field name, hence this. on the left. iniLoad runs here, so a
        /// read error propagates out of the constructor and no view model is created.
        /// </summary>
        public PCBWeekViewModel(PCBWeekWindow m_MyWindow)
        {
            this.m_MyWindow = m_MyWindow;

            // Runs before any caller can subscribe to PropertyChanged, so the forty assignments
            // reach no handlers. The null check in OnPropertyChanged lets those raises pass, and
            // bindings attached later read the loaded values directly.
            iniLoad();
        }




        /// <summary>
        /// Writes the current values of the forty properties into the INI file. It loads the
        /// existing file first, so the saved object starts from the file's contents with these keys
        /// overwritten, not from an empty document.
        /// </summary>
        public void iniSave()
        {
            try
            {
                // A new IniFile is created on each call and nothing is kept between calls, so each
                // save starts from the file as it is at that moment.
                IniFile ini = new IniFile();

                ini.Load(FilePath.thresholdPath); // Load Setting ini


                // The section and key strings here must match those in iniLoad exactly, or saved
                // values will not be read back into the properties.
                ini["PCB 주차"]["PCBMainWeek1"] = PCBMainWeek1;
                ini["PCB 주차"]["PCBMainWeek2"] = PCBMainWeek2;
                ini["PCB 주차"]["PCBMainWeek3"] = PCBMainWeek3;
                ini["PCB 주차"]["PCBMainWeek4"] = PCBMainWeek4;
                ini["PCB 주차"]["PCBMainWeek5"] = PCBMainWeek5;
                ini["PCB 주차"]["PCBSensor1Week1"] = PCBSensor1Week1;
                ini["PCB 주차"]["PCBSensor1Week2"] = PCBSensor1Week2;
                ini["PCB 주차"]["PCBSensor1Week3"] = PCBSensor1Week3;
                ini["PCB 주차"]["PCBSensor1Week4"] = PCBSensor1Week4;
                ini["PCB 주차"]["PCBSensor1Week5"] = PCBSensor1Week5;
                ini["PCB 주차"]["PCBSensor2Week1"] = PCBSensor2Week1;
                ini["PCB 주차"]["PCBSensor2Week2"] = PCBSensor2Week2;
                ini["PCB 주차"]["PCBSensor2Week3"] = PCBSensor2Week3;
                ini["PCB 주차"]["PCBSensor2Week4"] = PCBSensor2Week4;
                ini["PCB 주차"]["PCBSensor2Week5"] = PCBSensor2Week5;
                ini["PCB 주차"]["PCBFPCBLWeek1"] = PCBFPCBLWeek1;
                ini["PCB 주차"]["PCBFPCBLWeek2"] = PCBFPCBLWeek2;
                ini["PCB 주차"]["PCBFPCBLWeek3"] = PCBFPCBLWeek3;
                ini["PCB 주차"]["PCBFPCBLWeek4"] = PCBFPCBLWeek4;
                ini["PCB 주차"]["PCBFPCBLWeek5"] = PCBFPCBLWeek5;
                ini["PCB 주차"]["PCBFPCBRWeek1"] = PCBFPCBRWeek1;
                ini["PCB 주차"]["PCBFPCBRWeek2"] = PCBFPCBRWeek2;
                ini["PCB 주차"]["PCBFPCBRWeek3"] = PCBFPCBRWeek3;
                ini["PCB 주차"]["PCBFPCBRWeek4"] = PCBFPCBRWeek4;
                ini["PCB 주차"]["PCBFPCBRWeek5"] = PCBFPCBRWeek5;

                // The Part section gets fifteen keys, three groups of five, written after all
                // twenty-five PCB keys.
                ini["Part 주차"]["PartMainWeek1"] = PartMainWeek1;
                ini["Part 주차"]["PartMainWeek2"] = PartMainWeek2;
                ini["Part 주차"]["PartMainWeek3"] = PartMainWeek3;
                ini["Part 주차"]["PartMainWeek4"] = PartMainWeek4;
                ini["Part 주차"]["PartMainWeek5"] = PartMainWeek5;
                ini["Part 주차"]["PartSensor1Week1"] = PartSensor1Week1;
                ini["Part 주차"]["PartSensor1Week2"] = PartSensor1Week2;
                ini["Part 주차"]["PartSensor1Week3"] = PartSensor1Week3;
                ini["Part 주차"]["PartSensor1Week4"] = PartSensor1Week4;
                ini["Part 주차"]["PartSensor1Week5"] = PartSensor1Week5;
                ini["Part 주차"]["PartSensor2Week1"] = PartSensor2Week1;
                ini["Part 주차"]["PartSensor2Week2"] = PartSensor2Week2;
                ini["Part 주차"]["PartSensor2Week3"] = PartSensor2Week3;
                ini["Part 주차"]["PartSensor2Week4"] = PartSensor2Week4;
                ini["Part 주차"]["PartSensor2Week5"] = PartSensor2Week5;
                // Saves to the same path that was loaded, so all writes go to one file, and
                // nothing reaches disk before this call.
                ini.Save(FilePath.thresholdPath);
            }
            catch (Exception)
            {

                // Rethrows unchanged with the original stack trace, so the caller decides how to
                // report the failure; Excute_SaveAndClose shows it in a message box.
                throw;
            }

        }

        /// <summary>
        /// Fills every week property from the INI file, creating the file when it does not exist.
        /// Each value goes through its property rather than its field, so it passes the setter's
        /// equality check and notification.
        /// </summary>
        public void iniLoad()
        {
            try
            {

                IniFile ini = new IniFile();

                // On first run, saving an empty IniFile creates the file, so that the Load below
                // has a file to read.
                if (!System.IO.File.Exists(FilePath.thresholdPath))
                {
                    ini.Save(FilePath.thresholdPath);
                }

                ini.Load(FilePath.thresholdPath); // Load Setting ini


                // Each read uses the same section and key strings that iniSave writes, and
                // ToString turns the stored value into the string the setter expects.
                PCBMainWeek1 = ini["PCB 주차"]["PCBMainWeek1"].ToString();
                PCBMainWeek2 = ini["PCB 주차"]["PCBMainWeek2"].ToString();
                PCBMainWeek3 = ini["PCB 주차"]["PCBMainWeek3"].ToString();
                PCBMainWeek4 = ini["PCB 주차"]["PCBMainWeek4"].ToString();
                PCBMainWeek5 = ini["PCB 주차"]["PCBMainWeek5"].ToString();
                PCBSensor1Week1 = ini["PCB 주차"]["PCBSensor1Week1"].ToString();
                PCBSensor1Week2 = ini["PCB 주차"]["PCBSensor1Week2"].ToString();
                PCBSensor1Week3 = ini["PCB 주차"]["PCBSensor1Week3"].ToString();
                PCBSensor1Week4 = ini["PCB 주차"]["PCBSensor1Week4"].ToString();
                PCBSensor1Week5 = ini["PCB 주차"]["PCBSensor1Week5"].ToString();
                PCBSensor2Week1 = ini["PCB 주차"]["PCBSensor2Week1"].ToString();
                PCBSensor2Week2 = ini["PCB 주차"]["PCBSensor2Week2"].ToString();
                PCBSensor2Week3 = ini["PCB 주차"]["PCBSensor2Week3"].ToString();
                PCBSensor2Week4 = ini["PCB 주차"]["PCBSensor2Week4"].ToString();
                PCBSensor2Week5 = ini["PCB 주차"]["PCBSensor2Week5"].ToString();
                PCBFPCBLWeek1 = ini["PCB 주차"]["PCBFPCBLWeek1"].ToString();
                PCBFPCBLWeek2 = ini["PCB 주차"]["PCBFPCBLWeek2"].ToString();
                PCBFPCBLWeek3 = ini["PCB 주차"]["PCBFPCBLWeek3"].ToString();
                PCBFPCBLWeek4 = ini["PCB 주차"]["PCBFPCBLWeek4"].ToString();
                PCBFPCBLWeek5 = ini["PCB 주차"]["PCBFPCBLWeek5"].ToString();
                PCBFPCBRWeek1 = ini["PCB 주차"]["PCBFPCBRWeek1"].ToString();
                PCBFPCBRWeek2 = ini["PCB 주차"]["PCBFPCBRWeek2"].ToString();
                PCBFPCBRWeek3 = ini["PCB 주차"]["PCBFPCBRWeek3"].ToString();
                PCBFPCBRWeek4 = ini["PCB 주차"]["PCBFPCBRWeek4"].ToString();
                PCBFPCBRWeek5 = ini["PCB 주차"]["PCBFPCBRWeek5"].ToString();

                // The Part section is read after the PCB section; this order only decides the
                // order of change notifications.
                PartMainWeek1 = ini["Part 주차"]["PartMainWeek1"].ToString();
                PartMainWeek2 = ini["Part 주차"]["PartMainWeek2"].ToString();
                PartMainWeek3 = ini["Part 주차"]["PartMainWeek3"].ToString();
                PartMainWeek4 = ini["Part 주차"]["PartMainWeek4"].ToString();
                PartMainWeek5 = ini["Part 주차"]["PartMainWeek5"].ToString();
                PartSensor1Week1 = ini["Part 주차"]["PartSensor1Week1"].ToString();
                PartSensor1Week2 = ini["Part 주차"]["PartSensor1Week2"].ToString();
                PartSensor1Week3 = ini["Part 주차"]["PartSensor1Week3"].ToString();
                PartSensor1Week4 = ini["Part 주차"]["PartSensor1Week4"].ToString();
                PartSensor1Week5 = ini["Part 주차"]["PartSensor1Week5"].ToString();
                PartSensor2Week1 = ini["Part 주차"]["PartSensor2Week1"].ToString();
                PartSensor2Week2 = ini["Part 주차"]["PartSensor2Week2"].ToString();
                PartSensor2Week3 = ini["Part 주차"]["PartSensor2Week3"].ToString();
                PartSensor2Week4 = ini["Part 주차"]["PartSensor2Week4"].ToString();
                PartSensor2Week5 = ini["Part 주차"]["PartSensor2Week5"].ToString();
            }
            catch (Exception)
            {

                // Rethrows unchanged. Because the constructor calls iniLoad, the exception leaves
                // the constructor.
                throw;
            }

        }

        /// <summary>
        /// The field: target puts NonSerialized on the compiler-generated delegate field behind the
        /// event, so serializers that honour the attribute skip the subscriber list.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies the delegate to a local before the null check, so a subscriber removed on another
        /// thread between the check and the call cannot cause a null dereference. With no
        /// subscribers, as during the constructor's iniLoad, nothing happens.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;

            if (handler != null)
                handler(this, eventArgs);
        }

        /// <summary>
        /// The overload every setter uses; it wraps the name in new event arguments on each call.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

    }
}
