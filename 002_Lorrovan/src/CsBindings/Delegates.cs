/*
 * Delegate signatures for callbacks between the application controller and the views, declared
 * separately in the Application and View namespaces. Same-named types in the two namespaces, such
 * as VoidDelegate, are distinct types and cannot be assigned to each other.
 */
using System;
using System.Collections.Generic;

namespace Lorrovan.Application
{
    public delegate void VoidDelegate();
    public delegate void BoolDelegate(bool value);
    public delegate void Int64Delegate(long value);
    public delegate void BoolBoolDelegate(bool first, bool second);
    public delegate void Int64BoolDelegate(long value, bool flag);
    public delegate void StringDelegate(string value);
    public delegate void RectDelegate(double x, double y, double width, double height);
    /// <summary>
    /// A modal popup's parameters: whether it shows progress, its title and text, and the button
    /// titles.
    /// </summary>
    public delegate void PopupDelegate(bool showProgress, string title, string text, List<string> buttons);
    public delegate void PopupUpdateDelegate(ulong totalSteps, ulong currentStep, string progressText);
    public delegate void EmbedBrowserDelegate(long tid, string title, string url, string redirectUri, string bearer);
    public delegate bool UriDelegate(Uri uri);
    public delegate bool BoolResultDelegate();
    public delegate IntPtr IntPtrDelegate();
}

namespace Lorrovan.View
{
    public delegate void VoidDelegate();
    public delegate void Int64Delegate(long value);
    public delegate void IntBoolDelegate(int value, bool flag);
}
