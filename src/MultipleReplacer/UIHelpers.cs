/*
 * Static helpers for walking WPF element trees. They find the nearest ancestor of a given type,
 * find the element of a given type under a point, and push bound target values back to their
 * sources across a whole subtree.
 */
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace MultipleReplacer
{
    public class UIHelpers
    {
        //# DataRowがSelectedの時、TextBoxのフォーカスが移動する問題の修正
        public static T TryFindParent<T>(DependencyObject child) where T : DependencyObject
        {
            var parentObject = GetParentObject(child);

            if (parentObject == null) return null;

            if (parentObject is T parent)
            {
                return parent;
            }
            else
            {
                return TryFindParent<T>(parentObject);
            }
        }

        public static void UpdateBindingSources(DependencyObject obj, params DependencyProperty[] properties)
        {
            foreach (DependencyProperty p in properties)
            {
                BindingExpression binding = BindingOperations.GetBindingExpression(obj, p);
                if (binding != null)
                {
                    binding.UpdateSource();
                }
            }

            // Recurses through every visual child, so all descendants of obj have the listed
            // properties pushed, not only obj. Example: passing TextBox.TextProperty for a grid
            // writes each bound text box's current text to its source.
            int count = VisualTreeHelper.GetChildrenCount(obj);
            for (int i = 0; i < count; i++)
            {
                UpdateBindingSources(VisualTreeHelper.GetChild(obj, i), properties);
            }
        }
        private static DependencyObject GetParentObject(DependencyObject child)
        {
            if (child == null) return null;

            //ContentElementの場合、ContentOperationで親を取得するか、Parentから取得する
            ContentElement contentElement = child as ContentElement;

            // A ContentElement has no visual parent, so its logical parent is taken from
            // ContentOperations, falling back to FrameworkContentElement.Parent.
            if (contentElement != null)
            {
                DependencyObject parent = ContentOperations.GetParent(contentElement);
                if (parent != null) return parent;

                FrameworkContentElement fce = contentElement as FrameworkContentElement;
                return fce?.Parent;            
            }

            //ContentElement以外は VisualTreeHelperを使う
            return VisualTreeHelper.GetParent(child);
        }
        public static T TryFindFromPoint<T>(UIElement reference, Point point) where T : DependencyObject
        {
            // InputHitTest gives the topmost hit element. Unlike TryFindParent, this returns that
            // element itself when it is already a T.
            DependencyObject element = reference.InputHitTest(point) as DependencyObject;
            if (element == null) return null;
            else if (element is T) return (T)element;
            else return TryFindParent<T>(element);
        }
    }        
}
