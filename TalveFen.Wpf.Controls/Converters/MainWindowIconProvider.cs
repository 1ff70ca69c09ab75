/*
 * Supplies the application window icon from XAML, acting both as a markup extension and as a
 * one-way value converter. The constructor loads five bitmaps from pack URIs in this assembly.
 * Convert hands back the default bitmap and, when the bound value is a Window, also assigns that
 * bitmap as the window's Icon. GetIcon builds a System.Drawing icon from the same default resource
 * for code outside WPF bindings.
 */
using TalveFen.Utilities;
using TalveFen.Wpf.Common;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media.Imaging;
using Brushes = System.Windows.Media.Brushes;
using Drawing = System.Drawing;
using Point = System.Windows.Point;

namespace TalveFen.Wpf.Controls.Converters
{
    public class MainWindowIconProvider : MarkupExtension, IValueConverter
    {
        private static MainWindowIconProvider _converter;
        private BitmapImage _default;
        private BitmapImage _modelingAndDesign;
        private BitmapImage _draftingAndDocumentation;
        private BitmapImage _designDataAndExchange;
        private BitmapImage _platforms;

        public MainWindowIconProvider()
        {
            _default = new BitmapImage(new Uri("pack://application:,,,/TalveFen.Wpf.Controls;component/Resources/default_icon16.ico"));
            _modelingAndDesign = new BitmapImage(new Uri("pack://application:,,,/TalveFen.Wpf.Controls;component/Resources/3d_modeling_icon16.ico"));
            _draftingAndDocumentation = new BitmapImage(new Uri("pack://application:,,,/TalveFen.Wpf.Controls;component/Resources/2d_drafting_icon16.ico"));
            _designDataAndExchange = new BitmapImage(new Uri("pack://application:,,,/TalveFen.Wpf.Controls;component/Resources/data_managament_icon16.ico"));
            _platforms = new BitmapImage(new Uri("pack://application:,,,/TalveFen.Wpf.Controls;component/Resources/default_icon16.ico"));
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Ignores the instance XAML created and returns one static converter, creating it on
            // first use, so all usages share its loaded bitmaps.
            return _converter ?? (_converter = new MainWindowIconProvider());
        }

        /// <summary>
        /// Every parameter has a default, so code can call Convert() directly; with a null value it
        /// just returns the default bitmap.
        /// </summary>
        public object Convert(object value = null, Type targetType = null, object parameter = null,
            CultureInfo culture = null)
        {
            try
            {
                BitmapImage icon = _default;

                if(value is Window window)
                {
                    // This assignment is a side effect of converting, so binding a Window changes
                    // its icon.
                    window.Icon = icon;
                }
                return icon;
            }
            catch (Exception) { }
            // Reached only when the try block throws, in which case the input is returned
            // unchanged.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        public static Drawing.Icon GetIcon()
        {
            // A new BitmapImage is loaded on each call and converted through the ToIcon16
            // extension method.
            return new BitmapImage(new Uri("pack://application:,,,/TalveFen.Wpf.Controls;component/Resources/default_icon16.ico"))
                .ToIcon16();
        }
    }
}
