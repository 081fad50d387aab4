/*
 * Loads a WPF UserControl by class name from an assembly file, connects its view model to the
 * given context, and wraps it in a WinForms ElementHost sized to the control's preferred size.
 * This lets WPF views sit in WinForms containers.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;

using SOLRELIO.GalreVik.Core;

namespace SOLRELIO.GalreVik.Extensions.ExtViews
{
	public static class UcManager
	{
        public static System.Windows.Forms.Control GetUserControl(string className, string assemblyPath, Context context, out ViewModelBase viewModel)
        {
            var uc = AssemblyHelper.CreateInstanceByName<UserControl>(Path.GetFullPath(assemblyPath), className);
            // The control must set its own DataContext to a ViewModelBase. A null one raises the
            // resource error, and any other type fails the cast.
            viewModel = (ViewModelBase)uc.DataContext;

            if (viewModel == null) {
                throw new Exception(Properties.Resources.ErrViewMustCreateViewModel);
            }

            viewModel.Context = context;

            var elemHost = new ElementHost();
            // Measuring with unlimited space gives the desired size in WPF units of 1/96 inch.
            // Scaling by screen DPI turns it into pixels: for example, 400 units at 144 DPI gives
            // 600, truncated to int.
            uc.Measure(new System.Windows.Size(double.PositiveInfinity, double.PositiveInfinity));
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero)) {
                var width  = (int)(uc.DesiredSize.Width * g.DpiX / 96);
                var height = (int)(uc.DesiredSize.Height * g.DpiY / 96);

                elemHost.Size = new System.Drawing.Size(width, height);
            }

            elemHost.Child = uc;

            return elemHost;
        }
	}
}
