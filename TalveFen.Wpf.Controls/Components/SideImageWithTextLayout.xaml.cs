/*
 * Backs a reusable layout that shows an image beside a text, with an optional notification marker,
 * a secondary "obsolete" text and two menu visibility switches. Every value lives in a WPF
 * dependency property, so it can be set from XAML, styles or bindings and read back through plain
 * CLR wrappers that only forward to GetValue and SetValue. The defaults give a 48 by 48 image,
 * empty texts, no notification, the obsolete text collapsed and the horizontal menu shown in place
 * of the vertical one.
 */
using TalveFen.Wpf.Controls.Converters;
using Ac.WpfControls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace TalveFen.Wpf.Controls.Components
{
    public partial class SideImageWithTextLayout : UserControl
    {
        /// <summary>
        /// Registered without metadata, so the value stays null until a source is assigned.
        /// </summary>
        public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register(nameof(ImageSource), typeof(ImageSource), typeof(SideImageWithTextLayout));
        /// <summary>
        /// The default is written as 48d because WPF requires a metadata default of exactly the
        /// property type; a boxed int 48 would make registration throw.
        /// </summary>
        public static readonly DependencyProperty ImageWidthProperty = DependencyProperty.Register(nameof(ImageWidth), typeof(double), typeof(SideImageWithTextLayout), new PropertyMetadata(48d));
        public static readonly DependencyProperty ImageHeightProperty = DependencyProperty.Register(nameof(ImageHeight), typeof(double), typeof(SideImageWithTextLayout), new PropertyMetadata(48d));
        /// <summary>
        /// Defaulting to string.Empty means the getter returns an empty string rather than null
        /// unless null is set explicitly.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(nameof(Text), typeof(string), typeof(SideImageWithTextLayout), new PropertyMetadata(string.Empty));
        public static readonly DependencyProperty ShowNotificationProperty = DependencyProperty.Register(nameof(ShowNotification), typeof(bool), typeof(SideImageWithTextLayout), new PropertyMetadata(false));
        public static readonly DependencyProperty NotificationToolTipTextProperty = DependencyProperty.Register(nameof(NotificationToolTipText), typeof(string), typeof(SideImageWithTextLayout), new PropertyMetadata(string.Empty));
        public static readonly DependencyProperty TextObsoleteProperty = DependencyProperty.Register(nameof(TextObsolete), typeof(string), typeof(SideImageWithTextLayout), new PropertyMetadata(string.Empty));
        public static readonly DependencyProperty ObsoleteTextVisibilityProperty = DependencyProperty.Register(nameof(ObsoleteTextVisibility), typeof(Visibility), typeof(SideImageWithTextLayout), new PropertyMetadata(Visibility.Collapsed));

        /// <summary>
        /// Together with the next property, the defaults make the horizontal menu the visible one;
        /// nothing in this class stops both from being Visible or both Collapsed.
        /// </summary>
        public static readonly DependencyProperty VisibilityVerticalMenuProperty = DependencyProperty.Register(nameof(VisibilityVerticalMenu), typeof(Visibility), typeof(SideImageWithTextLayout), new PropertyMetadata(Visibility.Collapsed));
        public static readonly DependencyProperty VisibilityHorizontalMenuProperty = DependencyProperty.Register(nameof(VisibilityHorizontalMenu), typeof(Visibility), typeof(SideImageWithTextLayout), new PropertyMetadata(Visibility.Visible));

        public ImageSource ImageSource
        {
            // The "as" cast yields null for an unset value instead of throwing.
            get { return GetValue(ImageSourceProperty) as ImageSource; }
            set { SetValue(ImageSourceProperty, value); }
        }

        public double ImageWidth
        {
            // The unboxing cast is sound because the 48d default guarantees a boxed double is
            // always stored.
            get { return (double)GetValue(ImageWidthProperty); }
            set { SetValue(ImageWidthProperty, value); }
        }

        public double ImageHeight
        {
            get { return (double)GetValue(ImageHeightProperty); }
            set { SetValue(ImageHeightProperty, value); }
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public bool ShowNotification
        {
            get { return (bool)GetValue(ShowNotificationProperty); }
            set { SetValue(ShowNotificationProperty, value); }
        }

        public string NotificationToolTipText
        {
            get { return (string)GetValue(NotificationToolTipTextProperty); }
            set { SetValue(NotificationToolTipTextProperty, value); }
        }

        public string TextObsolete
        {
            get
            {
                return (string)GetValue(TextObsoleteProperty);
            }
            set
            {
                SetValue(TextObsoleteProperty, value);
            }
        }

        public Visibility ObsoleteTextVisibility
        {
            get
            {
                return (Visibility)GetValue(ObsoleteTextVisibilityProperty);
            }
            set
            {
                SetValue(ObsoleteTextVisibilityProperty, value);
            }
        }

        public Visibility VisibilityVerticalMenu
        {
            get
            {
                return (Visibility)GetValue(VisibilityVerticalMenuProperty);
            }
            set
            {
                SetValue(VisibilityVerticalMenuProperty, value);
            }
        }

        public Visibility VisibilityHorizontalMenu
        {
            get
            {
                return (Visibility)GetValue(VisibilityHorizontalMenuProperty);
            }
            set
            {
                SetValue(VisibilityHorizontalMenuProperty, value);
            }
        }


        public SideImageWithTextLayout()
        {
            // Loads the control's markup; the dependency properties already hold their defaults
            // before this runs.
            InitializeComponent();
        }
    }
}
