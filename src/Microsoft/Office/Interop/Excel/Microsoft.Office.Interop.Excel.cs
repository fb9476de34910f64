/*
 * Declares a small part of Excel's COM object model. A caller creates an Application, gets a
 * Workbook from Workbooks.Add, casts its ActiveSheet to _Worksheet and reaches cells through Cells
 * or get_Range. Each Range exposes its borders, fill, font and columns, and SaveAs writes the
 * workbook. ComImport with a Guid and TypeIdentifier lets the runtime treat each interface as
 * equivalent to another declaration with the same Guid. Object parameters marshalled as Struct
 * travel as VARIANTs and strings as BSTRs.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
	[ComImport]
	[DefaultMember("_Default")]
	[Guid("000208D5-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	public interface _Application
	{
		[DispId(759)]
		Window ActiveWindow
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(759)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(0)]
		string _Default
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(572)]
		Workbooks Workbooks
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(572)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// A range of the active sheet; the caller calls the property's accessor as a method.
		/// </summary>
		[DispId(197)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Range get_Range([In][MarshalAs(UnmanagedType.Struct)] object Cell1, [Optional][In][MarshalAs(UnmanagedType.Struct)] object Cell2);

		[DispId(302)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Quit();
	}

	[ComImport]
	[Guid("000208DA-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	public interface _Workbook
	{
		/// <summary>
		/// Comes back as a plain object marshalled from IDispatch, so the caller casts it to
		/// _Worksheet to reach Name, Cells and get_Range.
		/// </summary>
		[DispId(307)]
		object ActiveSheet
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(307)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// LCIDConversion(12) makes the runtime insert the locale ID as unmanaged argument 12. The
		/// twelve declared parameters take positions 0 to 11, so the locale ID follows Local.
		/// Arguments that are left out are sent as Type.Missing, except AccessMode, which defaults
		/// to xlNoChange (1).
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1925)]
		[LCIDConversion(12)]
		void SaveAs([In][Optional][MarshalAs(UnmanagedType.Struct)] object Filename, [In][Optional][MarshalAs(UnmanagedType.Struct)] object FileFormat, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Password, [In][Optional][MarshalAs(UnmanagedType.Struct)] object WriteResPassword, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ReadOnlyRecommended, [In][Optional][MarshalAs(UnmanagedType.Struct)] object CreateBackup, [Optional][DefaultParameterValue(XlSaveAsAccessMode.xlNoChange)][In] XlSaveAsAccessMode AccessMode, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ConflictResolution, [In][Optional][MarshalAs(UnmanagedType.Struct)] object AddToMru, [In][Optional][MarshalAs(UnmanagedType.Struct)] object TextCodepage, [In][Optional][MarshalAs(UnmanagedType.Struct)] object TextVisualLayout, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Local);
	}

	[ComImport]
	[Guid("000208D8-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	public interface _Worksheet
	{
		[DispId(110)]
		string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(110)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(110)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Spans every cell of the sheet, so Cells[1, 1] is A1 and Cells[2, 3] is C2.
		/// </summary>
		[DispId(238)]
		Range Cells
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(238)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The Range property, called through its accessor get_Range, accepts an address string or a
		/// cell reference in Cell1, with Cell2 optionally marking the opposite corner.
		/// </summary>
		[DispId(197)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Range get_Range([In][MarshalAs(UnmanagedType.Struct)] object Cell1, [Optional][In][MarshalAs(UnmanagedType.Struct)] object Cell2);
	}

	/// <summary>
	/// InterfaceIsIDispatch sends each call through IDispatch::Invoke by its DispId, so FreezePanes
	/// is reached as dispatch id 650 rather than through a vtable slot.
	/// </summary>
	[Guid("00020893-0000-0000-C000-000000000046")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeIdentifier]
	public interface Window
	{
		[DispId(650)]
		bool FreezePanes
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(650)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(650)]
			set;
		}
	}

	/// <summary>
	/// IEnumerable lets foreach walk the open workbooks. LCIDConversion(1) on Add places the locale
	/// ID after Template, which is argument 0. Calling Add() with no template passes Type.Missing.
	/// </summary>
	[ComImport]
	[TypeIdentifier]
	[DefaultMember("_Default")]
	[Guid("000208DB-0000-0000-C000-000000000046")]
	public interface Workbooks : IEnumerable
	{
		[DispId(181)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[LCIDConversion(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		Workbook Add([In][Optional][MarshalAs(UnmanagedType.Struct)] object Template);
	}

	/// <summary>
	/// These values reach Excel unchanged as integers, so each must equal Excel's own constant; the
	/// negative xlMedium is kept exactly as declared.
	/// </summary>
	[TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlBorderWeight")]
	public enum XlBorderWeight
	{
		xlHairline = 1,
		xlMedium = -4138,
		xlThick = 4,
		xlThin = 2
	}

	/// <summary>
	/// Excel's COM server cannot run here: new Application() creates the managed stand-in
	/// ApplicationClass (stubs/Excel/ExcelApplication.cs), which keeps the cells it is given and
	/// writes them in SaveAs. The members added below are called only on that stand-in, so they
	/// carry no DispIds.
	/// </summary>
	[ComImport]
	[Guid("000208D5-0000-0000-C000-000000000046")]
	[CoClass(typeof(ApplicationClass))]
	public interface Application : _Application
	{
	}

	/// <summary>
	/// Workbooks.Add returns this type; it declares nothing itself and takes all its members from
	/// _Workbook.
	/// </summary>
	[ComImport]
	[Guid("000208DA-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	public interface Workbook : _Workbook
	{
	}

	[ComImport]
	[Guid("00020846-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	public interface Range
	{
		/// <summary>
		/// The cell at RowIndex, ColumnIndex counted from the range's top left cell (1, 1); setting
		/// it sets the cell's value.
		/// </summary>
		[IndexerName("_Default")]
		object this[[In][Optional] object RowIndex, [In][Optional] object ColumnIndex] { get; set; }

		/// <summary>
		/// Borders, Interior and Font return sub-objects whose settings apply to every cell of this
		/// range. EntireColumn widens the range to whole columns, so EntireColumn.AutoFit() sizes
		/// those columns to their content.
		/// </summary>
		Borders Borders { get; }
		Interior Interior { get; }
		Font Font { get; }
		Range EntireColumn { get; }
		object Select();
		object AutoFit();
	}

	[ComImport]
	[Guid("00020855-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	public interface Borders
	{
		/// <summary>
		/// Borders[XlBordersIndex.xlEdgeBottom] picks the bottom edge, value 9, which is the only
		/// index declared here.
		/// </summary>
		[IndexerName("_Default")]
		Border this[XlBordersIndex Index] { get; }
	}

	[ComImport]
	[Guid("00020854-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	public interface Border
	{
		object LineStyle { get; set; }
		object Color { get; set; }
		object Weight { get; set; }
	}

	[ComImport]
	[Guid("00020870-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	public interface Interior
	{
		object Pattern { get; set; }
		object TintAndShade { get; set; }
		object PatternTintAndShade { get; set; }
		object ThemeColor { get; set; }
	}

	[ComImport]
	[Guid("0002084D-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	public interface Font
	{
		object Bold { get; set; }
	}

	/// <summary>
	/// Each of the remaining enums declares one member whose number is Excel's own, so, for
	/// example, xlNoChange sent as 1 means the same to Excel.
	/// </summary>
	[TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlSaveAsAccessMode")]
	public enum XlSaveAsAccessMode
	{
		xlNoChange = 1
	}

	[TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlBordersIndex")]
	public enum XlBordersIndex
	{
		xlEdgeBottom = 9
	}

	[TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlLineStyle")]
	public enum XlLineStyle
	{
		xlContinuous = 1
	}

	[TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.Constants")]
	public enum Constants
	{
		xlNone = -4142
	}

	[TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlThemeColor")]
	public enum XlThemeColor
	{
		xlThemeColorAccent1 = 5
	}
}
