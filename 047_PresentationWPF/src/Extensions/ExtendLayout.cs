using System.Windows;
using System.Windows.Media;

namespace Presentation.WPF.Extensions
{
    public static class DebugVisibility
    {
        public static Visibility DebugOnly {
          get
          {
#if DEBUG
            return Visibility.Visible;
#else
            return Visibility.Collapsed;
#endif
          }
        }

        public static Visibility ReleaseOnly
        {
            get
            {
#if RELEASE
                return Visibility.Visible;
#else
                return Visibility.Collapsed;
#endif
            }
        }
    }

    public static class DependencyObjectExtend
    {
        public static P FindVisualParent<P>(this DependencyObject obj) where P:DependencyObject
        {
            var parent = VisualTreeHelper.GetParent(obj);
            if (parent == null)
                return null;
            
            if (parent is P dependencyParent )
                return dependencyParent;

            return FindVisualParent<P>(parent);
        }
    }
}
