/*
 * Declares, inside the InvoiceMatchEdit form, a small private nested data class that pairs a byte
 * identifier with a text remark, so that nothing outside the form can reach it.
 */
namespace BelteTix {
	#region using
	using System.Windows.Forms;
	using System.Web;

	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Base;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraGrid.Views.Grid.ViewInfo;
	using DevExpress.XtraPivotGrid;
	using DevExpress.XtraLayout;
	using DevExpress.XtraNavBar;
	using DevExpress.XtraRichEdit;

	using BelteTix.Data;
	using Renlator.Library;
	using BelteTix.Integrations;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraEditors.Repository;

	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.LookAndFeel;
	#endregion

	public partial class InvoiceMatchEdit : DevExpress.XtraEditors.XtraForm {
		private class departmentType {
			/// <summary>
			/// Id is a byte, so it can only hold values from 0 to 255.
			/// </summary>
			public byte Id { get; set; }
			/// <summary>
			/// Like any string auto-property, remark is null until it is set.
			/// </summary>
			public string remark { get; set; }
		}
	}
}
