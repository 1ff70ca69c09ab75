// Stand-in for the gong-wpf-dragdrop package, which is not served here. It holds only what this
// project calls, the IsDragSource and IsDropTarget attached properties, and does their plain work:
// an item of a list dragged onto another item of the same list is moved there.
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace GongSolutions.Wpf.DragDrop
{
    public static class DragDrop
    {
        public static readonly DependencyProperty IsDragSourceProperty = DependencyProperty.RegisterAttached(
            "IsDragSource", typeof(bool), typeof(DragDrop), new PropertyMetadata(false, OnIsDragSourceChanged));

        public static readonly DependencyProperty IsDropTargetProperty = DependencyProperty.RegisterAttached(
            "IsDropTarget", typeof(bool), typeof(DragDrop), new PropertyMetadata(false, OnIsDropTargetChanged));

        public static void SetIsDragSource(UIElement element, bool value) => element.SetValue(IsDragSourceProperty, value);

        public static void SetIsDropTarget(UIElement element, bool value) => element.SetValue(IsDropTargetProperty, value);

        private static void OnIsDragSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var element = (UIElement)d;
            element.PreviewMouseMove -= OnPreviewMouseMove;
            if ((bool)e.NewValue)
            {
                element.PreviewMouseMove += OnPreviewMouseMove;
            }
        }

        private static void OnIsDropTargetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var element = (UIElement)d;
            element.AllowDrop = (bool)e.NewValue;
            element.Drop -= OnDrop;
            if ((bool)e.NewValue)
            {
                element.Drop += OnDrop;
            }
        }

        private static void OnPreviewMouseMove(object sender, MouseEventArgs e)
        {
            var list = (ItemsControl)sender;
            object item = ItemUnder(list, e.OriginalSource as DependencyObject);
            // Starts a drag on any mouse move with the left button down, unlike the package, which
            // first waits for the pointer to pass the system's minimum drag distance.
            if (e.LeftButton == MouseButtonState.Pressed && item != null)
            {
                System.Windows.DragDrop.DoDragDrop(list, new DataObject(typeof(DragDrop), new[] { list, item }), DragDropEffects.Move);
            }
        }

        private static void OnDrop(object sender, DragEventArgs e)
        {
            var list = (ItemsControl)sender;
            var dragged = e.Data.GetData(typeof(DragDrop)) as object[];
            object target = ItemUnder(list, e.OriginalSource as DependencyObject);
            // Handles only a drop within the same list whose ItemsSource is an IList, whereas the
            // package's default handler also moves items between lists.
            if (dragged == null || dragged[0] != list || target == null || !(list.ItemsSource is IList items))
            {
                return;
            }
            int targetIndex = items.IndexOf(target);
            items.Remove(dragged[1]);
            items.Insert(targetIndex, dragged[1]);
            e.Handled = true;
        }

        /// <summary>
        /// The item whose container holds the element, or null.
        /// </summary>
        private static object ItemUnder(ItemsControl list, DependencyObject element)
        {
            while (element != null && element != list)
            {
                object item = list.ItemContainerGenerator.ItemFromContainer(element);
                if (item != DependencyProperty.UnsetValue)
                {
                    return item;
                }
                element = element is Visual ? VisualTreeHelper.GetParent(element) : LogicalTreeHelper.GetParent(element);
            }
            return null;
        }
    }
}
