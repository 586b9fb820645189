using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BlitzkriegTechnology.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void OpenEditAndSave()
        {
            var mapWord = GameParametersTests.MISSION_START + 76;
            var bytes = new byte[GameParameters.FILE_LENGTH];
            GameParametersTests.Put(bytes, 0, 7);
            GameParametersTests.Put(bytes, mapWord, 11);
            var input = Path.GetTempFileName();
            var output = Path.GetTempFileName();
            File.WriteAllBytes(input, bytes);

            using (var form = new MainForm())
            {
                var lives = (NumericUpDown)form.Controls.Find("livesNumericUpDown", true).Single();
                var records = (ListBox)form.Controls.Find("recordListBox", true).Single();
                var grid = (PropertyGrid)form.Controls.Find("propertyGrid", true).Single();

                form.OpenFile(input);
                Assert.Equal(7, lives.Value);

                records.SelectedItem = "Mission 1";
                var mission = Assert.IsType<MissionSettings>(grid.SelectedObject);
                Assert.Equal(11, mission.MapBP1);

                lives.Value = 2;
                TypeDescriptor.GetProperties(mission)["MapBP1"].SetValue(mission, 12);
                form.SaveFile(output);
            }

            GameParametersTests.Put(bytes, 0, 2);
            GameParametersTests.Put(bytes, mapWord, 12);
            Assert.Equal(bytes, File.ReadAllBytes(output));
            File.Delete(input);
            File.Delete(output);
        }
    }
}
