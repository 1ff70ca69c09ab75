/*
 * Hosts an async main view model in a window that toggles between its first measured width and a
 * narrow collapsed width. The size handler captures the expanded width once, then fixes the width
 * and lets only the height follow content; a collapse request made before that is stored and
 * applied then. The template's collapse button switches width, arrow icon and title, and on source
 * initialization the window gets square corners and loses its minimize and maximize buttons.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using TalveFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using TalveFen.Wpf.Preload;
using TalveFen.Wpf.Styles.Controls;

namespace TalveFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for CollapsableAsyncMainView.xaml
    /// </summary>
    public partial class CollapsableAsyncMainView : Window
    {
        [DllImport("dwmapi.dll", PreserveSig = true)]
        private static extern int DwmSetWindowAttribute(
            IntPtr hwnd,
            int attr,
            ref DwmWindowCornerPreference data,
            int dataSize);

        private enum DwmWindowCornerPreference
        {
            DWMWCP_DEFAULT = 0,
            DWMWCP_DONOTROUND = 1,
            DWMWCP_ROUND = 2,
            DWMWCP_ROUNDSMALL = 3
        }

        /// <summary>
        /// Zero means the expanded width has not been captured yet; both the size handler and
        /// SetStartAsCollapsed test for it.
        /// </summary>
        private double _widthOnStart;
        private double _widthCollapsed = 59;

        private bool _startCollapsed;
        private string _title = string.Empty;   

        public CollapsableAsyncMainView(AsyncMainViewModel viewModel, string title = null)
        {
            _title = title;
            Preloader.Load();

            InitializeComponent();
            DataContext = viewModel;

            SizeChanged += OnWindowSizeChanged;
            SourceInitialized += OnSourceInitialized;
        }

        private void OnSourceInitialized(object sender, EventArgs e)
        {
            var hwnd = new WindowInteropHelper(this).Handle;
            SetWindowSharpCorners(hwnd);
        }

        private void SetWindowSharpCorners(IntPtr hwnd)
        {
            var pref = DwmWindowCornerPreference.DWMWCP_DONOTROUND;
            // The data size 4 matches the int-backed enum passed by reference; the returned status
            // is ignored.
            DwmSetWindowAttribute(hwnd, 33, ref pref, 4);
        }

        private void OnCloseClick(object sender, RoutedEventArgs e)
        {
            ((Window)((FrameworkElement)sender).TemplatedParent).Close();
        }

        protected void OnWindowSizeChanged(object sender, SizeChangedEventArgs e)
        {
            var newWidth = e.NewSize.Width;
            var prevWidth = e.PreviousSize.Width;

            // Runs once: the first event with a nonzero previous width records the width, after
            // which _widthOnStart is nonzero and this branch is skipped.
            if (_widthOnStart == 0 && prevWidth != 0)
            {
                _widthOnStart = newWidth;
                // Width stops following content so the collapse toggle can set it, while height
                // still does.
                SizeToContent = SizeToContent.Height;
                Width = newWidth;

                if (_startCollapsed)
                {
                    SetStartAsCollapsed();
                    _startCollapsed = false;
                }
            }
        }

        public override void OnApplyTemplate()
        {
            DependencyObject border = GetTemplateChild("btnCollapse");

            if (border != null)
            {
                ((Button)border).Click += btnCollapseClick;
            }

            base.OnApplyTemplate();
        }

        /// <summary>
        /// Once measured, applies the collapsed width and right arrow icon but leaves Title
        /// unchanged, unlike the button toggle.
        /// </summary>
        public void SetStartAsCollapsed()
        {
            // Before the first measurement only the request is kept: the size handler applies it
            // once the expanded width is known, and clears it.
            if (_widthOnStart == 0)
            {
                _startCollapsed = true;
                return;
            }

            DependencyObject border = GetTemplateChild("btnCollapse");

            Width = _widthCollapsed;

            if (border != null)
            {
                (((Button)border).Content as XamlImage)
                    .SetResourceReference(TemplateProperty, "Icon_ArrowsRight");
            }
        }

        public bool IsCollapsed()
        {
            // Tolerates sub-unit drift: a width of 59.4 counts as collapsed.
            return Math.Abs(Width - _widthCollapsed) < 1;
        }

        private void btnCollapseClick(object sender, RoutedEventArgs e)
        {
            // Exact comparison; expanding restores the captured width and the stored title,
            // collapsing clears the title.
            if (Width == _widthCollapsed)
            {
                Width = _widthOnStart;
                (((Button)sender).Content as XamlImage).SetResourceReference(TemplateProperty, "Icon_ArrowsLeft");

                Title = _title;
            }
            else
            {
                Width = _widthCollapsed;
                (((Button)sender).Content as XamlImage).SetResourceReference(TemplateProperty, "Icon_ArrowsRight");

                Title = "";
            }
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            // The base call raises SourceInitialized, so the corner handler has already run when
            // the buttons are hidden.
            base.OnSourceInitialized(e);

            this.HideMinimizeAndMaximizeButtons();
        }
    }
}
