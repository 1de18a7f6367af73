/*
 * Gathers compile-time string constants for a grid control's resource base name, its design-time
 * assembly names and its own assembly identity. It has no state or methods, so no call order
 * matters.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Web;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Windows.Forms.Layout;
using Infragistics.Win;
using Infragistics.Shared;

internal class AssemblyRef
{
    public const string BaseResourceName = "Infragistics.Win.UltraWinGrid.strings";

    /// <summary>
    /// Private but const, so the prefixed names below are joined at compile time and are constants
    /// too.
    /// </summary>
    private const string AssemblyPrefix = "Infragistics";

    /// <summary>
    /// Fully qualified assembly name with version, culture and public key token.
    /// </summary>
    public const string Design = "Infragistics.Win.UltraWinGrid.v6.3.Design, Version=6.3.20063.1083, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

    public const string FormulaBuilderDesign = "Infragistics.Win.UltraWinCalcManager.v6.3.FormulaBuilder" + ", Version=6.3.20063.1083, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

    /// <summary>
    /// Same text as AssemblyName; both depend on AssemblyPrefix, so editing the prefix changes
    /// both.
    /// </summary>
    internal const string BinderAssemblyName = AssemblyPrefix + ".Win.UltraWinGrid.v6.3";
    internal const string AssemblyName = AssemblyPrefix + ".Win.UltraWinGrid.v6.3";
    internal const string AssemblyProduct = AssemblyPrefix + ".Win.UltraWinGrid";
    internal const string AssemblyDescriptionBase = "Infragistics UltraGrid control class library";

    internal const string Configuration = "Release";
    internal const string ProductTitleSuffix = "";
}
