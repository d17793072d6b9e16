/*
 * Declares a version-info view that accepts a file list and a start value only through setters.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace Client.VersionInfo
{
    interface IVersionInfoView : IView
    {
        List<string> Files { set; }

        int Start { set; }
    }
}
