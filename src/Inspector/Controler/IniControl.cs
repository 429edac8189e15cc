/*
 * Reads and writes two INI files through IniFile objects that the constructor loads from
 * FilePath's paths, so FilePath.FilePathSetting must run first. In the model file each section
 * name is a model and each of its values an inspection item. LoadInspectionIniFile turns the
 * sections into ModelList entries, FindInspectionFromModel reads one model's items, and the save
 * and remove methods change iniModel and then write the whole file back. In the login file each
 * section is a user whose Password key holds the SHA256Hash.Encryption form of the password, which
 * CheckPassword compares and ChangePassword stores.
 */
using Inspector.Module;
using MO3Inspector.MyList;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace Inspector.Controler
{
    public class IniControl : IDisposable
    {
        private IniFile iniModel;
        private IniFile iniLogin;

        /// <summary>
        /// Reused by LoadInspectionIniFile, which gives it a fresh list per model;
        /// FindInspectionFromModel declares a local of the same name instead.
        /// </summary>
        private List<string> listItemValue;

        private SHA256Hash SHA256Hash;

        public IniControl()
        {
            // Inital
            iniModel = new IniFile();
            iniLogin = new IniFile();

            iniLogin.Load(FilePath.loginIniPath);
            iniModel.Load(FilePath.modelIniPath);

            listItemValue = new List<string>();
            SHA256Hash = new SHA256Hash();
        }

        ~IniControl()
        {
            Dispose();
            LogLog.Info("-----IniControl 종료------");
        }
        public void LoadInspectionIniFile(ObservableCollection<ModelList> modelList)
        {
            try
            {
                foreach (var ini_modelNameList in iniModel)
                {
                    // A new list per section is needed because each ModelList keeps a reference to
                    // it; reusing one list would give every model the same items.
                    listItemValue = new List<string>();
                    foreach (var ini_InspectionList in ini_modelNameList.Value)
                    {
                        string tmpStr = ini_InspectionList.Value.ToString();
                        // IsDefined with a string checks member names exactly and
                        // case-sensitively, so "roi" or a number string is rejected, logged, shown
                        // and skipped while the rest of the section still loads.
                        if (!Enum.IsDefined(typeof(InspectionList), tmpStr))
                        {
                            string tmpErr = $"ini 파일에 정의되지 않은 검사항목이 있습니다 ==> {tmpStr} 해당 검사항목을 무시합니다.";
                            LogLog.Info(tmpErr);
                            MessageBox.Show(tmpErr);
                            continue;
                        }
                        listItemValue.Add(tmpStr);
                    }
                    ModelList tmpModelList = new ModelList()
                    {
                        ModelName = ini_modelNameList.Key, // ini파일에서 섹션명으로 모델 이름을 찾음
                        InspectionList = listItemValue
                    };
                    // Entries are appended, so a second call adds each model again; if an
                    // exception ends the loop, models added before it stay in the collection.
                    modelList.Add(tmpModelList);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Error : " + e);
            }
        }
        /// <summary>
        /// Reloads the model file from disk on every call and returns a new list each time, so the
        /// lists of the loaded models are left as they are.
        /// </summary>
        public List<string> FindInspectionFromModel(string modelName)
        {
            List<string> listItemValue = new List<string>();
            iniModel.Load(FilePath.modelIniPath);
            try
            {
                foreach (var ini_modelNameList in iniModel) 
                {
                    // Section names match only with exact, case-sensitive ==.
                    if (ini_modelNameList.Key == modelName)
                    {
                        // 모델이름과 일치한 검사 항목들
                        foreach (var ini_InspectionList in ini_modelNameList.Value) 
                        {
                            string tmpStr = ini_InspectionList.Value.ToString();
                            // The stored item "Defect" is returned as "Defect/Cluster"; every
                            // other item passes through unchanged.
                            if(tmpStr == "Defect")
                                tmpStr = "Defect/Cluster"; 
                            listItemValue.Add(tmpStr);
                        }
                    }
                }
                // An unknown model and a model with no items both end here; the catch below shows
                // the error, so the caller gets an empty list, never null.
                if (listItemValue.Count == 0) 
                    throw new Exception("해당 모델을 찾지 못했습니다.");
            }
            catch (Exception e)
            {
                MessageBox.Show("Error --> " + e);
            }

            return listItemValue;
        }

        public void SaveInspectionIniFile(ModelList model)
        {
            if (model != null)
            {
                var item = model.ModelName;
                // Clearing first drops items no longer in the list, then keys are renumbered from
                // Inspection1 in list order; for example ["ROI", "Gain"] becomes Inspection1=ROI
                // and Inspection2=Gain.
                iniModel[item].Clear();
                int num = 1;
                foreach (var inspecItem in model.InspectionList)
                {
                    iniModel[item]["Inspection" + num] = inspecItem;
                    num++;
                }
            }
            // The file is written even when model is null, from iniModel as it stands.
            iniModel.Save(FilePath.modelIniPath, FileMode.Create);
        }
        public void SaveAllInspectionIniFile(ObservableCollection<ModelList> ModelList)
        {
            if (ModelList != null)
            {
                // Clearing every section first means models not in the collection are dropped from
                // the file; nothing is saved when the collection is null.
                iniModel.Clear();
                foreach (var model in ModelList)
                {
                    var item = model.ModelName;
                    int num = 1;
                    foreach (var inspecItem in model.InspectionList)
                    {
                        iniModel[item]["Inspection" + num] = inspecItem;
                        num++;
                    }
                }
                iniModel.Save(FilePath.modelIniPath, FileMode.Create);
            }
        }

        public void RemoveInspectionIniFile(ModelList modelList)
        {
            if (modelList != null)
            {
                var item = modelList.ModelName;
                // Only this model's keys are cleared; other sections stay as they are.
                iniModel[item].Clear();
            }
            iniModel.Save(FilePath.modelIniPath, FileMode.Create);
        }
        public bool CheckPassword(string username, string password)
        {
            bool result = false;
            // Only hashes are compared; an unknown user or a section without a Password key leaves
            // the result false.
            var hashStr = SHA256Hash.Encryption(password);
            foreach (var dic in iniLogin)
            {
                if (username == dic.Key)
                {
                    foreach (var dic2 in dic.Value)
                    {
                        if (dic2.Key == "Password")
                        {
                            if (hashStr == dic2.Value.ToString())
                            {
                                result = true;
                            }
                        }
                    }
                }
            }

            return result;
        }

        public void ChangePassword(string username, string password)
        {
            var hashStr = SHA256Hash.Encryption(password);
            // Sets or replaces the user's Password value with the hash and writes the whole login
            // file back.
            iniLogin[username]["Password"] = hashStr;
            iniLogin.Save(FilePath.loginIniPath, FileMode.Create);
        }

        public void AddUser()
        {
            // Gives the "admin" section the hash of a fixed default password, replacing any
            // password admin had, and saves.
            var hashStr = SHA256Hash.Encryption("1234");
            iniLogin["admin"]["Password"] = hashStr;
            iniLogin.Save(FilePath.loginIniPath, FileMode.Create);
        }

        /// <summary>
        /// The names a model-file item must match to be loaded by LoadInspectionIniFile.
        /// </summary>
        public enum InspectionList
        {
            ROI,
            TestPattern,
            WhiteBalance,
            PixelFormat,
            Bright,
            ExposureTime,
            Gain,
            FrameMergeTRIG,
            FrameMergeExposure,
            AutoBrightness,
            Temperature,
            HVFlip,
            Defect,
            ElectricCurrent,
            FWVersion,
            SerialNumber,
            SerialCommunication,
            MFIChipset,
            DeviceInfo
        }

        /// <summary>
        /// Clears only the model data; the login data stays loaded. The finalizer calls this as
        /// well, so it can run a second time after an explicit call.
        /// </summary>
        public void Dispose()
        {
            iniModel.Clear();
        }
    }
}
