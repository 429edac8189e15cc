/*
 * Tests MinMaxSettingWindowViewModel, built with a null argument, which reads the threshold ini
 * when constructed and writes it back in iniSave. The tests check that edits survive into a new
 * editor, that sections the editor does not show are kept, and how missing keys read.
 */
using System.IO;
using Inspector.Controler;
using Inspector.Module;
using MO3Inspector.ViewModel;
using Xunit;

namespace MO3Inspector.Tests
{
    public class ThresholdTests : WorkingFolder
    {
        [Fact]
        public void EditedLimitIsSavedAndReadByTheNextEditor()
        {
            var editor = new MinMaxSettingWindowViewModel(null);
            Assert.Equal("180", editor.InspBrightMax);
            Assert.Equal(new[] { "TypeA", "TypeB" }, editor.ComboItemPartTypes);

            // After the save a second editor must read 200 while the min and the other sections'
            // values stay as shipped.
            editor.InspBrightMax = "200";
            editor.iniSave();

            var next = new MinMaxSettingWindowViewModel(null);
            Assert.Equal("200", next.InspBrightMax);
            Assert.Equal("80", next.InspBrightMin);
            var file = new IniFile();
            file.Load(FilePath.thresholdPath);
            Assert.Equal("B", file["TypeB"]["strPCBRev"].ToString());
            Assert.Equal("127.0.0.1", file["Pass 기준"]["DBip"].ToString());
            Assert.Equal("스크래치/이물/파손", file["불량명"]["FaultName"].ToString());
        }

        [Fact]
        public void PartTypeRevisionsComeFromTheirOwnSection()
        {
            var editor = new MinMaxSettingWindowViewModel(null);
            // Picking a part type loads its revisions from the section named after it.
            editor.ComboSelectedItemPartTypes = "TypeB";
            Assert.Equal("B", editor.strPLRev);
            Assert.Equal("B", editor.strHWRev);

            // Appending another TypeA section and picking TypeA again shows the file is read at
            // selection time; the new A2 value wins.
            File.AppendAllText(FilePath.thresholdPath, "\n[TypeA]\nstrPLRev=A2\n");
            editor.ComboSelectedItemPartTypes = "TypeA";
            Assert.Equal("A2", editor.strPLRev);
        }

        [Fact]
        public void MissingKeyReadsEmptyAndFallsBack()
        {
            // Rewrites the file with only a min and one part type. A missing max reads as null or
            // empty; GetDBSetting falls back to its default, and ToInt(7) returns 7 for the
            // missing key.
            File.WriteAllText(FilePath.thresholdPath, "[Pass 기준]\nInspBrightMin=80\nPartTypes=TypeA\n");

            var editor = new MinMaxSettingWindowViewModel(null);
            Assert.True(string.IsNullOrEmpty(editor.InspBrightMax));
            Assert.Equal("80", editor.InspBrightMin);
            var file = new IniFile();
            file.Load(FilePath.thresholdPath);
            Assert.Equal("fallback", SelriLio.LogDatabase.GetDBSetting(file, "DBip", "fallback"));
            Assert.Equal(7, file["Pass 기준"]["InspDefectMax"].ToInt(7));
        }
    }
}
