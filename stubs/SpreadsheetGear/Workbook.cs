// Stand-in for the SpreadsheetGear library, written for this project: an in-memory workbook model
// with only the members IMUsimulator calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace SpreadsheetGear {
	public enum HAlign { General, Center }
	public enum VAlign { Bottom, Center }
	public enum LineStyle { None, Continuous }
	public enum BorderWeight { Thin }

	public interface IWorkbookSet { }

	public interface IWorkbook {
		IWorksheets Worksheets { get; }
	}

	public interface IWorksheets {
		IWorksheet Add();
		IWorksheet this[int index] { get; }
		int Count { get; }
	}

	public interface IWorksheet {
		IRange Cells { get; }
		string Name { get; set; }
		IWorksheetWindowInfo WindowInfo { get; }
	}

	public interface IWorksheetWindowInfo {
		int SplitRows { get; set; }
		bool FreezePanes { get; set; }
	}

	public interface IRange {
		IRange this[int row, int column] { get; }
		IRange this[string address] { get; }
		object Value { get; set; }
		double ColumnWidth { get; set; }
		bool MergeCells { get; set; }
		HAlign HorizontalAlignment { get; set; }
		VAlign VerticalAlignment { get; set; }
		string NumberFormat { get; set; }
		IInterior Interior { get; }
		IBorders Borders { get; }
	}

	public interface IInterior {
		Color Color { get; set; }
	}

	public interface IBorders {
		LineStyle LineStyle { get; set; }
		BorderWeight Weight { get; set; }
	}

	public static class Factory {
		// Reads a comma-separated text file, the only format this stand-in reads, into one sheet
		// named after the file: one line a row from A1, invariant-culture numbers as double, the
		// rest as strings, empty fields left empty. A field in double quotes may hold commas, and a
		// doubled quote in it stands for one quote; the quotes are not part of the value.
		public static IWorkbook GetWorkbook(string filename) {
			string[] lines = File.ReadAllLines(filename);
			Workbook book = new Workbook(Path.GetFileName(filename));
			book.Active.Name = Path.GetFileNameWithoutExtension(filename);
			for(int r = 0; r < lines.Length; r++) {
				string[] fields = Regex.Matches(lines[r], "(?<=^|,)(?:\"((?:[^\"]|\"\")*)\"|[^,]*)").Cast<Match>()
					.Select(m => m.Groups[1].Success ? m.Groups[1].Value.Replace("\"\"", "\"") : m.Value).ToArray();
				for(int c = 0; c < fields.Length; c++) {
					double d;
					if(fields[c].Length > 0)
						book.Active.SetValue(r, c, double.TryParse(fields[c], NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? (object)d : fields[c]);
				}
			}
			return book;
		}
	}

	internal sealed class WorkbookSet : IWorkbookSet { }

	// A workbook is also its own sheet collection. It starts with one empty sheet.
	internal sealed class Workbook : IWorkbook, IWorksheets {
		public readonly WorkbookSet Set = new WorkbookSet();
		public readonly List<Worksheet> Sheets = new List<Worksheet>();
		public readonly string Name;
		public Worksheet Active;

		public Workbook(string name) {
			this.Name = name;
			this.Add();
		}

		public IWorksheets Worksheets { get { return this; } }
		public int Count { get { return this.Sheets.Count; } }
		public IWorksheet this[int index] { get { return this.Sheets[index]; } }

		// The new sheet becomes the active one.
		public IWorksheet Add() {
			this.Active = new Worksheet("Sheet" + (this.Sheets.Count + 1));
			this.Sheets.Add(this.Active);
			return this.Active;
		}
	}

	internal sealed class Worksheet : IWorksheet, IWorksheetWindowInfo {
		public const int MaxRows = 1048576, MaxColumns = 16384;

		// A format setting made on a rectangle of cells; for each cell the last one covering it wins.
		struct Format {
			public int R1, C1, R2, C2;
			public string Name;
			public object Value;
		}

		readonly Dictionary<int, object[]> rows = new Dictionary<int, object[]>();
		readonly List<Format> formats = new List<Format>();
		readonly Dictionary<int, double> widths = new Dictionary<int, double>();

		public Worksheet(string name) { this.Name = name; }

		public string Name { get; set; }
		public int SplitRows { get; set; }
		public bool FreezePanes { get; set; }
		public IWorksheetWindowInfo WindowInfo { get { return this; } }
		public IRange Cells { get { return new Range(this, 0, 0, MaxRows - 1, MaxColumns - 1); } }

		// The used range runs from A1 to these (exclusive) bounds.
		public int RowCount { get; private set; }
		public int ColumnCount { get; private set; }

		public object GetValue(int row, int col) {
			object[] cells;
			return this.rows.TryGetValue(row, out cells) && col < cells.Length ? cells[col] : null;
		}

		public void SetValue(int row, int col, object value) {
			object[] cells;
			if(!this.rows.TryGetValue(row, out cells))
				this.rows[row] = cells = new object[col + 1];
			else if(col >= cells.Length) {
				Array.Resize(ref cells, Math.Max(col + 1, cells.Length * 2));
				this.rows[row] = cells;
			}
			cells[col] = value;
			if(value != null)
				this.Grow(row, col);
		}

		public T GetFormat<T>(int row, int col, string name, T none) {
			for(int i = this.formats.Count - 1; i >= 0; i--) {
				Format f = this.formats[i];
				if(f.Name == name && row >= f.R1 && row <= f.R2 && col >= f.C1 && col <= f.C2)
					return (T)f.Value;
			}
			return none;
		}

		public void SetFormat(int r1, int c1, int r2, int c2, string name, object value) {
			this.formats.Add(new Format { R1 = r1, C1 = c1, R2 = r2, C2 = c2, Name = name, Value = value });
			this.Grow(r2, c2);
		}

		public double GetWidth(int col) {
			double w;
			return this.widths.TryGetValue(col, out w) ? w : 8.43;
		}

		public void SetWidth(int col, double width) { this.widths[col] = width; }

		// The cell as shown: numbers with the cell's NumberFormat, if any.
		public string GetText(int row, int col) {
			object v = this.GetValue(row, col);
			string fmt = this.GetFormat<string>(row, col, "NumberFormat", null);
			IFormattable f = v as IFormattable;
			return f != null && fmt != null ? f.ToString(fmt, null) : Convert.ToString(v);
		}

		void Grow(int row, int col) {
			this.RowCount = Math.Max(this.RowCount, row + 1);
			this.ColumnCount = Math.Max(this.ColumnCount, col + 1);
		}
	}

	// A rectangle of cells. Setters apply to every cell, getters read the top-left one.
	// Its Interior and Borders are the range itself.
	internal sealed class Range : IRange, IInterior, IBorders {
		readonly Worksheet sheet;
		readonly int r1, c1, r2, c2;

		public Range(Worksheet sheet, int r1, int c1, int r2, int c2) {
			this.sheet = sheet;
			this.r1 = r1;
			this.c1 = c1;
			this.r2 = r2;
			this.c2 = c2;
		}

		// Zero-based, relative to the range: Cells[1, 1] is B2.
		public IRange this[int row, int column] {
			get { return new Range(this.sheet, this.r1 + row, this.c1 + column, this.r1 + row, this.c1 + column); }
		}

		// "A1" or "B2:N3", relative to the range.
		public IRange this[string address] {
			get {
				string[] parts = address.Split(':');
				int ra, ca, rb, cb;
				ParseCell(parts[0], out ra, out ca);
				if(parts.Length > 1)
					ParseCell(parts[1], out rb, out cb);
				else {
					rb = ra;
					cb = ca;
				}
				return new Range(this.sheet, this.r1 + Math.Min(ra, rb), this.c1 + Math.Min(ca, cb), this.r1 + Math.Max(ra, rb), this.c1 + Math.Max(ca, cb));
			}
		}

		static void ParseCell(string cell, out int row, out int col) {
			int i = 0;
			col = 0;
			while(i < cell.Length && char.IsLetter(cell[i]))
				col = col * 26 + char.ToUpperInvariant(cell[i++]) - 'A' + 1;
			row = int.Parse(cell.Substring(i), CultureInfo.InvariantCulture) - 1;
			col--;
			if(row < 0 || col < 0 || row >= Worksheet.MaxRows || col >= Worksheet.MaxColumns)
				throw new ArgumentException("Invalid cell address: " + cell);
		}

		public object Value {
			get { return this.sheet.GetValue(this.r1, this.c1); }
			set {
				for(int r = this.r1; r <= this.r2; r++)
					for(int c = this.c1; c <= this.c2; c++)
						this.sheet.SetValue(r, c, value);
			}
		}

		public double ColumnWidth {
			get { return this.sheet.GetWidth(this.c1); }
			set {
				for(int c = this.c1; c <= this.c2; c++)
					this.sheet.SetWidth(c, value);
			}
		}

		public bool MergeCells { get { return this.Get("MergeCells", false); } set { this.Set("MergeCells", value); } }
		public HAlign HorizontalAlignment { get { return this.Get("HorizontalAlignment", HAlign.General); } set { this.Set("HorizontalAlignment", value); } }
		public VAlign VerticalAlignment { get { return this.Get("VerticalAlignment", VAlign.Bottom); } set { this.Set("VerticalAlignment", value); } }
		public string NumberFormat { get { return this.Get<string>("NumberFormat", null); } set { this.Set("NumberFormat", value); } }
		public Color Color { get { return this.Get("Color", Color.Empty); } set { this.Set("Color", value); } }
		public LineStyle LineStyle { get { return this.Get("LineStyle", LineStyle.None); } set { this.Set("LineStyle", value); } }
		public BorderWeight Weight { get { return this.Get("Weight", BorderWeight.Thin); } set { this.Set("Weight", value); } }
		public IInterior Interior { get { return this; } }
		public IBorders Borders { get { return this; } }

		T Get<T>(string name, T none) { return this.sheet.GetFormat(this.r1, this.c1, name, none); }
		void Set(string name, object value) { this.sheet.SetFormat(this.r1, this.c1, this.r2, this.c2, name, value); }
	}
}
