/*
 * Tests IniControl's password check and change, and how model inspection lists are written to and
 * removed from the model ini, on the per-test file copies.
 */
using System.Collections.Generic;
using System.Linq;
using Inspector.Controler;
using Inspector.Module;
using MO3Inspector.MyList;
using Xunit;

namespace MO3Inspector.Tests
{
    public class IniControlTests : WorkingFolder
    {
        [Fact]
        public void AdminLogsInWithTheShippedPassword()
        {
            var ini = new IniControl();
            // The shipped admin password is "1234"; a near miss and an unknown user must both be
            // refused.
            Assert.True(ini.CheckPassword("admin", "1234"));
            Assert.False(ini.CheckPassword("admin", "12345"));
            Assert.False(ini.CheckPassword("operator", "1234"));
        }

        [Fact]
        public void ChangedPasswordReplacesTheOldOneInTheFile()
        {
            // A fresh IniControl reads the file again, so passing here proves the change was
            // written out and not just kept in memory.
            new IniControl().ChangePassword("admin", "new-pass");

            var reloaded = new IniControl();
            Assert.True(reloaded.CheckPassword("admin", "new-pass"));
            Assert.False(reloaded.CheckPassword("admin", "1234"));

            reloaded.ChangePassword("admin", "암호");
            Assert.True(new IniControl().CheckPassword("admin", "암호"));
            // Checking that "??" fails makes sure the Korean password was not saved as question
            // marks by a lossy encoding.
            Assert.False(new IniControl().CheckPassword("admin", "??"));
        }

        [Fact]
        public void ModelListIsSavedInOrderAndRemoved()
        {
            var ini = new IniControl();
            var model = new ModelList { ModelName = "MO3-A", InspectionList = new List<string> { "Gain", "Bright", "MFIChipset" } };

            // Entries are saved as Inspection1, Inspection2, ... in list order; the shipped ALL
            // section must be untouched.
            ini.SaveInspectionIniFile(model);
            var file = new IniFile();
            file.Load(FilePath.modelIniPath);
            Assert.Equal(new[] { "Inspection1", "Inspection2", "Inspection3" }, file["MO3-A"].Select(v => v.Key));
            Assert.Equal(new[] { "Gain", "Bright", "MFIChipset" }, file["MO3-A"].Select(v => v.Value.ToString()));
            Assert.Equal("Bright", file["ALL"]["Inspection1"].ToString());

            // Removing the model drops its whole section while ALL keeps its entries.
            ini.RemoveInspectionIniFile(model);
            file.Load(FilePath.modelIniPath);
            Assert.DoesNotContain(file, section => section.Key == "MO3-A");
            Assert.NotEmpty(file["ALL"]);
        }

        [Fact]
        public void ShippedAllModelHoldsOnlyAcceptedInspections()
        {
            var file = new IniFile();
            file.Load(FilePath.modelIniPath);
            // ALL must be the first section, and each of its values must be an exact,
            // case-sensitive name in IniControl.InspectionList.
            Assert.Equal("ALL", file.First().Key);
            foreach (var item in file["ALL"])
                Assert.True(System.Enum.IsDefined(typeof(IniControl.InspectionList), item.Value.ToString()), item.Value.ToString());
        }
    }
}
