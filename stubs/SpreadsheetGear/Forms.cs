// Stand-in for the SpreadsheetGear library, written for this project: the workbook view and
// a read-only designer window that shows a workbook's sheets.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace SpreadsheetGear.Windows.Forms {
	// Holds a workbook; a new view starts with a workbook of one empty sheet.
	public class WorkbookView : Component {
		Workbook book = new Workbook("Book1");

		public IWorkbook ActiveWorkbook { get { return this.book; } set { this.book = (Workbook)value; } }
		public IWorkbookSet ActiveWorkbookSet { get { return this.book.Set; } }
		public IWorksheet ActiveWorksheet { get { return this.book.Active; } }

		public void GetLock() { Monitor.Enter(this.book.Set); }
		public void ReleaseLock() { Monitor.Exit(this.book.Set); }
	}

	public class WorkbookDesigner {
		// The workbook shown is the one of the view given to Show.
		public WorkbookDesigner(IWorkbookSet workbookSet) { }

		// Opens a non-modal window with one tab a sheet, each a read-only grid of its used range.
		public void Show(WorkbookView view) {
			Workbook book = (Workbook)view.ActiveWorkbook;
			Form form = new Form { Text = book.Name + " - Workbook Designer", Size = new Size(1000, 650) };
			TabControl tabs = new TabControl { Dock = DockStyle.Fill };
			foreach(Worksheet sheet in book.Sheets) {
				TabPage page = new TabPage(sheet.Name);
				AddSheetGrid(sheet, page);
				tabs.TabPages.Add(page);
			}
			form.Controls.Add(tabs);
			form.Show();
		}

		// Mono's DataGridView makes every row's cells even in virtual mode, so the grid holds only the
		// rows that fit and a scroll bar of its own picks the sheet rows shown; frozen rows stay on top.
		static void AddSheetGrid(Worksheet sheet, Control parent) {
			int frozen = sheet.FreezePanes ? Math.Min(sheet.SplitRows, sheet.RowCount) : 0;
			VScrollBar bar = new VScrollBar { Dock = DockStyle.Right };
			DataGridView grid = new DataGridView {
				Dock = DockStyle.Fill, VirtualMode = true, ReadOnly = true, AllowUserToAddRows = false,
				AllowUserToDeleteRows = false, AllowUserToResizeRows = false, RowHeadersWidth = 60,
				ScrollBars = ScrollBars.Horizontal
			};
			Func<int, int> sheetRow = i => i < frozen ? i : i + bar.Value;
			for(int c = 0; c < sheet.ColumnCount; c++) {
				grid.Columns.Add(new DataGridViewTextBoxColumn {
					HeaderText = ColumnName(c), SortMode = DataGridViewColumnSortMode.NotSortable,
					Width = (int)(sheet.GetWidth(c) * 7 + 5)
				});
			}
			grid.Resize += (s, e) => {
				int page = Math.Max(frozen + 1, (grid.ClientSize.Height - grid.ColumnHeadersHeight
					- SystemInformation.HorizontalScrollBarHeight) / grid.RowTemplate.Height);
				grid.RowCount = Math.Min(sheet.RowCount, page);
				bar.Maximum = Math.Max(0, sheet.RowCount - frozen - 1);
				bar.LargeChange = Math.Max(1, page - frozen);
				bar.Value = Math.Max(0, Math.Min(bar.Value, sheet.RowCount - page));
				bar.Enabled = sheet.RowCount > page;
			};
			bar.ValueChanged += (s, e) => grid.Invalidate();
			grid.MouseWheel += (s, e) =>
				bar.Value = Math.Max(0, Math.Min(bar.Maximum - bar.LargeChange + 1, bar.Value - e.Delta / 40));
			grid.CellValueNeeded += (s, e) => e.Value = sheet.GetText(sheetRow(e.RowIndex), e.ColumnIndex);
			grid.CellFormatting += (s, e) => {
				int r = sheetRow(e.RowIndex), c = e.ColumnIndex;
				Color back = sheet.GetFormat(r, c, "Color", Color.Empty);
				if(!back.IsEmpty)
					e.CellStyle.BackColor = back;
				// DataGridViewContentAlignment has one bit a position: 1 << (column + 4 * row) for
				// left/center/right and top/middle/bottom. General puts numbers right, text left.
				int h = sheet.GetFormat(r, c, "HorizontalAlignment", HAlign.General) == HAlign.Center ? 1
					: sheet.GetValue(r, c) is string ? 0 : 2;
				int v = sheet.GetFormat(r, c, "VerticalAlignment", VAlign.Bottom) == VAlign.Center ? 1 : 2;
				e.CellStyle.Alignment = (DataGridViewContentAlignment)(1 << (h + 4 * v));
			};
			// Sheet row numbers in the row headers.
			grid.RowPostPaint += (s, e) => TextRenderer.DrawText(e.Graphics, (sheetRow(e.RowIndex) + 1).ToString(), grid.Font,
				new Rectangle(e.RowBounds.X, e.RowBounds.Y, grid.RowHeadersWidth, e.RowBounds.Height), grid.ForeColor);
			parent.Controls.Add(grid);
			parent.Controls.Add(bar);
		}

		// 0 -> A, 25 -> Z, 26 -> AA.
		static string ColumnName(int col) {
			string name = "";
			for(col++; col > 0; col = (col - 1) / 26)
				name = (char)('A' + (col - 1) % 26) + name;
			return name;
		}
	}
}
