using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace BlitzkriegTechnology
{
    /// <summary>
    /// Edits one lineup slot in the PropertyGrid's drop-down: the range start on the left, the
    /// range end on the right. ListBoxes, not ComboBoxes: under Mono a ComboBox inside the
    /// drop-down closes it at the first click and the choice is lost.
    /// </summary>
    public class TankTypeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) => UITypeEditorEditStyle.DropDown;

        /// <summary>
        /// Returns the slot chosen when the drop-down closes. A start with an Empty end is the word
        /// that Tank(uint) refuses on load, so that choice gives back the old value.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            var tank = (Tank)value;
            var startList = CreateList(tank.rangeStart, 0);
            var endList = CreateList(tank.rangeEnd, startList.Width);
            var panel = new Panel { Size = new Size(startList.Width * 2, startList.Height) };
            panel.Controls.Add(startList);
            panel.Controls.Add(endList);

            service.DropDownControl(panel);

            // A start that no item shows (a word of 100 or more) stays as it was.
            var rangeStart = startList.SelectedItem as TankEnum? ?? tank.rangeStart;
            var rangeEnd = endList.SelectedItem as TankEnum? ?? tank.rangeEnd;
            panel.Dispose();

            if (rangeStart != TankEnum.Empty && rangeEnd == TankEnum.Empty)
            {
                return value;
            }

            return new Tank(rangeStart, rangeEnd);
        }

        private static ListBox CreateList(TankEnum selected, int left)
        {
            var list = new ListBox { Left = left, Width = 80, IntegralHeight = false };
            foreach (TankEnum tank in Enum.GetValues(typeof(TankEnum)))
            {
                list.Items.Add(tank);
            }

            list.Height = (list.ItemHeight * list.Items.Count) + 4;
            list.SelectedItem = selected;
            return list;
        }
    }
}
