// Stand-in for the Infragistics controls (commercial, not on this machine): the namespaces SyraTo names, and
// only the members it calls, on top of the Windows Forms controls.
namespace Infragistics.Shared { }
namespace Infragistics.Shared.Serialization { }
namespace Infragistics.Win { }
namespace Infragistics.Win.UltraWinExplorerBar { }

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>A check box.</summary>
    public class UltraCheckEditor : System.Windows.Forms.CheckBox { }
}

namespace Infragistics.Win.UltraWinGrid
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>A drop-down list of the rows of the DataTable in DataSource.</summary>
    public class UltraCombo : ComboBox
    {
        public UltraCombo()
        {
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public event EventHandler ValueChanged;

        /// <summary>The selected row, or null where none is selected.</summary>
        public UltraGridRow SelectedRow
        {
            get { return this.SelectedItem == null ? null : new UltraGridRow((DataRowView)this.SelectedItem); }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, e);
            }
        }
    }

    /// <summary>A row of the list: its cells by column name.</summary>
    public class UltraGridRow
    {
        public readonly Dictionary<string, UltraGridCell> Cells = new Dictionary<string, UltraGridCell>();

        public UltraGridRow(DataRowView drvRow)
        {
            foreach (DataColumn dcColumn in drvRow.Row.Table.Columns)
            {
                this.Cells[dcColumn.ColumnName] = new UltraGridCell { Value = drvRow[dcColumn.ColumnName] };
            }
        }
    }

    public class UltraGridCell
    {
        public object Value;
    }
}
