using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace NodeWatch
{
    /// <summary>
    /// A combo box column of a grid whose cells show the DisplayMember of the list item that has the
    /// cell's value as ValueMember, and store the ValueMember of the item chosen. Mono's
    /// DataGridViewComboBoxCell does neither: it shows the stored id as it is and writes the chosen
    /// text back into the id column.
    /// </summary>
    public class scComboBoxColumn : DataGridViewComboBoxColumn
    {
        public scComboBoxColumn()
        {
            CellTemplate = new Cell();
        }

        private class Cell : DataGridViewComboBoxCell
        {
            /// <summary>Takes the column's list: Mono's column hands it only to the cells made after it was set.</summary>
            private void followColumn()
            {
                DataGridViewComboBoxColumn column = OwningColumn as DataGridViewComboBoxColumn;
                if (column == null || (ReferenceEquals(DataSource, column.DataSource) && ValueMember == column.ValueMember && DisplayMember == column.DisplayMember)) return;
                DataSource = column.DataSource;
                ValueMember = column.ValueMember;
                DisplayMember = column.DisplayMember;
            }

            /// <summary>The member "to" of the first list item whose member "from" reads as key, or null.</summary>
            private object lookUp(object key, string from, string to)
            {
                if (key == null || DataSource == null || string.IsNullOrEmpty(from) || string.IsNullOrEmpty(to)) return null;
                foreach (object item in (IEnumerable)ListBindingHelper.GetList(DataSource))
                {
                    PropertyDescriptorCollection members = TypeDescriptor.GetProperties(item);
                    if (Convert.ToString(members.Find(from, true)?.GetValue(item)) == Convert.ToString(key)) return members.Find(to, true)?.GetValue(item);
                }
                return null;
            }

            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
            {
                followColumn();
                object shown = base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
                // Where the grid gives the value itself as text, the list gives its name.
                return Equals(shown, Convert.ToString(value)) ? lookUp(value, ValueMember, DisplayMember) ?? shown : shown;
            }

            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
            {
                followColumn();
                return lookUp(formattedValue, DisplayMember, ValueMember) ?? base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            }

            /// <summary>The drop-down opens on the cell's item (Mono's opens on the list's first item).</summary>
            public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
            {
                followColumn();
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
                object value = GetValue(rowIndex);
                if (DataSource != null && value != null && value != DBNull.Value) ((ComboBox)DataGridView.EditingControl).SelectedValue = value;
            }
        }
    }
}
