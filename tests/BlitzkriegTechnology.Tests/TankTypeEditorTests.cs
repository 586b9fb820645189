using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Xunit;

namespace BlitzkriegTechnology.Tests
{
    public class TankTypeEditorTests
    {
        /// <summary>
        /// Stands in for the PropertyGrid: its drop-down picks a start and an end in the two lists.
        /// </summary>
        private class PickingService : IServiceProvider, IWindowsFormsEditorService
        {
            private readonly TankEnum start;
            private readonly TankEnum end;

            public PickingService(TankEnum start, TankEnum end)
            {
                this.start = start;
                this.end = end;
            }

            public object GetService(Type serviceType) => serviceType == typeof(IWindowsFormsEditorService) ? this : null;

            public void DropDownControl(Control control)
            {
                var lists = control.Controls.OfType<ListBox>().OrderBy(list => list.Left).ToArray();
                lists[0].SelectedItem = start;
                lists[1].SelectedItem = end;
            }

            public void CloseDropDown()
            {
            }

            public DialogResult ShowDialog(Form dialog) => DialogResult.None;
        }

        [Fact]
        public void EditSetsARange()
        {
            var result = (Tank)new TankTypeEditor().EditValue(null, new PickingService(TankEnum.Ash, TankEnum.Yellow), new Tank(TankEnum.Brown));

            Assert.Equal("From Ash to Yellow", result.ToString());
            Assert.Equal(24, result.ToInt());
        }

        [Fact]
        public void StartWithoutEndKeepsTheOldValue()
        {
            var old = new Tank(TankEnum.Green);

            var result = (Tank)new TankTypeEditor().EditValue(null, new PickingService(TankEnum.Ash, TankEnum.Empty), old);

            Assert.Equal(old, result);
        }
    }
}
